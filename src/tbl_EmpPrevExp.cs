/*
 * Holds one EmpPrevExp row as eleven string properties, each a plain get and set over a private
 * field, beside the table-name constant and eleven constants naming each column's .NET type.
 * Values are stored and returned unchanged, so properties can be set in any order, and any
 * conversion to the listed types happens outside this class.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;

namespace SeldaRix
{
    public class tbl_EmpPrevExp
    {
        public const string TableName = "EmpPrevExp";
        /// <summary>
        /// The ct_ and cl_ members pair up by their suffix, as ct_empcode does with cl_empcode. The
        /// ct_ value is only a type name held as text, and nothing here checks a property against
        /// it.
        /// </summary>
        public const string ct_empcode = "System.String";
        public const string ct_CompName = "System.String";
        public const string ct_CompAddress = "System.String";
        public const string ct_CompTel = "System.String";
        public const string ct_CompSup = "System.String";
        /// <summary>
        /// ct_JoinDt and ct_RetDt are typed System.DateTime, yet cl_JoinDt and cl_RetDt keep
        /// strings, so a date's format is whatever the caller set.
        /// </summary>
        public const string ct_JoinDt = "System.DateTime";
        public const string ct_RetDt = "System.DateTime";
        public const string ct_Position = "System.String";
        public const string ct_Pay = "System.String";
        public const string ct_LeaveReason = "System.String";
        public const string ct_slno = "System.Int32";
        /// <summary>
        /// Fields default to null, so a property that was never set reads back null.
        /// </summary>
        string cl_empcode1;
        string cl_CompName1;
        string cl_CompAddress1;
        string cl_CompTel1;
        string cl_CompSup1;
        string cl_JoinDt1;
        string cl_RetDt1;
        string cl_Position1;
        string cl_Pay1;
        string cl_LeaveReason1;
        string cl_slno1;
        public string cl_empcode
        {
            get { return cl_empcode1; }
            set { cl_empcode1 = value; }
        }
        public string cl_CompName
        {
            get { return cl_CompName1; }
            set { cl_CompName1 = value; }
        }
        public string cl_CompAddress
        {
            get { return cl_CompAddress1; }
            set { cl_CompAddress1 = value; }
        }
        public string cl_CompTel
        {
            get { return cl_CompTel1; }
            set { cl_CompTel1 = value; }
        }
        public string cl_CompSup
        {
            get { return cl_CompSup1; }
            set { cl_CompSup1 = value; }
        }
        public string cl_JoinDt
        {
            get { return cl_JoinDt1; }
            set { cl_JoinDt1 = value; }
        }
        public string cl_RetDt
        {
            get { return cl_RetDt1; }
            set { cl_RetDt1 = value; }
        }
        public string cl_Position
        {
            get { return cl_Position1; }
            set { cl_Position1 = value; }
        }
        public string cl_Pay
        {
            get { return cl_Pay1; }
            set { cl_Pay1 = value; }
        }
        public string cl_LeaveReason
        {
            get { return cl_LeaveReason1; }
            set { cl_LeaveReason1 = value; }
        }
        public string cl_slno
        {
            get { return cl_slno1; }
            set { cl_slno1 = value; }
        }
    }
}
