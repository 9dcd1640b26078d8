/*
 * Holds one row of the TariffMastOthService table as text. Each cl_ property stores and returns
 * its value unchanged through a private string field. The ct_ constant with the same suffix gives
 * the full .NET type name of that column, so a row carries its values as text while the constants
 * say how they should be read. Nothing here converts, checks or links the fields, and a new
 * instance has every field null.
 */
using System;
using System.Data.SqlClient;
using System.Web;

namespace SeldaRix
{
    public class tbl_TariffMastOthService
    {
        /// <summary>
        /// Holds only the bare table name, with no schema or brackets.
        /// </summary>
        public const string TableName = "TariffMastOthService";

        public const string ct_TariffID = "System.Decimal";
        public const string ct_AcCode = "System.String";
        public const string ct_Descr = "System.String";
        public const string ct_FromCountry = "System.String";
        public const string ct_ToCountry = "System.String";
        /// <summary>
        /// The weight bounds and amounts are declared System.Decimal, yet cl_Wtfrom, cl_wtto,
        /// cl_amount and cl_MinAmount take any text, so "0.5" and "abc" are stored alike.
        /// </summary>
        public const string ct_Wtfrom = "System.Decimal";
        public const string ct_wtto = "System.Decimal";
        public const string ct_RateType = "System.String";
        public const string ct_amount = "System.Decimal";
        public const string ct_Sacc = "System.String";
        public const string ct_MinAmount = "System.Decimal";

        private string tariffID;
        private string acCode;
        private string descr;
        private string fromCountry;
        private string toCountry;
        private string wtFrom;
        private string wtTo;
        private string rateType;
        private string amount;
        private string sacc;
        private string minAmount;

        /// <summary>
        /// Each accessor passes its value straight through, so null or an empty string is kept
        /// exactly as set.
        /// </summary>
        public string cl_TariffID { get { return tariffID; } set { tariffID = value; } }
        public string cl_AcCode { get { return acCode; } set { acCode = value; } }
        public string cl_Descr { get { return descr; } set { descr = value; } }
        public string cl_FromCountry { get { return fromCountry; } set { fromCountry = value; } }
        public string cl_ToCountry { get { return toCountry; } set { toCountry = value; } }
        public string cl_Wtfrom { get { return wtFrom; } set { wtFrom = value; } }
        public string cl_wtto { get { return wtTo; } set { wtTo = value; } }
        public string cl_RateType { get { return rateType; } set { rateType = value; } }
        public string cl_amount { get { return amount; } set { amount = value; } }
        public string cl_Sacc { get { return sacc; } set { sacc = value; } }
        public string cl_MinAmount { get { return minAmount; } set { minAmount = value; } }
    }
}
