/*
 * Describes one row of the LogFileImport table through a table-name constant, per-column .NET
 * type-name constants, and string properties backed by private fields. It has nineteen columns and
 * no behaviour. Values pass through the accessors unchanged, and typed columns such as ID and
 * CrUpdate stay as text until a caller parses them.
 */
using System;

namespace SeldaRix
{
    #region Table Definition for tbl_LogFileImport
    public class tbl_LogFileImport
    {
        public const string TableName = "LogFileImport";

        /// <summary>
        /// ID is a Decimal column, so parse its text with decimal.Parse; a value too large for
        /// Int32 would make int.Parse throw.
        /// </summary>
        public const string ct_ID = "System.Decimal";
        public const string ct_TRCD = "System.String";
        public const string ct_AWBNo = "System.String";
        public const string ct_TransDate = "System.DateTime";
        public const string ct_TransTime = "System.String";
        public const string ct_Status = "System.String";
        public const string ct_ReceivedBy = "System.String";
        public const string ct_Remarks = "System.String";
        public const string ct_Courier = "System.String";
        public const string ct_BranchCode = "System.String";
        /// <summary>
        /// Branch and BranchCode are two distinct String columns with separate properties, so
        /// setting one leaves the other unchanged.
        /// </summary>
        public const string ct_Branch = "System.String";
        public const string ct_AgentCode = "System.String";
        public const string ct_RRefNo = "System.String";
        public const string ct_Active = "System.String";
        public const string ct_Cancelled = "System.String";
        public const string ct_ExportStatus = "System.String";
        public const string ct_CrUpdate = "System.DateTime";
        public const string ct_CreatedBy = "System.String";
        public const string ct_MrefNo = "System.String";

        /// <summary>
        /// The fields follow a different order from the constants, with RRefNo, MrefNo and Branch
        /// coming last. Match a field or property to its constant by the name after the prefix, not
        /// by position.
        /// </summary>
        private string _ID;
        private string _TRCD;
        private string _AWBNo;
        private string _TransDate;
        private string _TransTime;
        private string _Status;
        private string _ReceivedBy;
        private string _Remarks;
        private string _Courier;
        private string _BranchCode;
        private string _AgentCode;
        private string _Active;
        private string _Cancelled;
        private string _ExportStatus;
        private string _CrUpdate;
        private string _CreatedBy;
        private string _RRefNo;
        private string _MrefNo;
        private string _Branch;

        public string cl_ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public string cl_TRCD
        {
            get { return _TRCD; }
            set { _TRCD = value; }
        }
        /// <summary>
        /// AWBNo is a plain string with no format or length enforced, so leading zeros and spaces
        /// are kept as given.
        /// </summary>
        public string cl_AWBNo
        {
            get { return _AWBNo; }
            set { _AWBNo = value; }
        }
        public string cl_TransDate
        {
            get { return _TransDate; }
            set { _TransDate = value; }
        }
        public string cl_TransTime
        {
            get { return _TransTime; }
            set { _TransTime = value; }
        }
        public string cl_Status
        {
            get { return _Status; }
            set { _Status = value; }
        }
        public string cl_ReceivedBy
        {
            get { return _ReceivedBy; }
            set { _ReceivedBy = value; }
        }
        public string cl_Remarks
        {
            get { return _Remarks; }
            set { _Remarks = value; }
        }
        public string cl_Courier
        {
            get { return _Courier; }
            set { _Courier = value; }
        }
        public string cl_BranchCode
        {
            get { return _BranchCode; }
            set { _BranchCode = value; }
        }
        public string cl_AgentCode
        {
            get { return _AgentCode; }
            set { _AgentCode = value; }
        }
        public string cl_Active
        {
            get { return _Active; }
            set { _Active = value; }
        }
        /// <summary>
        /// Cancelled and Active are separate String flags, and nothing here keeps them consistent
        /// with each other.
        /// </summary>
        public string cl_Cancelled
        {
            get { return _Cancelled; }
            set { _Cancelled = value; }
        }
        public string cl_ExportStatus
        {
            get { return _ExportStatus; }
            set { _ExportStatus = value; }
        }
        /// <summary>
        /// CrUpdate holds DateTime column data as text. DateTime.Parse reads it using the current
        /// culture's date format unless another format is given.
        /// </summary>
        public string cl_CrUpdate
        {
            get { return _CrUpdate; }
            set { _CrUpdate = value; }
        }
        public string cl_CreatedBy
        {
            get { return _CreatedBy; }
            set { _CreatedBy = value; }
        }
        public string cl_RRefNo
        {
            get { return _RRefNo; }
            set { _RRefNo = value; }
        }
        public string cl_MrefNo
        {
            get { return _MrefNo; }
            set { _MrefNo = value; }
        }
        /// <summary>
        /// Branch is declared last but backs the ct_Branch column, which is listed between
        /// BranchCode and AgentCode.
        /// </summary>
        public string cl_Branch
        {
            get { return _Branch; }
            set { _Branch = value; }
        }
    }
    #endregion
}
