/*
 * Models one row of the Company table, with every value held as text. TableName and one ct_
 * constant per column record the table name and the column's .NET type name (String, DateTime,
 * Decimal or Int32), and each cl_ property gets or sets a matching private vl_ string. No member
 * converts, validates or relates columns, so the numeric and date columns accept any text, and a
 * fresh instance reads null in every column. A constant and a property are paired only by their
 * shared suffix, and the properties can be set in any order.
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
    public class tbl_Company 
    {
        #region "Interface"
        //*******************************
        //Table name
        //*******************************

        public const string TableName="Company";

        //*******************************
        //Columns and their types
        //*******************************

        
        public const string ct_coname="System.String";
        
        /// <summary>
        /// Because they are const, TableName and the ct_ values are fixed at build time in each
        /// assembly that reads them, so changing one means rebuilding those assemblies.
        /// </summary>
        public const string ct_cocode="System.String";
        
        public const string ct_curcode="System.String";
        
        public const string ct_address="System.String";
        
        public const string ct_ActiveDB="System.String";
        
        /// <summary>
        /// cldate is the only DateTime column here. Its property keeps the text exactly as
        /// assigned, so the format used to write it decides how it can be parsed back.
        /// </summary>
        public const string ct_cldate="System.DateTime";
        
        public const string ct_salesac="System.String";
        
        public const string ct_stkloc="System.String";
        
        public const string ct_division="System.String";
        
        public const string ct_SALRTNAC="System.String";
        
        public const string ct_StkChk="System.String";
        
        /// <summary>
        /// Six Decimal columns follow in two groups of three, SDDAGE1 to 3 and SDCAGE1 to 3. Each
        /// is kept as separate text, so nothing keeps one group in order or relates it to the
        /// other.
        /// </summary>
        public const string ct_SDDAGE1="System.Decimal";
        
        public const string ct_SDDAGE2="System.Decimal";
        
        public const string ct_SDDAGE3="System.Decimal";
        
        public const string ct_SDCAGE1="System.Decimal";
        
        public const string ct_SDCAGE2="System.Decimal";
        
        public const string ct_SDCAGE3="System.Decimal";
        
        public const string ct_Tag="System.String";
        
        public const string ct_ToolCode="System.String";
        
        public const string ct_sLoc="System.String";
        
        /// <summary>
        /// B_START, B_END, BT_START, BT_END and FPAGE_SCAN are the Int32 columns. Their text, such
        /// as "100", has to hold a whole number within Int32 range, so "3000000000" would fit the
        /// string but overflow on conversion.
        /// </summary>
        public const string ct_B_START="System.Int32";
        
        public const string ct_B_END="System.Int32";
        
        public const string ct_BT_START="System.Int32";
        
        public const string ct_BT_END="System.Int32";
        
        public const string ct_FPAGE_SCAN="System.Int32";
        
        /// <summary>
        /// Jamt is a Decimal column, placed between the Int32 block above and the String columns
        /// tel and fax below.
        /// </summary>
        public const string ct_Jamt="System.Decimal";
        
        public const string ct_tel="System.String";
        
        public const string ct_fax="System.String";
        
        /// <summary>
        /// Ver is typed Decimal rather than String, so text such as "1.2" fits, but "1.2.3" would
        /// fail a decimal conversion.
        /// </summary>
        public const string ct_Ver="System.Decimal";
        
        public const string ct_VatAccNo="System.String";
        
        /// <summary>
        /// VatPer is Decimal, and its property stores "5" or "5.00" exactly as given; these are
        /// different strings even though they are equal as decimals.
        /// </summary>
        public const string ct_VatPer="System.Decimal";
        
        public const string ct_OutPutvat="System.String";
        
        public const string ct_InputVat="System.String";
        
        /// <summary>
        /// Level2 and level3 differ in the case of their first letter, and C# names are
        /// case-sensitive, so each needs its exact spelling in both its ct_ and cl_ names.
        /// </summary>
        public const string ct_Level2="System.Decimal";
        
        public const string ct_level3="System.Decimal";
        

        #endregion
        
        

        #region "Constructor

        /// <summary>
        /// The constructor is public and empty, so the class can be created with no arguments;
        /// adding a constructor with parameters without keeping this one would take that away.
        /// </summary>
        public tbl_Company()
        {
        }
        #endregion

        #region "Properties - Logical Interface
        
        private string vl_coname;
        public string cl_coname
        {
            get { return vl_coname; }
            set { vl_coname = value; }
        }
        
        private string vl_cocode;
        public string cl_cocode
        {
            get { return vl_cocode; }
            set { vl_cocode = value; }
        }
        
        private string vl_curcode;
        public string cl_curcode
        {
            get { return vl_curcode; }
            set { vl_curcode = value; }
        }
        
        private string vl_address;
        public string cl_address
        {
            get { return vl_address; }
            set { vl_address = value; }
        }
        
        private string vl_ActiveDB;
        public string cl_ActiveDB
        {
            get { return vl_ActiveDB; }
            set { vl_ActiveDB = value; }
        }
        
        /// <summary>
        /// Like every field here, this is held as a string, so an unset cldate reads null rather
        /// than DateTime.MinValue.
        /// </summary>
        private string vl_cldate;
        public string cl_cldate
        {
            get { return vl_cldate; }
            set { vl_cldate = value; }
        }
        
        private string vl_salesac;
        public string cl_salesac
        {
            get { return vl_salesac; }
            set { vl_salesac = value; }
        }
        
        private string vl_stkloc;
        public string cl_stkloc
        {
            get { return vl_stkloc; }
            set { vl_stkloc = value; }
        }
        
        private string vl_division;
        public string cl_division
        {
            get { return vl_division; }
            set { vl_division = value; }
        }
        
        private string vl_SALRTNAC;
        public string cl_SALRTNAC
        {
            get { return vl_SALRTNAC; }
            set { vl_SALRTNAC = value; }
        }
        
        private string vl_StkChk;
        public string cl_StkChk
        {
            get { return vl_StkChk; }
            set { vl_StkChk = value; }
        }
        
        private string vl_SDDAGE1;
        public string cl_SDDAGE1
        {
            get { return vl_SDDAGE1; }
            set { vl_SDDAGE1 = value; }
        }
        
        private string vl_SDDAGE2;
        public string cl_SDDAGE2
        {
            get { return vl_SDDAGE2; }
            set { vl_SDDAGE2 = value; }
        }
        
        private string vl_SDDAGE3;
        public string cl_SDDAGE3
        {
            get { return vl_SDDAGE3; }
            set { vl_SDDAGE3 = value; }
        }
        
        private string vl_SDCAGE1;
        public string cl_SDCAGE1
        {
            get { return vl_SDCAGE1; }
            set { vl_SDCAGE1 = value; }
        }
        
        private string vl_SDCAGE2;
        public string cl_SDCAGE2
        {
            get { return vl_SDCAGE2; }
            set { vl_SDCAGE2 = value; }
        }
        
        private string vl_SDCAGE3;
        public string cl_SDCAGE3
        {
            get { return vl_SDCAGE3; }
            set { vl_SDCAGE3 = value; }
        }
        
        private string vl_Tag;
        public string cl_Tag
        {
            get { return vl_Tag; }
            set { vl_Tag = value; }
        }
        
        private string vl_ToolCode;
        public string cl_ToolCode
        {
            get { return vl_ToolCode; }
            set { vl_ToolCode = value; }
        }
        
        private string vl_sLoc;
        public string cl_sLoc
        {
            get { return vl_sLoc; }
            set { vl_sLoc = value; }
        }
        
        /// <summary>
        /// Start and end values are stored independently, and nothing checks that B_START is at
        /// most B_END, so "10" and "5" are both accepted.
        /// </summary>
        private string vl_B_START;
        public string cl_B_START
        {
            get { return vl_B_START; }
            set { vl_B_START = value; }
        }
        
        private string vl_B_END;
        public string cl_B_END
        {
            get { return vl_B_END; }
            set { vl_B_END = value; }
        }
        
        private string vl_BT_START;
        public string cl_BT_START
        {
            get { return vl_BT_START; }
            set { vl_BT_START = value; }
        }
        
        private string vl_BT_END;
        public string cl_BT_END
        {
            get { return vl_BT_END; }
            set { vl_BT_END = value; }
        }
        
        private string vl_FPAGE_SCAN;
        public string cl_FPAGE_SCAN
        {
            get { return vl_FPAGE_SCAN; }
            set { vl_FPAGE_SCAN = value; }
        }
        
        private string vl_Jamt;
        public string cl_Jamt
        {
            get { return vl_Jamt; }
            set { vl_Jamt = value; }
        }
        
        private string vl_tel;
        public string cl_tel
        {
            get { return vl_tel; }
            set { vl_tel = value; }
        }
        
        private string vl_fax;
        public string cl_fax
        {
            get { return vl_fax; }
            set { vl_fax = value; }
        }
        
        private string vl_Ver;
        public string cl_Ver
        {
            get { return vl_Ver; }
            set { vl_Ver = value; }
        }
        
        private string vl_VatAccNo;
        public string cl_VatAccNo
        {
            get { return vl_VatAccNo; }
            set { vl_VatAccNo = value; }
        }
        
        /// <summary>
        /// A VatPer of "" is kept as an empty string, which differs from the null that an unset
        /// value reads.
        /// </summary>
        private string vl_VatPer;
        public string cl_VatPer
        {
            get { return vl_VatPer; }
            set { vl_VatPer = value; }
        }
        
        /// <summary>
        /// OutPutvat and InputVat are String columns, unlike the Decimal VatPer, so their text does
        /// not need to be numeric.
        /// </summary>
        private string vl_OutPutvat;
        public string cl_OutPutvat
        {
            get { return vl_OutPutvat; }
            set { vl_OutPutvat = value; }
        }
        
        private string vl_InputVat;
        public string cl_InputVat
        {
            get { return vl_InputVat; }
            set { vl_InputVat = value; }
        }
        
        private string vl_Level2;
        public string cl_Level2
        {
            get { return vl_Level2; }
            set { vl_Level2 = value; }
        }
        
        private string vl_level3;
        public string cl_level3
        {
            get { return vl_level3; }
            set { vl_level3 = value; }
        }
        

        #endregion
    }
}
