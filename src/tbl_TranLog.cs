/*
 * Represents one row of the TranLog table as text. The cl_ properties pass values through private
 * string fields, and the ct_ constants give each column's .NET type by full name. ct_DATE and
 * ct_crupdate declare System.DateTime while ct_TIME declares System.String, so the date and time
 * of an entry sit in separate columns of different declared types. This class stores all three as
 * plain strings and parses none of them.
 */
using System;
using System.Data.SqlClient;
using System.Web;

namespace SeldaRix
{
    public class tbl_TranLog
    {
        public const string TableName = "TranLog";

        public const string ct_DIVCODE = "System.String";
        public const string ct_DOCTYPE = "System.String";
        public const string ct_DATE = "System.DateTime";
        public const string ct_TRCD = "System.String";
        public const string ct_TRNO = "System.String";
        public const string ct_USERID = "System.String";
        public const string ct_OPTAG = "System.String";
        public const string ct_moduleid = "System.String";
        public const string ct_cocode = "System.String";
        /// <summary>
        /// TIME is typed as text rather than DateTime, so its format is not tied to the DATE
        /// column, and nothing here checks that the two agree.
        /// </summary>
        public const string ct_TIME = "System.String";
        public const string ct_Description = "System.String";
        public const string ct_ComputerName = "System.String";
        public const string ct_crupdate = "System.DateTime";

        /// <summary>
        /// No field has a default, so any column the caller leaves unassigned stays null.
        /// </summary>
        private string divCode;
        private string docType;
        private string date;
        private string trcd;
        private string trno;
        private string userID;
        private string opTag;
        private string moduleID;
        private string coCode;
        private string time;
        private string description;
        private string computerName;
        private string crUpdate;

        /// <summary>
        /// Accessors store and return values unchanged. Setting cl_DATE to "2" keeps "2" even
        /// though the column is declared System.DateTime.
        /// </summary>
        public string cl_DIVCODE { get { return divCode; } set { divCode = value; } }
        public string cl_DOCTYPE { get { return docType; } set { docType = value; } }
        public string cl_DATE { get { return date; } set { date = value; } }
        public string cl_TRCD { get { return trcd; } set { trcd = value; } }
        public string cl_TRNO { get { return trno; } set { trno = value; } }
        public string cl_USERID { get { return userID; } set { userID = value; } }
        public string cl_OPTAG { get { return opTag; } set { opTag = value; } }
        public string cl_moduleid { get { return moduleID; } set { moduleID = value; } }
        public string cl_cocode { get { return coCode; } set { coCode = value; } }
        public string cl_TIME { get { return time; } set { time = value; } }
        public string cl_Description { get { return description; } set { description = value; } }
        public string cl_ComputerName { get { return computerName; } set { computerName = value; } }
        public string cl_crupdate { get { return crUpdate; } set { crUpdate = value; } }
    }
}
