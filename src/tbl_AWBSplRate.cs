/*
 * Holds one row of the AWBSplRate table as ten string values behind read-write properties.
 * TableName names the table, and each ct_ constant gives the .NET type name of the column with the
 * same suffix. Nothing converts or checks values, so a property returns exactly what was last
 * assigned, or null until then.
 */
namespace SeldaRix {
    public class tbl_AWBSplRate {
        /// <summary>
        /// TableName is a compile-time constant, so its text is copied into each assembly that
        /// reads it, and a rename reaches those assemblies only after they are rebuilt.
        /// </summary>
        public const string TableName = "AWBSplRate";

        #region Getters
        public const string ct_TrnNo = "System.String";
        /// <summary>
        /// ct_TrnDt declares System.DateTime while m_TrnDt is a string, so a date stays in whatever
        /// text form the caller chose; the class neither parses nor formats it.
        /// </summary>
        public const string ct_TrnDt = "System.DateTime";
        public const string ct_AWBNo = "System.String";
        public const string ct_AWBDate = "System.DateTime";
        public const string ct_AcCode = "System.String";
        /// <summary>
        /// AWBAmt and SplRate are the two Decimal columns, yet they are held as text, so "12.50"
        /// and "12.5" remain different strings here.
        /// </summary>
        public const string ct_AWBAmt = "System.Decimal";
        public const string ct_SplRate = "System.Decimal";
        public const string ct_SplNote = "System.String";
        public const string ct_Crtdby = "System.String";
        public const string ct_SysFlag = "System.String";
        #endregion

        #region PrivateVariables
        private string m_TrnNo;
        private string m_TrnDt;
        private string m_AWBNo;
        private string m_AWBDate;
        private string m_AcCode;
        private string m_AWBAmt;
        private string m_SplRate;
        private string m_SplNote;
        private string m_Crtdby;
        private string m_SysFlag;
        #endregion

        #region Setters
        public string cl_TrnNo {
            get { return this.m_TrnNo; }
            set { this.m_TrnNo = value; }
        }

        public string cl_TrnDt {
            get { return this.m_TrnDt; }
            set { this.m_TrnDt = value; }
        }

        public string cl_AWBNo {
            get { return this.m_AWBNo; }
            set { this.m_AWBNo = value; }
        }

        public string cl_AWBDate {
            get { return this.m_AWBDate; }
            set { this.m_AWBDate = value; }
        }

        public string cl_AcCode {
            get { return this.m_AcCode; }
            set { this.m_AcCode = value; }
        }

        public string cl_AWBAmt {
            get { return this.m_AWBAmt; }
            set { this.m_AWBAmt = value; }
        }

        public string cl_SplRate {
            get { return this.m_SplRate; }
            set { this.m_SplRate = value; }
        }

        public string cl_SplNote {
            get { return this.m_SplNote; }
            set { this.m_SplNote = value; }
        }

        public string cl_Crtdby {
            get { return this.m_Crtdby; }
            set { this.m_Crtdby = value; }
        }

        public string cl_SysFlag {
            get { return this.m_SysFlag; }
            set { this.m_SysFlag = value; }
        }
        #endregion
    }
}
