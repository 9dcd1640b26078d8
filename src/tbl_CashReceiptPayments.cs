/*
 * Holds one row of the CashReceiptPayments table. TableName and the ct_ constants record the table
 * name and each column's .NET type name, and each cl_ property stores that column's value as
 * unchecked text in a private vl_ field. The properties share no state, so they can be set in any
 * order, and any property left unset reads back as null.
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
    public class tbl_CashReceiptPayments 
    {
        #region "Interface"
        //*******************************
        //Table name
        //*******************************

        public const string TableName="CashReceiptPayments";

        //*******************************
        //Columns and their types
        //*******************************

        
        public const string ct_TrnNo="System.Decimal";
        
        public const string ct_DedType="System.String";
        
        public const string ct_Acc="System.String";
        
        /// <summary>
        /// TrnNo and DedAmount are Decimal while SlNo below is Int32, so a value like "3" fits all
        /// three, but "3.25" fits only the Decimal columns.
        /// </summary>
        public const string ct_DedAmount="System.Decimal";
        
        public const string ct_DedDescr="System.String";
        
        public const string ct_SlNo="System.Int32";
        
        public const string ct_VehicleNo="System.String";
        

        #endregion
        
        

        #region "Constructor

        public tbl_CashReceiptPayments()
        {
        }
        #endregion

        #region "Properties - Logical Interface
        
        /// <summary>
        /// The TrnNo text is stored as given, so a value such as "1001" stays a string until some
        /// code converts it to the type named by ct_TrnNo.
        /// </summary>
        private string vl_TrnNo;
        public string cl_TrnNo
        {
            get { return vl_TrnNo; }
            set { vl_TrnNo = value; }
        }
        
        private string vl_DedType;
        public string cl_DedType
        {
            get { return vl_DedType; }
            set { vl_DedType = value; }
        }
        
        private string vl_Acc;
        public string cl_Acc
        {
            get { return vl_Acc; }
            set { vl_Acc = value; }
        }
        
        private string vl_DedAmount;
        public string cl_DedAmount
        {
            get { return vl_DedAmount; }
            set { vl_DedAmount = value; }
        }
        
        private string vl_DedDescr;
        public string cl_DedDescr
        {
            get { return vl_DedDescr; }
            set { vl_DedDescr = value; }
        }
        
        private string vl_SlNo;
        public string cl_SlNo
        {
            get { return vl_SlNo; }
            set { vl_SlNo = value; }
        }
        
        private string vl_VehicleNo;
        public string cl_VehicleNo
        {
            get { return vl_VehicleNo; }
            set { vl_VehicleNo = value; }
        }
        

        #endregion
    }
}
