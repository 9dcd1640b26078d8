/*
 * Represents one row of the CoRegLog table as plain text fields. TableName and the ct_ constants
 * give the table name and each column's .NET type name, and each cl_ property gets or sets one
 * private vl_ string. The COREG, Remarks and Status columns have the same names as columns in
 * CoReg, but the two types share no code or state.
 */
using System;
using System.Xml.Serialization;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using SeldaRix;

namespace SeldaRix
{
    public class tbl_CoRegLog 
    {
        #region "Interface"
        //*******************************
        //Table name
        //*******************************

        public const string TableName="CoRegLog";

        //*******************************
        //Columns and their types
        //*******************************

        
        public const string ct_COREG="System.String";
        
        public const string ct_Remarks="System.String";
        
        public const string ct_Status="System.String";
        
        public const string ct_Userid="System.String";
        
        /// <summary>
        /// Crupdate is the only column here that is not a string; it is typed DateTime, yet its
        /// property accepts any text, including an empty string.
        /// </summary>
        public const string ct_Crupdate="System.DateTime";

        public const string ct_MailId="System.String";


        #endregion



        #region "Constructor

        /// <summary>
        /// The constructor keeps an argument-free way to create the object; it sets nothing, so
        /// every value starts as null.
        /// </summary>
        public tbl_CoRegLog()
        {
        }
        #endregion

        #region "Properties - Logical Interface
        
        private string vl_COREG;
        public string cl_COREG
        {
            get { return vl_COREG; }
            set { vl_COREG = value; }
        }
        
        private string vl_Remarks;
        public string cl_Remarks
        {
            get { return vl_Remarks; }
            set { vl_Remarks = value; }
        }
        
        private string vl_Status;
        public string cl_Status
        {
            get { return vl_Status; }
            set { vl_Status = value; }
        }
        
        private string vl_Userid;
        public string cl_Userid
        {
            get { return vl_Userid; }
            set { vl_Userid = value; }
        }
        
        private string vl_Crupdate;
        public string cl_Crupdate
        {
            get { return vl_Crupdate; }
            set { vl_Crupdate = value; }
        }

        private string vl_MailId;
        public string cl_MailId
        {
            get { return vl_MailId; }
            set { vl_MailId = value; }
        }


        #endregion
    }
}
