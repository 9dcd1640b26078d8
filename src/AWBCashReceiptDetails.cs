/*
 * Holds one receipt line for an AWB as plain public fields with no behavior; every field is a
 * string except VatApplicable, so amounts are kept as text.
 */
namespace SeldaRix
{
    public class AWBCashReceiptDetails
    {
        public string AWBNo;
        /// <summary>
        /// AWBAmt and RcptAmt are strings, so they must be parsed before any arithmetic.
        /// </summary>
        public string AWBAmt;
        public string RcptAmt;
        public string RcptType;
        public string PayType;
        public string RcvdBy;
        public string ChqDtls;
        public string AWBRemarks;
        public string Refno;
        public string SlNo;
        public string AccountNo;
        public string PaymentType;
        public string AmountType;
        public string Shipper;
        public string ServiceType;
        public bool VatApplicable;
    }
}
