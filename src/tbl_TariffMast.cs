/*
 * Holds one tariff row as strings: a table name, the declared .NET type name of each column, and
 * pass-through cl_ properties whose suffixes match those constants. The weight band, extra-weight
 * fields, discount and effective dates are stored as set. There is no parsing, range check or rate
 * calculation, so any use of these values as numbers or dates happens outside this class.
 */
using System;
using System.Data.SqlClient;

namespace SeldaRix
{
    public class tbl_TariffMast
    {
        public const string TableName = "TariffMast";
        /// <summary>
        /// The tariff ID is declared Decimal rather than an integer type, yet it is held here as a
        /// string like every other column.
        /// </summary>
        public const string ct_TariffID = "System.Decimal";
        public const string ct_AcCode = "System.String";
        public const string ct_Zone1 = "System.String";
        public const string ct_Zone2 = "System.String";
        public const string ct_Origin = "System.String";
        public const string ct_Destination = "System.String";
        public const string ct_ServiceType = "System.String";
        public const string ct_ProductType = "System.String";
        public const string ct_TariffType = "System.String";
        public const string ct_RateType = "System.String";
        /// <summary>
        /// WtFrom and WtTo bound a weight band only by meaning; nothing keeps WtFrom at or below
        /// WtTo. As strings, "10" sorts before "9" in ordinal order, so a numeric comparison needs
        /// parsing first.
        /// </summary>
        public const string ct_WtFrom = "System.Decimal";
        public const string ct_WtTo = "System.Decimal";
        public const string ct_Amount = "System.Decimal";
        /// <summary>
        /// The three AddWt columns are independent Decimal-typed values; no slab count or extra
        /// charge is worked out from them here.
        /// </summary>
        public const string ct_AddWtTo = "System.Decimal";
        public const string ct_AddWtSlab = "System.Decimal";
        public const string ct_AddWtAmt = "System.Decimal";
        /// <summary>
        /// Discount is just another stored string; the class does not apply it to cl_Amount.
        /// </summary>
        public const string ct_Discount = "System.Decimal";
        public const string ct_Status = "System.String";
        /// <summary>
        /// The effective-from and effective-to dates are not checked against each other, so an
        /// empty or reversed range is kept as given.
        /// </summary>
        public const string ct_EffectiveDateFrom = "System.DateTime";
        public const string ct_EffectiveDateTo = "System.DateTime";
        /// <summary>
        /// The fields mirror the constants one for one, and all of them start null on a new
        /// instance.
        /// </summary>
        private string tariffId;
        private string acCode;
        private string zone1;
        private string zone2;
        private string origin;
        private string destination;
        private string serviceType;
        private string productType;
        private string tariffType;
        private string rateType;
        private string wtFrom;
        private string wtTo;
        private string amount;
        private string addWtTo;
        private string addWtSlab;
        private string addWtAmt;
        private string discount;
        private string status;
        private string effectiveDateFrom;
        private string effectiveDateTo;
        /// <summary>
        /// Like the other properties, the setter accepts null or empty text and the getter returns
        /// it unchanged.
        /// </summary>
        public string cl_TariffID
        {
            get { return tariffId; }
            set { tariffId = value; }
        }
        public string cl_AcCode
        {
            get { return acCode; }
            set { acCode = value; }
        }
        public string cl_Zone1
        {
            get { return zone1; }
            set { zone1 = value; }
        }
        public string cl_Zone2
        {
            get { return zone2; }
            set { zone2 = value; }
        }
        public string cl_Origin
        {
            get { return origin; }
            set { origin = value; }
        }
        public string cl_Destination
        {
            get { return destination; }
            set { destination = value; }
        }
        public string cl_ServiceType
        {
            get { return serviceType; }
            set { serviceType = value; }
        }
        public string cl_ProductType
        {
            get { return productType; }
            set { productType = value; }
        }
        public string cl_TariffType
        {
            get { return tariffType; }
            set { tariffType = value; }
        }
        public string cl_RateType
        {
            get { return rateType; }
            set { rateType = value; }
        }
        public string cl_WtFrom
        {
            get { return wtFrom; }
            set { wtFrom = value; }
        }
        public string cl_WtTo
        {
            get { return wtTo; }
            set { wtTo = value; }
        }
        public string cl_Amount
        {
            get { return amount; }
            set { amount = value; }
        }
        public string cl_AddWtTo
        {
            get { return addWtTo; }
            set { addWtTo = value; }
        }
        public string cl_AddWtSlab
        {
            get { return addWtSlab; }
            set { addWtSlab = value; }
        }
        public string cl_AddWtAmt
        {
            get { return addWtAmt; }
            set { addWtAmt = value; }
        }
        public string cl_Discount
        {
            get { return discount; }
            set { discount = value; }
        }
        public string cl_Status
        {
            get { return status; }
            set { status = value; }
        }
        public string cl_EffectiveDateFrom
        {
            get { return effectiveDateFrom; }
            set { effectiveDateFrom = value; }
        }
        public string cl_EffectiveDateTo
        {
            get { return effectiveDateTo; }
            set { effectiveDateTo = value; }
        }
    }
}
