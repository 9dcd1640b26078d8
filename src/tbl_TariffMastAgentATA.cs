/*
 * Holds one TariffMastAgentATA row as strings, with the table name and each column's declared .NET
 * type name as constants. The cl_ properties store values exactly as given. Each property's
 * suffix, including odd casing such as cl_wtto and cl_amount, matches its ct_ constant.
 */
using System;
using System.Data.SqlClient;

namespace SeldaRix
{
    public class tbl_TariffMastAgentATA
    {
        public const string TableName = "TariffMastAgentATA";
        public const string ct_TariffID = "System.Decimal";
        public const string ct_AcCode = "System.String";
        public const string ct_Carrier = "System.String";
        public const string ct_Descr = "System.String";
        public const string ct_FromCountry = "System.String";
        public const string ct_ToCountry = "System.String";
        /// <summary>
        /// The weight bounds are declared Decimal but kept as text, so the class does not check
        /// that the lower bound is below the upper one.
        /// </summary>
        public const string ct_Wtfrom = "System.Decimal";
        public const string ct_wtto = "System.Decimal";
        public const string ct_RateType = "System.String";
        public const string ct_amount = "System.Decimal";
        public const string ct_Sacc = "System.String";
        /// <summary>
        /// A minimum amount sits beside cl_amount, but nothing here compares or applies the two;
        /// both are returned as stored.
        /// </summary>
        public const string ct_MinAmount = "System.Decimal";
        /// <summary>
        /// A new instance has all fields null until each property is set.
        /// </summary>
        private string tariffId;
        private string acCode;
        private string carrier;
        private string descr;
        private string fromCountry;
        private string toCountry;
        private string wtFrom;
        private string wtTo;
        private string rateType;
        private string amount;
        private string sacc;
        private string minAmount;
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
        public string cl_Carrier
        {
            get { return carrier; }
            set { carrier = value; }
        }
        public string cl_Descr
        {
            get { return descr; }
            set { descr = value; }
        }
        public string cl_FromCountry
        {
            get { return fromCountry; }
            set { fromCountry = value; }
        }
        public string cl_ToCountry
        {
            get { return toCountry; }
            set { toCountry = value; }
        }
        /// <summary>
        /// Property names keep their constant's casing, so cl_Wtfrom and cl_wtto differ in style
        /// from the other properties.
        /// </summary>
        public string cl_Wtfrom
        {
            get { return wtFrom; }
            set { wtFrom = value; }
        }
        public string cl_wtto
        {
            get { return wtTo; }
            set { wtTo = value; }
        }
        public string cl_RateType
        {
            get { return rateType; }
            set { rateType = value; }
        }
        public string cl_amount
        {
            get { return amount; }
            set { amount = value; }
        }
        public string cl_Sacc
        {
            get { return sacc; }
            set { sacc = value; }
        }
        public string cl_MinAmount
        {
            get { return minAmount; }
            set { minAmount = value; }
        }
    }
}
