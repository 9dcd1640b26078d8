/*
 * Describes one row of the BeldetraChargesMaster table as a plain data holder. TableName and the
 * ct_ constants give the table name and each column's .NET type name, and each cl_ property reads
 * and writes a private vl_ string holding that column's value. Each cl_ property and ct_ constant
 * share a suffix, which is the only link between a value and its type. The properties are
 * independent, so they can be set in any order, and a new instance reads null in every column
 * until something is assigned.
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
    /// <summary>
    /// One row of the BeldetraChargesMaster table. Every value is kept as text whatever its column
    /// type, so callers convert using the matching ct_ constant; nothing here checks the text.
    /// </summary>
    public class tbl_BeldetraChargesMaster 
    {
        #region "Interface"
        //*******************************
        //Table name
        //*******************************

        public const string TableName="BeldetraChargesMaster";

        //*******************************
        //Columns and their types
        //*******************************

        
        public const string ct_Doctype="System.String";
        
        public const string ct_Accode="System.String";
        
        public const string ct_Descr="System.String";
        
        public const string ct_Typ="System.String";
        
        /// <summary>
        /// ct_slno names System.Int32, so cl_slno text such as "7" will parse as a whole number,
        /// while "7.5" would be stored here but fail an Int32 conversion.
        /// </summary>
        public const string ct_slno="System.Int32";
        
        public const string ct_GrpName="System.String";
        
        /// <summary>
        /// dvalue and AValue are both System.Decimal, and their properties keep text such as
        /// "12.50" exactly as given, with no rounding or trimming.
        /// </summary>
        public const string ct_dvalue="System.Decimal";
        
        public const string ct_AValue="System.Decimal";
        
        public const string ct_CurCode="System.String";
        

        #endregion
        
        

        #region "Constructor

        /// <summary>
        /// The constructor is empty and takes no arguments; adding another constructor without
        /// keeping this one would remove the no-argument way to create the object.
        /// </summary>
        public tbl_BeldetraChargesMaster()
        {
        }
        #endregion

        #region "Properties - Logical Interface
        
        private string vl_Doctype;
        public string cl_Doctype
        {
            get { return vl_Doctype; }
            set { vl_Doctype = value; }
        }
        
        private string vl_Accode;
        public string cl_Accode
        {
            get { return vl_Accode; }
            set { vl_Accode = value; }
        }
        
        private string vl_Descr;
        public string cl_Descr
        {
            get { return vl_Descr; }
            set { vl_Descr = value; }
        }
        
        private string vl_Typ;
        public string cl_Typ
        {
            get { return vl_Typ; }
            set { vl_Typ = value; }
        }
        
        /// <summary>
        /// This field is a string even though the column is Int32, so both an empty string and null
        /// are accepted.
        /// </summary>
        private string vl_slno;
        public string cl_slno
        {
            get { return vl_slno; }
            set { vl_slno = value; }
        }
        
        private string vl_GrpName;
        public string cl_GrpName
        {
            get { return vl_GrpName; }
            set { vl_GrpName = value; }
        }
        
        private string vl_dvalue;
        public string cl_dvalue
        {
            get { return vl_dvalue; }
            set { vl_dvalue = value; }
        }
        
        private string vl_AValue;
        public string cl_AValue
        {
            get { return vl_AValue; }
            set { vl_AValue = value; }
        }
        
        private string vl_CurCode;
        public string cl_CurCode
        {
            get { return vl_CurCode; }
            set { vl_CurCode = value; }
        }
        

        #endregion
    }
}
