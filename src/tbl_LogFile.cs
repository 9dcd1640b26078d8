/*
 * Describes a record shape named LogFile with sixteen columns. Each ct_ constant names a column's
 * .NET type, and the cl_ property with the same suffix holds that column's value. As in the other
 * table classes, every property is an unchecked string that starts null, so ID (System.Decimal)
 * and the System.DateTime columns TransDate and CrUpdate are carried as text and must be converted
 * by the reader. The class has no behaviour, so its fields can be filled in any order.
 */
using System;

namespace SeldaRix
{	
    public class tbl_LogFile
	{
		public const string TableName = "LogFile";

        /// <summary>
        /// ID is declared System.Decimal rather than an integer type, so a value of 1001 is held as
        /// "1001", and nothing stops a fractional value from being stored.
        /// </summary>
        public const String ct_ID = "System.Decimal";
        public const String ct_TRCD = "System.String";
        public const String ct_AWBNo = "System.String";
        /// <summary>
        /// TransDate is a DateTime column while TransTime beside it is a plain string, so the date
        /// and time of one entry sit in two differently typed columns.
        /// </summary>
        public const String ct_TransDate = "System.DateTime";
        public const String ct_TransTime = "System.String";
        public const String ct_Status = "System.String";
        public const String ct_ReceivedBy = "System.String";
        public const String ct_Remarks = "System.String";
        public const String ct_Courier = "System.String";
        public const String ct_BranchCode = "System.String";
        public const String ct_AgentCode = "System.String";
        /// <summary>
        /// Active, Cancelled and ExportStatus are strings rather than booleans, so their flag
        /// values are whatever text the data holds.
        /// </summary>
        public const String ct_Active = "System.String";
        public const String ct_Cancelled = "System.String";
        public const String ct_ExportStatus = "System.String";
        /// <summary>
        /// CrUpdate is the second System.DateTime column.
        /// </summary>
        public const String ct_CrUpdate = "System.DateTime";
        public const String ct_CreatedBy = "System.String";

        /// <summary>
        /// Backing fields have no initializer and the setters do no checking, so null, empty or
        /// badly formatted text is kept exactly as given.
        /// </summary>
        private string _cl_ID;
        public string cl_ID
        {
            get { return _cl_ID; }
            set { _cl_ID = value; }
        }

        private string _cl_TRCD;
        public string cl_TRCD
        {
            get { return _cl_TRCD; }
            set { _cl_TRCD = value; }
        }

        private string _cl_AWBNo;
        public string cl_AWBNo
        {
            get { return _cl_AWBNo; }
            set { _cl_AWBNo = value; }
        }

        /// <summary>
        /// Holds the DateTime column as text, so its format depends on whoever set it; a value
        /// produced by DateTime.ToString(), for example, follows the current culture.
        /// </summary>
        private string _cl_TransDate;
        public string cl_TransDate
        {
            get { return _cl_TransDate; }
            set { _cl_TransDate = value; }
        }

        private string _cl_TransTime;
        public string cl_TransTime
        {
            get { return _cl_TransTime; }
            set { _cl_TransTime = value; }
        }

        private string _cl_Status;
        public string cl_Status
        {
            get { return _cl_Status; }
            set { _cl_Status = value; }
        }

        private string _cl_ReceivedBy;
        public string cl_ReceivedBy
        {
            get { return _cl_ReceivedBy; }
            set { _cl_ReceivedBy = value; }
        }

        private string _cl_Remarks;
        public string cl_Remarks
        {
            get { return _cl_Remarks; }
            set { _cl_Remarks = value; }
        }

        private string _cl_Courier;
        public string cl_Courier
        {
            get { return _cl_Courier; }
            set { _cl_Courier = value; }
        }

        private string _cl_BranchCode;
        public string cl_BranchCode
        {
            get { return _cl_BranchCode; }
            set { _cl_BranchCode = value; }
        }

        private string _cl_AgentCode;
        public string cl_AgentCode
        {
            get { return _cl_AgentCode; }
            set { _cl_AgentCode = value; }
        }

        private string _cl_Active;
        public string cl_Active
        {
            get { return _cl_Active; }
            set { _cl_Active = value; }
        }

        private string _cl_Cancelled;
        public string cl_Cancelled
        {
            get { return _cl_Cancelled; }
            set { _cl_Cancelled = value; }
        }

        private string _cl_ExportStatus;
        public string cl_ExportStatus
        {
            get { return _cl_ExportStatus; }
            set { _cl_ExportStatus = value; }
        }

        /// <summary>
        /// Like cl_TransDate, this carries a DateTime column as text, so it must be parsed before
        /// dates can be compared.
        /// </summary>
        private string _cl_CrUpdate;
        public string cl_CrUpdate
        {
            get { return _cl_CrUpdate; }
            set { _cl_CrUpdate = value; }
        }

        private string _cl_CreatedBy;
        public string cl_CreatedBy
        {
            get { return _cl_CreatedBy; }
            set { _cl_CreatedBy = value; }
        }



	}
}
