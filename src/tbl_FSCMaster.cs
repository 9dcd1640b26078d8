/*
 * Holds one FSCMaster row as five string properties over private fields, next to the table-name
 * constant and a constant per column naming its .NET type. Values are stored and returned
 * unchanged, without parsing or checking.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;

namespace SeldaRix
{
    public class tbl_FSCMaster
    {
        public const string TableName = "FSCMaster";
        public const string ct_TrDate = "System.DateTime";
        public const string ct_TrType = "System.String";
        public const string ct_AcCode = "System.String";
        public const string ct_AgCode = "System.String";
        /// <summary>
        /// ct_FSCRate names System.Decimal, but cl_FSCRate keeps the rate as text. A value such as
        /// "2.50" stays the string "2.50" here, and its decimal form depends on the caller.
        /// </summary>
        public const string ct_FSCRate = "System.Decimal";
        string cl_TrDate1;
        string cl_TrType1;
        string cl_AcCode1;
        string cl_AgCode1;
        string cl_FSCRate1;
        public string cl_TrDate
        {
            get { return cl_TrDate1; }
            set { cl_TrDate1 = value; }
        }
        public string cl_TrType
        {
            get { return cl_TrType1; }
            set { cl_TrType1 = value; }
        }
        public string cl_AcCode
        {
            get { return cl_AcCode1; }
            set { cl_AcCode1 = value; }
        }
        public string cl_AgCode
        {
            get { return cl_AgCode1; }
            set { cl_AgCode1 = value; }
        }
        public string cl_FSCRate
        {
            get { return cl_FSCRate1; }
            set { cl_FSCRate1 = value; }
        }
    }
}
