/*
 * Holds one row of the TariffMastOtherCharges table in text form. Twenty-two cl_ properties each
 * pass a value straight into and out of a private string field. Twenty-two ct_ constants with
 * matching suffixes record each column's .NET type by full name. The weight, amount, discount and
 * date columns are declared Decimal or DateTime, but the class keeps them all as strings and never
 * parses, range-checks or relates them, so callers set and read raw text.
 */
using System;
using System.Data.SqlClient;
using System.Web;

namespace SeldaRix
{
    public class tbl_TariffMastOtherCharges
    {
        public const string TableName = "TariffMastOtherCharges";

        /// <summary>
        /// TariffID is declared System.Int32 here, while ct_TariffID in TariffMastOthService says
        /// System.Decimal, so the same column name reads as a different type depending on which
        /// table class is used.
        /// </summary>
        public const string ct_TariffID = "System.Int32";
        public const string ct_AcCode = "System.String";
        public const string ct_Origin = "System.String";
        public const string ct_Destination = "System.String";
        public const string ct_Zone1 = "System.String";
        public const string ct_Zone2 = "System.String";
        public const string ct_AgZone = "System.String";
        public const string ct_ServiceType = "System.String";
        public const string ct_ProductType = "System.String";
        public const string ct_TariffType = "System.String";
        public const string ct_RateType = "System.String";
        public const string ct_ToCountry = "System.String";
        /// <summary>
        /// WtFrom and WtTo are set independently, and nothing here requires WtFrom to be at most
        /// WtTo. For example, "10" and "5" are both stored just as given, and so are values that
        /// are not numbers at all.
        /// </summary>
        public const string ct_WtFrom = "System.Decimal";
        public const string ct_WtTo = "System.Decimal";
        public const string ct_Amount = "System.Decimal";
        public const string ct_AddWtTo = "System.Decimal";
        public const string ct_AddWtSlab = "System.Decimal";
        public const string ct_AddWtAmt = "System.Decimal";
        public const string ct_Discount = "System.Decimal";
        public const string ct_Status = "System.String";
        /// <summary>
        /// Effective dates are declared System.DateTime but held as strings. Their format is
        /// whatever text the caller sets, and an unset date reads back as null rather than as a
        /// default DateTime.
        /// </summary>
        public const string ct_EffectiveDateFrom = "System.DateTime";
        public const string ct_EffectiveDateTo = "System.DateTime";

        /// <summary>
        /// Backing fields follow the constant order one to one and start as null.
        /// </summary>
        private string tariffID;
        private string acCode;
        private string origin;
        private string destination;
        private string zone1;
        private string zone2;
        private string agZone;
        private string serviceType;
        private string productType;
        private string tariffType;
        private string rateType;
        private string toCountry;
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
        /// Each accessor is a plain pass-through that stores null or an empty string as is, without
        /// trimming or converting it.
        /// </summary>
        public string cl_TariffID { get { return tariffID; } set { tariffID = value; } }
        public string cl_AcCode { get { return acCode; } set { acCode = value; } }
        public string cl_Origin { get { return origin; } set { origin = value; } }
        public string cl_Destination { get { return destination; } set { destination = value; } }
        public string cl_Zone1 { get { return zone1; } set { zone1 = value; } }
        public string cl_Zone2 { get { return zone2; } set { zone2 = value; } }
        public string cl_AgZone { get { return agZone; } set { agZone = value; } }
        public string cl_ServiceType { get { return serviceType; } set { serviceType = value; } }
        public string cl_ProductType { get { return productType; } set { productType = value; } }
        public string cl_TariffType { get { return tariffType; } set { tariffType = value; } }
        public string cl_RateType { get { return rateType; } set { rateType = value; } }
        public string cl_ToCountry { get { return toCountry; } set { toCountry = value; } }
        public string cl_WtFrom { get { return wtFrom; } set { wtFrom = value; } }
        public string cl_WtTo { get { return wtTo; } set { wtTo = value; } }
        public string cl_Amount { get { return amount; } set { amount = value; } }
        public string cl_AddWtTo { get { return addWtTo; } set { addWtTo = value; } }
        public string cl_AddWtSlab { get { return addWtSlab; } set { addWtSlab = value; } }
        public string cl_AddWtAmt { get { return addWtAmt; } set { addWtAmt = value; } }
        public string cl_Discount { get { return discount; } set { discount = value; } }
        public string cl_Status { get { return status; } set { status = value; } }
        public string cl_EffectiveDateFrom { get { return effectiveDateFrom; } set { effectiveDateFrom = value; } }
        public string cl_EffectiveDateTo { get { return effectiveDateTo; } set { effectiveDateTo = value; } }
    }
}
