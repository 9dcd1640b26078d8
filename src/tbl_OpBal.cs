/*
 * Holds one row of the OpBal table as strings: TableName, a ct_ constant with each column's .NET
 * type name, and a cl_ property over a private string field for each column. None of these parse
 * or check their value.
 */
using System;

namespace SeldaRix {
    public class tbl_OpBal {
        public const string TableName = "OpBal";

        public const string ct_accode = "System.String";

        public const string ct_ccode = "System.String";

        /// <summary>
        /// amt, amtf and fcrate are typed Double here, while tbl_Mledger types its amounts Decimal,
        /// so the same text moved between the two tables parses to different numeric types.
        /// </summary>
        public const string ct_amt = "System.Double";

        public const string ct_amtf = "System.Double";

        public const string ct_fcrate = "System.Double";

        public const string ct_dcflag = "System.String";

        public const string ct_CURCODE = "System.String";

        /// <summary>
        /// ct_YRCD and ct_TRDT are upper case here but lower case in tbl_Mledger, so code that
        /// pairs members by exact name treats them as different.
        /// </summary>
        public const string ct_YRCD = "System.String";

        public const string ct_TRDT = "System.DateTime";

        private string _accode;

        private string _ccode;

        private string _amt;

        private string _amtf;

        private string _fcrate;

        private string _dcflag;

        private string _CURCODE;

        private string _YRCD;

        private string _TRDT;

        public string cl_accode {
            get => _accode;
            set => _accode = value;
        }

        public string cl_ccode {
            get => _ccode;
            set => _ccode = value;
        }

        public string cl_amt {
            get => _amt;
            set => _amt = value;
        }

        public string cl_amtf {
            get => _amtf;
            set => _amtf = value;
        }

        public string cl_fcrate {
            get => _fcrate;
            set => _fcrate = value;
        }

        public string cl_dcflag {
            get => _dcflag;
            set => _dcflag = value;
        }

        public string cl_CURCODE {
            get => _CURCODE;
            set => _CURCODE = value;
        }

        public string cl_YRCD {
            get => _YRCD;
            set => _YRCD = value;
        }

        public string cl_TRDT {
            get => _TRDT;
            set => _TRDT = value;
        }
    }
}
