/*
 * Holds one FeedBacks row as twenty string properties, each a plain get and set over a private
 * field, beside the table-name constant and twenty constants giving each column's .NET type name.
 * The ct_ and cl_ members pair up by the part after the prefix, for example ct_CustEMail and
 * cl_CustEMail. No member depends on another, so properties can be filled in any order, and the
 * class does no conversion or validation of what it holds.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;

namespace SeldaRix
{
    public class tbl_FeedBacks
    {
        public const string TableName = "FeedBacks";
        public const string ct_TrnCode = "System.String";
        /// <summary>
        /// ct_TrnDate and ct_ReViewDate name System.DateTime, while cl_TrnDate and cl_ReViewDate
        /// keep text, so the date format is whatever the setter passed.
        /// </summary>
        public const string ct_TrnDate = "System.DateTime";
        /// <summary>
        /// The time has its own System.String column, separate from the DateTime in ct_TrnDate, so
        /// the two values reach this class as independent strings.
        /// </summary>
        public const string ct_TrnTime = "System.String";
        public const string ct_TrnRefr = "System.String";
        public const string ct_TrnSubj = "System.String";
        public const string ct_TrnDesc = "System.String";
        /// <summary>
        /// ct_Cust_Id and ct_CustCod are separate string columns, and this class keeps both without
        /// linking one to the other.
        /// </summary>
        public const string ct_Cust_Id = "System.String";
        public const string ct_CustCod = "System.String";
        public const string ct_CustAddress = "System.String";
        public const string ct_CustCPerson = "System.String";
        public const string ct_CustPhone = "System.String";
        public const string ct_CustMobile = "System.String";
        public const string ct_CustEMail = "System.String";
        public const string ct_ActionDesc = "System.String";
        public const string ct_AssignCode = "System.String";
        public const string ct_NextStep = "System.String";
        public const string ct_AddEMail = "System.String";
        public const string ct_ReViewDate = "System.DateTime";
        public const string ct_CaseStatus = "System.String";
        /// <summary>
        /// ct_TrnId names System.Decimal, but cl_TrnId holds it as text. A value such as "1005"
        /// stays a string here, and any numeric use needs the caller to parse it.
        /// </summary>
        public const string ct_TrnId = "System.Decimal";
        /// <summary>
        /// All twenty backing fields default to null, so a property that is never set reads back
        /// null.
        /// </summary>
        string cl_TrnCode1;
        string cl_TrnDate1;
        string cl_TrnTime1;
        string cl_TrnRefr1;
        string cl_TrnSubj1;
        string cl_TrnDesc1;
        string cl_Cust_Id1;
        string cl_CustCod1;
        string cl_CustAddress1;
        string cl_CustCPerson1;
        string cl_CustPhone1;
        string cl_CustMobile1;
        string cl_CustEMail1;
        string cl_ActionDesc1;
        string cl_AssignCode1;
        string cl_NextStep1;
        string cl_AddEMail1;
        string cl_ReViewDate1;
        string cl_CaseStatus1;
        string cl_TrnId1;
        /// <summary>
        /// Each property passes its value straight through, with no trimming, length check or null
        /// replacement, so empty strings and nulls are stored as given.
        /// </summary>
        public string cl_TrnCode
        {
            get { return cl_TrnCode1; }
            set { cl_TrnCode1 = value; }
        }
        public string cl_TrnDate
        {
            get { return cl_TrnDate1; }
            set { cl_TrnDate1 = value; }
        }
        public string cl_TrnTime
        {
            get { return cl_TrnTime1; }
            set { cl_TrnTime1 = value; }
        }
        public string cl_TrnRefr
        {
            get { return cl_TrnRefr1; }
            set { cl_TrnRefr1 = value; }
        }
        public string cl_TrnSubj
        {
            get { return cl_TrnSubj1; }
            set { cl_TrnSubj1 = value; }
        }
        public string cl_TrnDesc
        {
            get { return cl_TrnDesc1; }
            set { cl_TrnDesc1 = value; }
        }
        public string cl_Cust_Id
        {
            get { return cl_Cust_Id1; }
            set { cl_Cust_Id1 = value; }
        }
        public string cl_CustCod
        {
            get { return cl_CustCod1; }
            set { cl_CustCod1 = value; }
        }
        public string cl_CustAddress
        {
            get { return cl_CustAddress1; }
            set { cl_CustAddress1 = value; }
        }
        public string cl_CustCPerson
        {
            get { return cl_CustCPerson1; }
            set { cl_CustCPerson1 = value; }
        }
        public string cl_CustPhone
        {
            get { return cl_CustPhone1; }
            set { cl_CustPhone1 = value; }
        }
        public string cl_CustMobile
        {
            get { return cl_CustMobile1; }
            set { cl_CustMobile1 = value; }
        }
        public string cl_CustEMail
        {
            get { return cl_CustEMail1; }
            set { cl_CustEMail1 = value; }
        }
        public string cl_ActionDesc
        {
            get { return cl_ActionDesc1; }
            set { cl_ActionDesc1 = value; }
        }
        public string cl_AssignCode
        {
            get { return cl_AssignCode1; }
            set { cl_AssignCode1 = value; }
        }
        public string cl_NextStep
        {
            get { return cl_NextStep1; }
            set { cl_NextStep1 = value; }
        }
        public string cl_AddEMail
        {
            get { return cl_AddEMail1; }
            set { cl_AddEMail1 = value; }
        }
        public string cl_ReViewDate
        {
            get { return cl_ReViewDate1; }
            set { cl_ReViewDate1 = value; }
        }
        public string cl_CaseStatus
        {
            get { return cl_CaseStatus1; }
            set { cl_CaseStatus1 = value; }
        }
        public string cl_TrnId
        {
            get { return cl_TrnId1; }
            set { cl_TrnId1 = value; }
        }
    }
}
