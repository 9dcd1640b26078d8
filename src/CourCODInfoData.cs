/*
 * Bundles header fields with two child lists: AWBCashReceiptDetails rows and
 * tbl_CashReceiptPayments rows. Every header field is a string, including amounts and
 * VatApplicable, which is a bool in AWBCashReceiptDetails.
 */
using System.Collections.Generic;

namespace SeldaRix
{
    public class CourCODInfoData
    {
        public string TrnNo;
        public string TrnDt;
        public string Branch;
        public string Courier;
        public string Crtdby;
        public string ColAmt;
        public string DedAmt;
        public string DedNotes;
        public string TotalAmt;
        public string Remarks;
        public string RcpTno;
        public string Approved;
        public string InvFrom;
        public string InvTo;
        public string PaymentBy;
        public string VatApplicable;
        /// <summary>
        /// Neither list is initialized here, so both stay null until assigned.
        /// </summary>
        public List<AWBCashReceiptDetails> SettlementData;
        public List<tbl_CashReceiptPayments> CashRcptPymtData;
    }
}
