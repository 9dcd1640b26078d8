/*
 * Groups the fields of one record, named after columns such as YRCD, TRCD, TRNO, ACCODE, DRAMT and
 * CRAMT, as public string fields with no behaviour. Amounts, rates and dates are all kept as text,
 * so any conversion falls to the code that fills or reads them.
 */
using SeldaRix;
using Newtonsoft.Json.Linq;
using System;
using System.Data.SqlClient;
namespace SeldaRix
{
    public class MainLed
    {
       


        public String YRCD;
        public String TRCD;
        public String TRNO;
        public String TRDT;
        public String ACCODE;
        public String CCODE;
        public String REFNO;
        public String REFDT;
        public String RCPY;
        public String DESCP;
        public String CURCODE;
        public String DRAMT;
        public String CRAMT;
        public String FCRTE;
        public String FCAMT;
        public String LSLNO;
        public String DUEDATE;
        public String CANCELLED;
        public String NOTES;
        public String BANK;
        public String CONFIRMED;
        public String DESCX;
        public String REMARKS;
        public String CREATEDBY;
        public String APPTIME;
        public String TY;
        public string VATP;
        public string VATCODE;
        public string PO;

    }
}
