/*
 * Carries one row of the CoReg table. TableName and the ct_ constants name the table and the .NET
 * type of each column, and each cl_ property wraps a private vl_ string for that column's value.
 * Every column, including the DateTime column CoDate and the Int32 columns Lev and Car, is held as
 * text that no member parses or checks. The properties share no state and need no particular call
 * order, and a fresh instance reads null everywhere. A constant and a property are linked only by
 * their shared name suffix.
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
    public class tbl_CoReg 
    {
        #region "Interface"
        //*******************************
        //Table name
        //*******************************

        public const string TableName="CoReg";

        //*******************************
        //Columns and their types
        //*******************************

        
        public const string ct_COREG="System.String";
        
        /// <summary>
        /// CoDate is a DateTime column, but its property keeps whatever text is assigned. No format
        /// is fixed here, so any later parse has to agree with the format used by whoever wrote the
        /// value.
        /// </summary>
        public const string ct_CoDate="System.DateTime";
        
        /// <summary>
        /// Because they are const fields, TableName and these type names are fixed at build time in
        /// every assembly that uses them, so after changing one, rebuild those assemblies too.
        /// </summary>
        public const string ct_empcode1="System.String";
        
        public const string ct_empcode="System.String";
        
        public const string ct_AWBNO="System.String";
        
        public const string ct_EnqRefNo="System.String";
        
        /// <summary>
        /// Lev and Car are the only Int32 columns in this table, so their text, such as "2", has to
        /// parse as a whole number to fit that type.
        /// </summary>
        public const string ct_Lev="System.Int32";
        
        public const string ct_complaint="System.String";
        
        public const string ct_Remarks="System.String";
        
        public const string ct_Root="System.String";
        
        /// <summary>
        /// CarNo is a String column while Car just below is Int32; despite the similar names they
        /// are separate columns that need different conversions.
        /// </summary>
        public const string ct_CarNo="System.String";
        
        public const string ct_Car="System.Int32";
        
        public const string ct_Act="System.String";
        
        public const string ct_CustName="System.String";
        
        public const string ct_ClientCode="System.String";
        
        public const string ct_cPerson="System.String";
        
        public const string ct_Status="System.String";
        
        public const string ct_email="System.String";
        
        public const string ct_AssignTo="System.String";
        
        public const string ct_tel="System.String";
        
        public const string ct_sri="System.String";

        /// <summary>
        /// CType is the last constant declared, but its property comes right after ClientCode;
        /// constants and properties are matched by name, not by position.
        /// </summary>
        public const string ct_CType = "System.String";

        #endregion



        #region "Constructor

        /// <summary>
        /// The constructor does nothing, so no property has any default value other than null.
        /// </summary>
        public tbl_CoReg()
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
        
        private string vl_CoDate;
        public string cl_CoDate
        {
            get { return vl_CoDate; }
            set { vl_CoDate = value; }
        }
        
        /// <summary>
        /// empcode1 and empcode are separate columns with separate backing fields, so setting one
        /// leaves the other unchanged.
        /// </summary>
        private string vl_empcode1;
        public string cl_empcode1
        {
            get { return vl_empcode1; }
            set { vl_empcode1 = value; }
        }
        
        private string vl_empcode;
        public string cl_empcode
        {
            get { return vl_empcode; }
            set { vl_empcode = value; }
        }
        
        private string vl_AWBNO;
        public string cl_AWBNO
        {
            get { return vl_AWBNO; }
            set { vl_AWBNO = value; }
        }
        
        private string vl_EnqRefNo;
        public string cl_EnqRefNo
        {
            get { return vl_EnqRefNo; }
            set { vl_EnqRefNo = value; }
        }
        
        private string vl_Lev;
        public string cl_Lev
        {
            get { return vl_Lev; }
            set { vl_Lev = value; }
        }
        
        private string vl_complaint;
        public string cl_complaint
        {
            get { return vl_complaint; }
            set { vl_complaint = value; }
        }
        
        private string vl_Remarks;
        public string cl_Remarks
        {
            get { return vl_Remarks; }
            set { vl_Remarks = value; }
        }
        
        private string vl_Root;
        public string cl_Root
        {
            get { return vl_Root; }
            set { vl_Root = value; }
        }
        
        private string vl_CarNo;
        public string cl_CarNo
        {
            get { return vl_CarNo; }
            set { vl_CarNo = value; }
        }
        
        private string vl_Car;
        public string cl_Car
        {
            get { return vl_Car; }
            set { vl_Car = value; }
        }
        
        private string vl_Act;
        public string cl_Act
        {
            get { return vl_Act; }
            set { vl_Act = value; }
        }
        
        private string vl_CustName;
        public string cl_CustName
        {
            get { return vl_CustName; }
            set { vl_CustName = value; }
        }
        
        private string vl_ClientCode;
        public string cl_ClientCode
        {
            get { return vl_ClientCode; }
            set { vl_ClientCode = value; }
        }

        private string vl_CType;
        public string cl_CType
        {
            get { return vl_CType; }
            set { vl_CType = value; }
        }

        private string vl_cPerson;
        public string cl_cPerson
        {
            get { return vl_cPerson; }
            set { vl_cPerson = value; }
        }
        
        private string vl_Status;
        public string cl_Status
        {
            get { return vl_Status; }
            set { vl_Status = value; }
        }
        
        private string vl_email;
        public string cl_email
        {
            get { return vl_email; }
            set { vl_email = value; }
        }
        
        private string vl_AssignTo;
        public string cl_AssignTo
        {
            get { return vl_AssignTo; }
            set { vl_AssignTo = value; }
        }
        
        private string vl_tel;
        public string cl_tel
        {
            get { return vl_tel; }
            set { vl_tel = value; }
        }
        
        /// <summary>
        /// The sri text is kept exactly as assigned, with no trimming, so leading or trailing
        /// spaces reach whoever reads it.
        /// </summary>
        private string vl_sri;
        public string cl_sri
        {
            get { return vl_sri; }
            set { vl_sri = value; }
        }
        

        #endregion
    }
}
