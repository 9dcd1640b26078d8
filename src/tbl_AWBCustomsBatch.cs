/*
 * Holds one row of the AWBCustomsBatch table as strings, with the same scheme as the charge row
 * class: a ct_ constant giving each column's .NET type name, a private string field, and a cl_
 * property passing values through unchanged. Its columns group a batch number and serial number
 * with the AWB number, route codes, shipper and consignee contact details, piece count, weight and
 * customs value. No method checks, converts or relates these values; filling them and reading them
 * back is up to the caller.
 */
using System;
using System.Security.Cryptography;
using System.Data.SqlClient;

namespace SeldaRix
{
    public class tbl_AWBCustomsBatch
    {
        /// <summary>
        /// Table name as a constant; this class reads no data itself, so the value is only a label
        /// for other code.
        /// </summary>
        public const string TableName = "AWBCustomsBatch";
        public const string ct_BatchNo = "System.String";
        /// <summary>
        /// AWBNo and BillDate declare the same names and type strings as the matching constants in
        /// tbl_AWBChargeMaster.
        /// </summary>
        public const string ct_AWBNo = "System.String";
        public const string ct_BillDate = "System.DateTime";
        public const string ct_OriginIATA = "System.String";
        public const string ct_DestinationIATA = "System.String";
        public const string ct_Destination = "System.String";
        public const string ct_AccountNo = "System.String";
        public const string ct_GoodsDesc = "System.String";
        public const string ct_Shipper = "System.String";
        public const string ct_Consignee = "System.String";
        public const string ct_ConsigneeName = "System.String";
        /// <summary>
        /// Three address lines, two telephone and two mobile columns are kept as separate values; a
        /// line that is never set stays null rather than empty.
        /// </summary>
        public const string ct_ConsigneeAddress1 = "System.String";
        public const string ct_ConsigneeAddress2 = "System.String";
        public const string ct_ConsigneeAddress3 = "System.String";
        public const string ct_ConsigneeCity = "System.String";
        public const string ct_ConsigneeCountry = "System.String";
        public const string ct_ConsigneeTel1 = "System.String";
        public const string ct_ConsigneeTel2 = "System.String";
        public const string ct_ConsigneeMob1 = "System.String";
        public const string ct_ConsigneeMob2 = "System.String";
        public const string ct_ConsigneeMail = "System.String";
        public const string ct_ConsigneeZipCode = "System.String";
        public const string ct_OriginCN = "System.String";
        public const string ct_DestinationCN = "System.String";
        public const string ct_SPCode = "System.String";
        /// <summary>
        /// NoofPieces is the only column declared as System.Int32, and SlNo below is declared
        /// System.Decimal, yet both fields are strings, so "3" and "3.0" are stored alike and any
        /// range or format check happens outside this class.
        /// </summary>
        public const string ct_NoofPieces = "System.Int32";
        public const string ct_Weight = "System.Decimal";
        public const string ct_UOM = "System.String";
        public const string ct_MTracking = "System.String";
        public const string ct_VatID = "System.String";
        public const string ct_Curr = "System.String";
        public const string ct_CustomsVal = "System.Decimal";
        public const string ct_SlNo = "System.Decimal";
        /// <summary>
        /// Fields mirror the constants one for one and are null on a new instance.
        /// </summary>
        string batchNo;
        string awbNo;
        string billDate;
        string originIata;
        string destinationIata;
        string destination;
        string accountNo;
        string goodsDesc;
        string shipper;
        string consignee;
        string consigneeName;
        string consigneeAddress1;
        string consigneeAddress2;
        string consigneeAddress3;
        string consigneeCity;
        string consigneeCountry;
        string consigneeTel1;
        string consigneeTel2;
        string consigneeMob1;
        string consigneeMob2;
        string consigneeMail;
        string consigneeZipCode;
        string originCn;
        string destinationCn;
        string spCode;
        /// <summary>
        /// Holds the piece count as text to match cl_NoofPieces; int.Parse throws on null or empty
        /// text, so these values need a check before conversion.
        /// </summary>
        string noofPieces;
        string weight;
        string uom;
        string mTracking;
        string vatId;
        string curr;
        string customsVal;
        string slNo;
        /// <summary>
        /// Each property stores and returns the string as given, with no trimming, length check or
        /// type check against its ct_ constant.
        /// </summary>
        public string cl_BatchNo { get { return this.batchNo; } set { this.batchNo = value; } }
        public string cl_AWBNo { get { return this.awbNo; } set { this.awbNo = value; } }
        public string cl_BillDate { get { return this.billDate; } set { this.billDate = value; } }
        public string cl_OriginIATA { get { return this.originIata; } set { this.originIata = value; } }
        public string cl_DestinationIATA { get { return this.destinationIata; } set { this.destinationIata = value; } }
        public string cl_Destination { get { return this.destination; } set { this.destination = value; } }
        public string cl_AccountNo { get { return this.accountNo; } set { this.accountNo = value; } }
        public string cl_GoodsDesc { get { return this.goodsDesc; } set { this.goodsDesc = value; } }
        public string cl_Shipper { get { return this.shipper; } set { this.shipper = value; } }
        public string cl_Consignee { get { return this.consignee; } set { this.consignee = value; } }
        public string cl_ConsigneeName { get { return this.consigneeName; } set { this.consigneeName = value; } }
        public string cl_ConsigneeAddress1 { get { return this.consigneeAddress1; } set { this.consigneeAddress1 = value; } }
        public string cl_ConsigneeAddress2 { get { return this.consigneeAddress2; } set { this.consigneeAddress2 = value; } }
        public string cl_ConsigneeAddress3 { get { return this.consigneeAddress3; } set { this.consigneeAddress3 = value; } }
        public string cl_ConsigneeCity { get { return this.consigneeCity; } set { this.consigneeCity = value; } }
        public string cl_ConsigneeCountry { get { return this.consigneeCountry; } set { this.consigneeCountry = value; } }
        public string cl_ConsigneeTel1 { get { return this.consigneeTel1; } set { this.consigneeTel1 = value; } }
        public string cl_ConsigneeTel2 { get { return this.consigneeTel2; } set { this.consigneeTel2 = value; } }
        public string cl_ConsigneeMob1 { get { return this.consigneeMob1; } set { this.consigneeMob1 = value; } }
        public string cl_ConsigneeMob2 { get { return this.consigneeMob2; } set { this.consigneeMob2 = value; } }
        public string cl_ConsigneeMail { get { return this.consigneeMail; } set { this.consigneeMail = value; } }
        public string cl_ConsigneeZipCode { get { return this.consigneeZipCode; } set { this.consigneeZipCode = value; } }
        public string cl_OriginCN { get { return this.originCn; } set { this.originCn = value; } }
        public string cl_DestinationCN { get { return this.destinationCn; } set { this.destinationCn = value; } }
        public string cl_SPCode { get { return this.spCode; } set { this.spCode = value; } }
        public string cl_NoofPieces { get { return this.noofPieces; } set { this.noofPieces = value; } }
        public string cl_Weight { get { return this.weight; } set { this.weight = value; } }
        public string cl_UOM { get { return this.uom; } set { this.uom = value; } }
        public string cl_MTracking { get { return this.mTracking; } set { this.mTracking = value; } }
        public string cl_VatID { get { return this.vatId; } set { this.vatId = value; } }
        public string cl_Curr { get { return this.curr; } set { this.curr = value; } }
        public string cl_CustomsVal { get { return this.customsVal; } set { this.customsVal = value; } }
        /// <summary>
        /// SlNo is the last column; adding one means adding a constant, a field and a property
        /// together.
        /// </summary>
        public string cl_SlNo { get { return this.slNo; } set { this.slNo = value; } }
        /// <summary>
        /// Empty parameterless constructor: every field stays null until set through the
        /// properties.
        /// </summary>
        public tbl_AWBCustomsBatch() { }
    }
}
