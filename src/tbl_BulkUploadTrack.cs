/*
 * Holds one row of the BulkUploadTrack table as seven String columns, each exposed through a cl_
 * property over a private string field. TableName gives the table name.
 */
namespace SeldaRix {
    public class tbl_BulkUploadTrack {
        public const string TableName = "BulkUploadTrack";

        #region Getters
        /// <summary>
        /// The suffix here is spelled AwbNo. C# names are case-sensitive, so cl_AwbNo in this class
        /// and cl_AWBNo in other row classes are different members.
        /// </summary>
        public const string ct_AwbNo = "System.String";
        public const string ct_AgentCode = "System.String";
        public const string ct_AgentAwb = "System.String";
        public const string ct_FAgent = "System.String";
        public const string ct_PkgID = "System.String";
        public const string ct_BatchNo = "System.String";
        public const string ct_UserID = "System.String";
        #endregion

        #region PrivateVariables
        /// <summary>
        /// Each field stays null until its property is assigned, and an assignment of null or empty
        /// text is kept exactly as given.
        /// </summary>
        private string m_AwbNo;
        private string m_AgentCode;
        private string m_AgentAwb;
        private string m_FAgent;
        private string m_PkgID;
        private string m_BatchNo;
        private string m_UserID;
        #endregion

        #region Setters
        /// <summary>
        /// The setter copies the value without trimming or checks, so the same number with
        /// different letter case is stored as two different strings.
        /// </summary>
        public string cl_AwbNo {
            get { return this.m_AwbNo; }
            set { this.m_AwbNo = value; }
        }

        public string cl_AgentCode {
            get { return this.m_AgentCode; }
            set { this.m_AgentCode = value; }
        }

        public string cl_AgentAwb {
            get { return this.m_AgentAwb; }
            set { this.m_AgentAwb = value; }
        }

        public string cl_FAgent {
            get { return this.m_FAgent; }
            set { this.m_FAgent = value; }
        }

        public string cl_PkgID {
            get { return this.m_PkgID; }
            set { this.m_PkgID = value; }
        }

        public string cl_BatchNo {
            get { return this.m_BatchNo; }
            set { this.m_BatchNo = value; }
        }

        public string cl_UserID {
            get { return this.m_UserID; }
            set { this.m_UserID = value; }
        }
        #endregion
    }
}
