/*
 * Represents one row of the CurrExRate table. TableName and the ct_ constants hold the table name
 * and each column's .NET type name, and each cl_ property gets or sets one private vl_ string for
 * that column. The two DateTime columns and the one Decimal column are held as text like the rest,
 * with no parsing or checks.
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
    public class tbl_CurrExRate 
    {
        #region "Interface"
        //*******************************
        //Table name
        //*******************************

        public const string TableName="CurrExRate";

        //*******************************
        //Columns and their types
        //*******************************

        
        public const string ct_TrDate="System.DateTime";
        
        public const string ct_TrType="System.String";
        
        public const string ct_AcCode="System.String";
        
        public const string ct_AgCode="System.String";
        
        /// <summary>
        /// ExRate is a Decimal column, and text such as "3.6725" is kept exactly as written, so no
        /// digits are lost or added here.
        /// </summary>
        public const string ct_ExRate="System.Decimal";
        
        /// <summary>
        /// TrDate and CrUpdate are both DateTime columns but have separate fields, so setting one
        /// leaves the other null or unchanged.
        /// </summary>
        public const string ct_CrUpdate="System.DateTime";
        

        #endregion
        
        

        #region "Constructor

        /// <summary>
        /// The constructor is empty, so a new rate row has no default values.
        /// </summary>
        public tbl_CurrExRate()
        {
        }
        #endregion

        #region "Properties - Logical Interface
        
        private string vl_TrDate;
        public string cl_TrDate
        {
            get { return vl_TrDate; }
            set { vl_TrDate = value; }
        }
        
        private string vl_TrType;
        public string cl_TrType
        {
            get { return vl_TrType; }
            set { vl_TrType = value; }
        }
        
        private string vl_AcCode;
        public string cl_AcCode
        {
            get { return vl_AcCode; }
            set { vl_AcCode = value; }
        }
        
        private string vl_AgCode;
        public string cl_AgCode
        {
            get { return vl_AgCode; }
            set { vl_AgCode = value; }
        }
        
        private string vl_ExRate;
        public string cl_ExRate
        {
            get { return vl_ExRate; }
            set { vl_ExRate = value; }
        }
        
        private string vl_CrUpdate;
        public string cl_CrUpdate
        {
            get { return vl_CrUpdate; }
            set { vl_CrUpdate = value; }
        }
        

        #endregion
    }
}
