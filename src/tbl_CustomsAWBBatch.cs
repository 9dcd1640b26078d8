/*
 * Holds one row of the CustomsAWBBatch table in memory. Each column appears three times: as a ct_
 * constant naming the .NET type the column holds, as a private string field, and as a public cl_
 * property that reads and writes that field with no checks. Every value is kept as text, including
 * dates and decimals, so whoever fills or reads an instance must convert it using the matching ct_
 * type name. The class has no methods and no state beyond each instance's fields, so properties
 * can be set in any order.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SeldaRix
{
    public class tbl_CustomsAWBBatch
    {
		/// <summary>
		/// Because this is a const, its value is compiled into every caller, and changing it means
		/// rebuilding them.
		/// </summary>
		public const string TableName = "CustomsAWBBatch";
		/// <summary>
		/// Each ct_ value is a full .NET type name in the form Type.FullName returns; for example,
		/// typeof(string).FullName gives "System.String". These constants only describe the column,
		/// and nothing here enforces them on the string properties.
		/// </summary>
		public const string ct_BatchNo = "System.String";
		public const string ct_BatchDate = "System.DateTime";
		public const string ct_BatchType = "System.String";
		public const string ct_AwbNo = "System.String";
		/// <summary>
		/// Fourteen columns, TotalAmount through ValueofShipment, are declared Decimal, yet their
		/// properties accept any text. A value such as "1,250.00" or "abc" is stored as given and
		/// only fails when a caller parses it.
		/// </summary>
		public const string ct_TotalAmount = "System.Decimal";
		public const string ct_FeesRes1 = "System.Decimal";
		public const string ct_MtsFees = "System.Decimal";
		public const string ct_FeesRes2 = "System.Decimal";
		public const string ct_Others = "System.Decimal";
		public const string ct_FeesRes3 = "System.Decimal";
		public const string ct_FeesRes4 = "System.Decimal";
		public const string ct_MangFees = "System.Decimal";
		public const string ct_SchTax = "System.Decimal";
		public const string ct_Vat = "System.Decimal";
		public const string ct_Weight = "System.Decimal";
		/// <summary>
		/// Pieces is declared Decimal rather than an integer type, so a parser that follows this
		/// constant uses decimal conversion: "3" parses to 3m.
		/// </summary>
		public const string ct_Pieces = "System.Decimal";
		public const string ct_ImportTax = "System.Decimal";
		public const string ct_ValueofShipment = "System.Decimal";
		public const string ct_OriginITATA = "System.String";
		public const string ct_GoodDescription = "System.String";
		public const string ct_DestIATA = "System.String";
		public const string ct_Consignee = "System.String";
		public const string ct_ConsigneeRes2 = "System.String";
		public const string ct_ConsigneeName = "System.String";
		public const string ct_ConsigneeAdress1 = "System.String";
		public const string ct_ConsigneeAdress2 = "System.String";
		public const string ct_ConisgneeCity = "System.String";
		public const string ct_ConsigneePhone = "System.String";
		public const string ct_Destination = "System.String";
		public const string ct_ResField1 = "System.String";
		public const string ct_ResField2 = "System.String";
		public const string ct_ResField3 = "System.String";
		public const string ct_ResField4 = "System.String";
		public const string ct_ShipperRef = "System.String";
		/// <summary>
		/// Gen and SlNo are the only Int32 columns here. Int32 parsing of text such as "2.0" fails
		/// where decimal parsing would succeed, so these need a different conversion from the
		/// amount columns.
		/// </summary>
		public const string ct_Gen = "System.Int32";
		public const string ct_InvoiceNo = "System.String";
		/// <summary>
		/// Crdt and BatchDate are the two DateTime columns. Their properties hold the date as text
		/// in no fixed format, so reading it back depends on the format the writer used.
		/// </summary>
		public const string ct_Crdt = "System.DateTime";
		/// <summary>
		/// The ct_ list ends with Crdt then SlNo, while the field and property lists end with SlNo
		/// then Crdt. Code that pairs these members must match them by name, not by position.
		/// </summary>
		public const string ct_SlNo = "System.Int32";
		//fields
		private string fieldcl_BatchNo;
        private string fieldcl_BatchDate;
        private string fieldcl_BatchType;
        private string fieldcl_AwbNo;
        private string fieldcl_TotalAmount;
        private string fieldcl_FeesRes1;
        private string fieldcl_MtsFees;
        private string fieldcl_FeesRes2;
        private string fieldcl_Others;
        private string fieldcl_FeesRes3;
        private string fieldcl_FeesRes4;
        private string fieldcl_MangFees;
        private string fieldcl_SchTax;
        private string fieldcl_Vat;
        private string fieldcl_Weight;
        private string fieldcl_Pieces;
        private string fieldcl_ImportTax;
        private string fieldcl_ValueofShipment;
        private string fieldcl_OriginITATA;
        private string fieldcl_GoodDescription;
        private string fieldcl_DestIATA;
        private string fieldcl_Consignee;
        private string fieldcl_ConsigneeRes2;
        private string fieldcl_ConsigneeName;
        private string fieldcl_ConsigneeAdress1;
        private string fieldcl_ConsigneeAdress2;
        private string fieldcl_ConisgneeCity;
        private string fieldcl_ConsigneePhone;
        private string fieldcl_Destination;
        private string fieldcl_ResField1;
        private string fieldcl_ResField2;
        private string fieldcl_ResField3;
        private string fieldcl_ResField4;
        private string fieldcl_ShipperRef;
        private string fieldcl_Gen;
        private string fieldcl_InvoiceNo;
        private string fieldcl_SlNo;
        private string fieldcl_Crdt;
        //properties
        public string cl_BatchNo
        {
            get { return fieldcl_BatchNo; }
            set { fieldcl_BatchNo = value; }
        }

        public string cl_BatchDate
        {
            get { return fieldcl_BatchDate; }
            set { fieldcl_BatchDate = value; }
        }

        public string cl_BatchType
        {
            get { return fieldcl_BatchType; }
            set { fieldcl_BatchType = value; }
        }

        public string cl_AwbNo
        {
            get { return fieldcl_AwbNo; }
            set { fieldcl_AwbNo = value; }
        }

        /// <summary>
        /// TotalAmount is not computed from the fee and tax columns. Each one is set independently,
        /// so nothing keeps TotalAmount equal to their sum.
        /// </summary>
        public string cl_TotalAmount
        {
            get { return fieldcl_TotalAmount; }
            set { fieldcl_TotalAmount = value; }
        }

        public string cl_FeesRes1
        {
            get { return fieldcl_FeesRes1; }
            set { fieldcl_FeesRes1 = value; }
        }

        public string cl_MtsFees
        {
            get { return fieldcl_MtsFees; }
            set { fieldcl_MtsFees = value; }
        }
        public string cl_FeesRes2
        {
            get { return fieldcl_FeesRes2; }
            set { fieldcl_FeesRes2 = value; }
        }
        public string cl_Others
        {
            get { return fieldcl_Others; }
            set { fieldcl_Others = value; }
        }
        public string cl_FeesRes3
        {
            get { return fieldcl_FeesRes3; }
            set { fieldcl_FeesRes3 = value; }
        }
        public string cl_FeesRes4
        {
            get { return fieldcl_FeesRes4; }
            set { fieldcl_FeesRes4 = value; }
        }
        public string cl_MangFees
        {
            get { return fieldcl_MangFees; }
            set { fieldcl_MangFees = value; }
        }
        public string cl_SchTax
        {
            get { return fieldcl_SchTax; }
            set { fieldcl_SchTax = value; }
        }
        public string cl_Vat
        {
            get { return fieldcl_Vat; }
            set { fieldcl_Vat = value; }
        }
        /// <summary>
        /// Weight is kept as the exact text set, such as "2.5", so the culture used when a caller
        /// parses it decides which character counts as the decimal separator.
        /// </summary>
        public string cl_Weight
        {
            get { return fieldcl_Weight; }
            set { fieldcl_Weight = value; }
        }
        public string cl_Pieces
        {
            get { return fieldcl_Pieces; }
            set { fieldcl_Pieces = value; }
        }
        public string cl_ImportTax
        {
            get { return fieldcl_ImportTax; }
            set { fieldcl_ImportTax = value; }
        }
        public string cl_ValueofShipment
        {
            get { return fieldcl_ValueofShipment; }
            set { fieldcl_ValueofShipment = value; }
        }
        public string cl_OriginITATA
        {
            get { return fieldcl_OriginITATA; }
            set { fieldcl_OriginITATA = value; }
        }
        public string cl_GoodDescription
        {
            get { return fieldcl_GoodDescription; }
            set { fieldcl_GoodDescription = value; }
        }
        public string cl_DestIATA
        {
            get { return fieldcl_DestIATA; }
            set { fieldcl_DestIATA = value; }
        }
        public string cl_Consignee
        {
            get { return fieldcl_Consignee; }
            set { fieldcl_Consignee = value; }
        }
        public string cl_ConsigneeRes2
        {
            get { return fieldcl_ConsigneeRes2; }
            set { fieldcl_ConsigneeRes2 = value; }
        }
        public string cl_ConsigneeName
        {
            get { return fieldcl_ConsigneeName; }
            set { fieldcl_ConsigneeName = value; }
        }
        public string cl_ConsigneeAdress1
        {
            get { return fieldcl_ConsigneeAdress1; }
            set { fieldcl_ConsigneeAdress1 = value; }
        }
        public string cl_ConsigneeAdress2
        {
            get { return fieldcl_ConsigneeAdress2; }
            set { fieldcl_ConsigneeAdress2 = value; }
        }
        public string cl_ConisgneeCity
        {
            get { return fieldcl_ConisgneeCity; }
            set { fieldcl_ConisgneeCity = value; }
        }
        public string cl_ConsigneePhone
        {
            get { return fieldcl_ConsigneePhone; }
            set { fieldcl_ConsigneePhone = value; }
        }
        public string cl_Destination
        {
            get { return fieldcl_Destination; }
            set { fieldcl_Destination = value; }
        }
        public string cl_ResField1
        {
            get { return fieldcl_ResField1; }
            set { fieldcl_ResField1 = value; }
        }
        public string cl_ResField2
        {
            get { return fieldcl_ResField2; }
            set { fieldcl_ResField2 = value; }
        }
        public string cl_ResField3
        {
            get { return fieldcl_ResField3; }
            set { fieldcl_ResField3 = value; }
        }
        public string cl_ResField4
        {
            get { return fieldcl_ResField4; }
            set { fieldcl_ResField4 = value; }
        }
        public string cl_ShipperRef
        {
            get { return fieldcl_ShipperRef; }
            set { fieldcl_ShipperRef = value; }
        }
        public string cl_Gen
        {
            get { return fieldcl_Gen; }
            set { fieldcl_Gen = value; }
        }
        public string cl_InvoiceNo
        {
            get { return fieldcl_InvoiceNo; }
            set { fieldcl_InvoiceNo = value; }
        }
        /// <summary>
        /// SlNo is stored as text, so "10" and "010" are different strings even though both parse
        /// to the Int32 10. Comparing raw property values can give a different result from
        /// comparing parsed ones.
        /// </summary>
        public string cl_SlNo
        {
            get { return fieldcl_SlNo; }
            set { fieldcl_SlNo = value; }
        }
        /// <summary>
        /// Like the other properties, Crdt has no default or timestamp logic and stays null until a
        /// caller sets it.
        /// </summary>
        public string cl_Crdt
        {
            get { return fieldcl_Crdt; }
            set { fieldcl_Crdt = value; }
        }
    }
}
