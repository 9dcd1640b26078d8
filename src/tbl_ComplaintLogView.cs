/*
 * Gives one row of ComplaintLogView as text values. TableName and the ct_ constants name the view
 * and each column's .NET type, and each cl_ property wraps one private vl_ string. Its Coreg
 * column is spelled with lowercase letters after the C, unlike COREG in CoReg and CoRegLog. Names
 * are case-sensitive, so code that matches columns across these types must use each exact
 * spelling.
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
    public class tbl_ComplaintLogView 
    {
        #region "Interface"
        //*******************************
        //Table name
        //*******************************

        public const string TableName="ComplaintLogView";

        //*******************************
        //Columns and their types
        //*******************************

        
        public const string ct_Coreg="System.String";
        
        public const string ct_Remarks="System.String";
        
        public const string ct_Status="System.String";
        
        /// <summary>
        /// Crupdate is the only DateTime column, and its text is stored unparsed, so an invalid
        /// date is kept without any error.
        /// </summary>
        public const string ct_Crupdate="System.DateTime";
        
        public const string ct_Descr="System.String";
        
        public const string ct_Userid="System.String";
        

        #endregion
        
        

        #region "Constructor

        /// <summary>
        /// The constructor does no work, so every value starts as null until it is assigned.
        /// </summary>
        public tbl_ComplaintLogView()
        {
        }
        #endregion

        #region "Properties - Logical Interface
        
        private string vl_Coreg;
        public string cl_Coreg
        {
            get { return vl_Coreg; }
            set { vl_Coreg = value; }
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
        
        private string vl_Crupdate;
        public string cl_Crupdate
        {
            get { return vl_Crupdate; }
            set { vl_Crupdate = value; }
        }
        
        /// <summary>
        /// Descr is independent of Remarks, so setting one never changes the other.
        /// </summary>
        private string vl_Descr;
        public string cl_Descr
        {
            get { return vl_Descr; }
            set { vl_Descr = value; }
        }
        
        private string vl_Userid;
        public string cl_Userid
        {
            get { return vl_Userid; }
            set { vl_Userid = value; }
        }
        

        #endregion
    }
}
