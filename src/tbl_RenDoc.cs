/*
 * Holds one RenDoc row as strings, with the table name and each column's declared .NET type name
 * kept as public constants beside pass-through cl_ properties. No value is converted or validated,
 * and each cl_X property matches the ct_X constant with the same suffix, including its lowercase
 * spelling.
 */
using System;
using System.Data.SqlClient;

namespace SeldaRix
{
    public class tbl_RenDoc
    {
        public const string TableName = "RenDoc";
        public const string ct_doctype = "System.String";
        public const string ct_docnumb = "System.String";
        public const string ct_docname = "System.String";
        public const string ct_empcode = "System.String";
        public const string ct_refcode = "System.String";
        public const string ct_grpcode = "System.String";
        public const string ct_grpdesc = "System.String";
        /// <summary>
        /// Both dates are declared DateTime but held as text, so ordering cl_rendt and cl_validdt
        /// as strings follows character order, not calendar order, unless the text uses a fixed
        /// year-first layout.
        /// </summary>
        public const string ct_rendt = "System.DateTime";
        public const string ct_validdt = "System.DateTime";
        /// <summary>
        /// Lead days is declared Int32, but nothing here works it out from the two dates; it holds
        /// whatever text is set.
        /// </summary>
        public const string ct_leaddys = "System.Int32";
        public const string ct_ItemValue = "System.Decimal";
        public const string ct_remarks = "System.String";
        public const string ct_extradoc = "System.String";
        public const string ct_serialno = "System.String";
        /// <summary>
        /// cl_slno and cl_ID are both declared Int32 and stored as separate strings; the class does
        /// not check that either one is numeric or unique.
        /// </summary>
        public const string ct_slno = "System.Int32";
        public const string ct_ID = "System.Int32";
        /// <summary>
        /// Every backing field starts as null and changes only through its matching property.
        /// </summary>
        private string docType;
        private string docNumb;
        private string docName;
        private string empCode;
        private string refCode;
        private string grpCode;
        private string grpDesc;
        private string renDt;
        private string validDt;
        private string leadDys;
        private string itemValue;
        private string remarks;
        private string extraDoc;
        private string serialNo;
        private string slNo;
        private string id;
        /// <summary>
        /// The setter stores the value exactly as given, so any trimming or case change to codes
        /// such as the document type is up to the caller before assignment.
        /// </summary>
        public string cl_doctype
        {
            get { return docType; }
            set { docType = value; }
        }
        public string cl_docnumb
        {
            get { return docNumb; }
            set { docNumb = value; }
        }
        public string cl_docname
        {
            get { return docName; }
            set { docName = value; }
        }
        public string cl_empcode
        {
            get { return empCode; }
            set { empCode = value; }
        }
        public string cl_refcode
        {
            get { return refCode; }
            set { refCode = value; }
        }
        public string cl_grpcode
        {
            get { return grpCode; }
            set { grpCode = value; }
        }
        public string cl_grpdesc
        {
            get { return grpDesc; }
            set { grpDesc = value; }
        }
        public string cl_rendt
        {
            get { return renDt; }
            set { renDt = value; }
        }
        public string cl_validdt
        {
            get { return validDt; }
            set { validDt = value; }
        }
        public string cl_leaddys
        {
            get { return leadDys; }
            set { leadDys = value; }
        }
        public string cl_ItemValue
        {
            get { return itemValue; }
            set { itemValue = value; }
        }
        public string cl_remarks
        {
            get { return remarks; }
            set { remarks = value; }
        }
        public string cl_extradoc
        {
            get { return extraDoc; }
            set { extraDoc = value; }
        }
        public string cl_serialno
        {
            get { return serialNo; }
            set { serialNo = value; }
        }
        public string cl_slno
        {
            get { return slNo; }
            set { slNo = value; }
        }
        public string cl_ID
        {
            get { return id; }
            set { id = value; }
        }
    }
}
