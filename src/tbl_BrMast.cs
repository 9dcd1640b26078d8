/*
 * Carries one row of the BrMast table as six string properties, each read and written directly
 * through a matching private field. TableName and the ct_ constants name the table and the column
 * types.
 */
namespace SeldaRix {
    public class tbl_BrMast {
        public const string TableName = "BrMast";

        #region Getters
        /// <summary>
        /// Every column here is declared System.String, so no stored value needs converting to
        /// another type before use.
        /// </summary>
        public const string ct_BRCode = "System.String";
        public const string ct_BRANCH = "System.String";
        public const string ct_BrAddress = "System.String";
        public const string ct_Country = "System.String";
        public const string ct_ACC = "System.String";
        public const string ct_Prefix = "System.String";
        #endregion

        #region PrivateVariables
        /// <summary>
        /// Fields start null and the setters accept null or empty text, so a missing BRCode is not
        /// rejected here.
        /// </summary>
        private string m_BRCode;
        private string m_BRANCH;
        private string m_BrAddress;
        private string m_Country;
        private string m_ACC;
        private string m_Prefix;
        #endregion

        #region Setters
        public string cl_BRCode {
            get { return this.m_BRCode; }
            set { this.m_BRCode = value; }
        }

        public string cl_BRANCH {
            get { return this.m_BRANCH; }
            set { this.m_BRANCH = value; }
        }

        public string cl_BrAddress {
            get { return this.m_BrAddress; }
            set { this.m_BrAddress = value; }
        }

        public string cl_Country {
            get { return this.m_Country; }
            set { this.m_Country = value; }
        }

        public string cl_ACC {
            get { return this.m_ACC; }
            set { this.m_ACC = value; }
        }

        public string cl_Prefix {
            get { return this.m_Prefix; }
            set { this.m_Prefix = value; }
        }
        #endregion
    }
}
