/*
 * Represents one row of the LogFileBooking table using only constants and string properties.
 * TableName names the table, each ct_ constant gives a column's .NET type name, and each column
 * has a private string field behind a cl_ get/set property. There is no constructor or logic, so a
 * new instance has every property null until a caller assigns it.
 */
using System;

namespace SeldaRix
{
    #region Table Definition for tbl_LogFileBooking
    public class tbl_LogFileBooking
    {
        public const string TableName = "LogFileBooking";

        /// <summary>
        /// ID is declared Decimal, not Int32, so its text may hold values beyond int range; parse
        /// it with decimal.Parse rather than int.Parse.
        /// </summary>
        public const string ct_ID = "System.Decimal";
        public const string ct_TRCD = "System.String";
        public const string ct_BOOKNo = "System.String";
        /// <summary>
        /// The transaction date and time are split across two columns: TransDate is DateTime while
        /// TransTime is String, so a full timestamp needs both, combined by the caller.
        /// </summary>
        public const string ct_TransDate = "System.DateTime";
        public const string ct_TransTime = "System.String";
        public const string ct_Status = "System.String";
        public const string ct_ReceivedBy = "System.String";
        public const string ct_Remarks = "System.String";
        public const string ct_Courier = "System.String";
        public const string ct_BranchCode = "System.String";
        public const string ct_Active = "System.String";
        public const string ct_ExportStatus = "System.String";
        /// <summary>
        /// CrUpdate is a DateTime column and CrSystem and CreatedBy are strings; the properties
        /// keep all three as text.
        /// </summary>
        public const string ct_CrUpdate = "System.DateTime";
        public const string ct_CrSystem = "System.String";
        public const string ct_CreatedBy = "System.String";
        public const string ct_BagNo = "System.String";
        public const string ct_Route = "System.String";
        public const string ct_GLoc = "System.String";

        /// <summary>
        /// Fields mirror the ct_ constants one for one and in the same order, each holding its
        /// column value as a string.
        /// </summary>
        private string _ID;
        private string _TRCD;
        private string _BOOKNo;
        private string _TransDate;
        private string _TransTime;
        private string _Status;
        private string _ReceivedBy;
        private string _Remarks;
        private string _Courier;
        private string _BranchCode;
        private string _Active;
        private string _ExportStatus;
        private string _CrUpdate;
        private string _CrSystem;
        private string _CreatedBy;
        private string _BagNo;
        private string _Route;
        private string _GLoc;

        /// <summary>
        /// The ID property carries the Decimal column as text, for example "42". Assigning a
        /// non-numeric string succeeds here and fails only when the value is parsed.
        /// </summary>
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
        public string cl_BOOKNo
        {
            get { return _BOOKNo; }
            set { _BOOKNo = value; }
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
        /// <summary>
        /// Active and ExportStatus are String columns, so their flag values are compared as text,
        /// with case and spacing included.
        /// </summary>
        public string cl_Active
        {
            get { return _Active; }
            set { _Active = value; }
        }
        public string cl_ExportStatus
        {
            get { return _ExportStatus; }
            set { _ExportStatus = value; }
        }
        public string cl_CrUpdate
        {
            get { return _CrUpdate; }
            set { _CrUpdate = value; }
        }
        public string cl_CrSystem
        {
            get { return _CrSystem; }
            set { _CrSystem = value; }
        }
        public string cl_CreatedBy
        {
            get { return _CreatedBy; }
            set { _CreatedBy = value; }
        }
        public string cl_BagNo
        {
            get { return _BagNo; }
            set { _BagNo = value; }
        }
        public string cl_Route
        {
            get { return _Route; }
            set { _Route = value; }
        }
        public string cl_GLoc
        {
            get { return _GLoc; }
            set { _GLoc = value; }
        }
    }
    #endregion
}
