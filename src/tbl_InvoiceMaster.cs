/*
 * Models one row of the InvoiceMaster table and has no behaviour of its own. Constants give the
 * table name and, for each of the twenty-two columns, the full name of its .NET type (String,
 * DateTime or Decimal). Each column also has a private string field and a cl_ property. Dates and
 * amounts are held as text, so callers fill the properties from strings and must parse them back
 * when they need DateTime or decimal values.
 */
using System;

namespace SeldaRix
{
    #region Table Definition for tbl_InvoiceMaster
    public class tbl_InvoiceMaster
    {
        public const string TableName = "InvoiceMaster";

        /// <summary>
        /// The ct_ constants are strings, not Type objects. A caller needing the type can pass one
        /// to Type.GetType; for example, "System.Decimal" resolves to decimal.
        /// </summary>
        public const string ct_InvoiceNo = "System.String";
        public const string ct_InvoiceDate = "System.DateTime";
        public const string ct_AccountNo = "System.String";
        public const string ct_AccCode = "System.String";
        public const string ct_InvFrDate = "System.DateTime";
        public const string ct_InvToDate = "System.DateTime";
        /// <summary>
        /// Amount columns are Decimal here, yet their properties below store text. Converting
        /// "1250.50" with decimal.Parse depends on the current culture's decimal separator.
        /// </summary>
        public const string ct_ActAmount = "System.Decimal";
        public const string ct_FSCRate = "System.Decimal";
        public const string ct_FSCAmt = "System.Decimal";
        public const string ct_GPAAmt = "System.Decimal";
        public const string ct_TaxAmt = "System.Decimal";
        public const string ct_AddAmt = "System.Decimal";
        public const string ct_OtherAmt = "System.Decimal";
        public const string ct_MinAmtAdj = "System.Decimal";
        public const string ct_SAccount = "System.String";
        public const string ct_DivCode = "System.String";
        public const string ct_DueDate = "System.DateTime";
        public const string ct_ApprovedBy = "System.String";
        public const string ct_SManCode = "System.String";
        public const string ct_TerrCode = "System.String";
        public const string ct_TrType = "System.String";
        public const string ct_DelivAWBNo = "System.String";

        /// <summary>
        /// Every backing field is a string whatever its ct_ type, and each starts as null until its
        /// property is set.
        /// </summary>
        private string _InvoiceNo;
        private string _InvoiceDate;
        private string _AccountNo;
        private string _AccCode;
        private string _InvFrDate;
        private string _InvToDate;
        private string _ActAmount;
        private string _FSCRate;
        private string _FSCAmt;
        private string _GPAAmt;
        private string _TaxAmt;
        private string _AddAmt;
        private string _OtherAmt;
        private string _MinAmtAdj;
        private string _SAccount;
        private string _DivCode;
        private string _DueDate;
        private string _ApprovedBy;
        private string _SManCode;
        private string _TerrCode;
        private string _TrType;
        private string _DelivAWBNo;

        /// <summary>
        /// Accessors pass values straight through with no trimming, length check or format check,
        /// so an empty string and null stay distinct.
        /// </summary>
        public string cl_InvoiceNo
        {
            get { return _InvoiceNo; }
            set { _InvoiceNo = value; }
        }
        /// <summary>
        /// InvoiceDate is a DateTime column, but the property holds whatever date text it receives,
        /// so its format is set by the code that fills it.
        /// </summary>
        public string cl_InvoiceDate
        {
            get { return _InvoiceDate; }
            set { _InvoiceDate = value; }
        }
        public string cl_AccountNo
        {
            get { return _AccountNo; }
            set { _AccountNo = value; }
        }
        public string cl_AccCode
        {
            get { return _AccCode; }
            set { _AccCode = value; }
        }
        /// <summary>
        /// InvFrDate and InvToDate are separate properties, and nothing here checks that the
        /// from-date comes before the to-date.
        /// </summary>
        public string cl_InvFrDate
        {
            get { return _InvFrDate; }
            set { _InvFrDate = value; }
        }
        public string cl_InvToDate
        {
            get { return _InvToDate; }
            set { _InvToDate = value; }
        }
        public string cl_ActAmount
        {
            get { return _ActAmount; }
            set { _ActAmount = value; }
        }
        /// <summary>
        /// FSCRate sits beside FSCAmt, but no member derives one from the other or from ActAmount;
        /// each figure is stored exactly as given.
        /// </summary>
        public string cl_FSCRate
        {
            get { return _FSCRate; }
            set { _FSCRate = value; }
        }
        public string cl_FSCAmt
        {
            get { return _FSCAmt; }
            set { _FSCAmt = value; }
        }
        public string cl_GPAAmt
        {
            get { return _GPAAmt; }
            set { _GPAAmt = value; }
        }
        public string cl_TaxAmt
        {
            get { return _TaxAmt; }
            set { _TaxAmt = value; }
        }
        public string cl_AddAmt
        {
            get { return _AddAmt; }
            set { _AddAmt = value; }
        }
        public string cl_OtherAmt
        {
            get { return _OtherAmt; }
            set { _OtherAmt = value; }
        }
        public string cl_MinAmtAdj
        {
            get { return _MinAmtAdj; }
            set { _MinAmtAdj = value; }
        }
        public string cl_SAccount
        {
            get { return _SAccount; }
            set { _SAccount = value; }
        }
        public string cl_DivCode
        {
            get { return _DivCode; }
            set { _DivCode = value; }
        }
        /// <summary>
        /// DueDate, like the other DateTime columns, is text here. Comparing two such strings
        /// orders them by characters, not by date, unless they are parsed first.
        /// </summary>
        public string cl_DueDate
        {
            get { return _DueDate; }
            set { _DueDate = value; }
        }
        public string cl_ApprovedBy
        {
            get { return _ApprovedBy; }
            set { _ApprovedBy = value; }
        }
        public string cl_SManCode
        {
            get { return _SManCode; }
            set { _SManCode = value; }
        }
        public string cl_TerrCode
        {
            get { return _TerrCode; }
            set { _TerrCode = value; }
        }
        public string cl_TrType
        {
            get { return _TrType; }
            set { _TrType = value; }
        }
        public string cl_DelivAWBNo
        {
            get { return _DelivAWBNo; }
            set { _DelivAWBNo = value; }
        }
    }
    #endregion
}
