/*
 * Models one row of the MailLog table, with a TableName constant, constants naming each column's
 * .NET type, and string properties over private fields for the ten columns. Values are stored
 * exactly as assigned, with no parsing of the Decimal ID or the DateTime creation column.
 */
using System;

namespace SeldaRix
{
    #region Table Definition for tbl_MailLog
    public class tbl_MailLog
    {
        public const string TableName = "MailLog";

        public const string ct_ID = "System.Decimal";
        public const string ct_TrNo = "System.String";
        public const string ct_Trcd = "System.String";
        public const string ct_UserID = "System.String";
        public const string ct_MailID = "System.String";
        public const string ct_CCMail = "System.String";
        public const string ct_Subject = "System.String";
        public const string ct_Message = "System.String";
        public const string ct_TrType = "System.String";
        /// <summary>
        /// This constant's name has two underscores (ct__CrDt), while the field is _CrDt and the
        /// property cl_CrDt, so the three names do not share one suffix.
        /// </summary>
        public const string ct__CrDt = "System.DateTime";

        private string _ID;
        private string _TrNo;
        private string _Trcd;
        private string _UserID;
        private string _MailID;
        private string _CCMail;
        private string _Subject;
        private string _Message;
        private string _TrType;
        private string _CrDt;

        public string cl_ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public string cl_TrNo
        {
            get { return _TrNo; }
            set { _TrNo = value; }
        }
        public string cl_Trcd
        {
            get { return _Trcd; }
            set { _Trcd = value; }
        }
        public string cl_UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }
        public string cl_MailID
        {
            get { return _MailID; }
            set { _MailID = value; }
        }
        /// <summary>
        /// MailID and CCMail are single strings; the property does no address parsing or
        /// validation.
        /// </summary>
        public string cl_CCMail
        {
            get { return _CCMail; }
            set { _CCMail = value; }
        }
        public string cl_Subject
        {
            get { return _Subject; }
            set { _Subject = value; }
        }
        /// <summary>
        /// Subject and Message are stored as given, with null kept distinct from an empty string.
        /// </summary>
        public string cl_Message
        {
            get { return _Message; }
            set { _Message = value; }
        }
        public string cl_TrType
        {
            get { return _TrType; }
            set { _TrType = value; }
        }
        public string cl_CrDt
        {
            get { return _CrDt; }
            set { _CrDt = value; }
        }
    }
    #endregion
}
