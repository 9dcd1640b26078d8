/*
 * Describes one row of the IConnectUsermast table as a plain data holder. It has a table-name
 * constant, one constant per column giving that column's .NET type name, and a string property
 * with a private backing field for each column. No member converts, checks or stores anything, so
 * callers must parse typed columns such as IsEnable themselves.
 */
namespace SeldaRix
{
    #region Table Definition for tbl_IConnectUsermast
    public class tbl_IConnectUsermast
    {
        /// <summary>
        /// Table name without the class's tbl_ prefix.
        /// </summary>
        public const string TableName = "IConnectUsermast";

        /// <summary>
        /// Each ct_ string is the full name of a System type, so Type.GetType can resolve it. It
        /// describes the column, not the property, which stays a string.
        /// </summary>
        public const string ct_UserId = "System.String";
        public const string ct_PassWord = "System.String";
        public const string ct_AcCode = "System.String";
        public const string ct_UserType = "System.String";
        public const string ct_UserTag = "System.String";
        public const string ct_EmailID = "System.String";
        public const string ct_UserName = "System.String";
        public const string ct_Mobile = "System.String";
        /// <summary>
        /// IsEnable is an Int32 column, but cl_IsEnable below holds it as text, so a value like "1"
        /// must be parsed before numeric use.
        /// </summary>
        public const string ct_IsEnable = "System.Int32";

        private string _UserId;
        private string _PassWord;
        private string _AcCode;
        private string _UserType;
        private string _UserTag;
        private string _EmailID;
        private string _UserName;
        private string _Mobile;
        private string _IsEnable;

        public string cl_UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }
        public string cl_PassWord
        {
            get { return _PassWord; }
            set { _PassWord = value; }
        }
        public string cl_AcCode
        {
            get { return _AcCode; }
            set { _AcCode = value; }
        }
        public string cl_UserType
        {
            get { return _UserType; }
            set { _UserType = value; }
        }
        public string cl_UserTag
        {
            get { return _UserTag; }
            set { _UserTag = value; }
        }
        public string cl_EmailID
        {
            get { return _EmailID; }
            set { _EmailID = value; }
        }
        public string cl_UserName
        {
            get { return _UserName; }
            set { _UserName = value; }
        }
        public string cl_Mobile
        {
            get { return _Mobile; }
            set { _Mobile = value; }
        }
        public string cl_IsEnable
        {
            get { return _IsEnable; }
            set { _IsEnable = value; }
        }
    }
    #endregion
}
