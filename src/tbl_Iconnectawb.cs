/*
 * Holds one row of the Iconnectawb table in two parallel lists: string constants that give the CLR
 * type of each column, and string properties that carry the row's values. The class has no
 * methods, constructors, parsing or validation, so code that fills or saves an instance decides
 * how text becomes the typed values. Each ct_ constant pairs with the cl_ property of the same
 * suffix, and the two lists run in the same order and have the same length. Adding, renaming or
 * removing a column therefore means editing both lists together. Every property starts as null
 * until it is set.
 */
using System;
using System.Data.SqlClient;

namespace SeldaRix
{
    /// <summary>
    /// A plain mutable container: a new instance has every cl_ property set to null. A caller that
    /// must tell a value that was never supplied from an empty one can test for null before
    /// building a row.
    /// </summary>
    public class tbl_Iconnectawb
    {
        /// <summary>
        /// The table name and every ct_ value are const. C# copies const values into each
        /// referencing assembly at compile time, so after changing one, those callers must be
        /// recompiled or they keep the old text.
        /// </summary>
        public const string TableName = "Iconnectawb";
        /// <summary>
        /// Each ct_ value is a full CLR type name written as a string, in the form Type.GetType
        /// accepts for core types: "System.String" resolves to typeof(string). The exact spelling
        /// matters wherever such a name is resolved, because the default Type.GetType overload
        /// returns null for a misspelled name instead of throwing.
        /// </summary>
        public const string ct_AWBNo = "System.String";
        public const string ct_MAWBNo = "System.String";
        public const string ct_RAWBNo = "System.String";
        /// <summary>
        /// Dates are typed DateTime, while the matching time is a separate String column, as
        /// BillTime on the next line shows. The same split recurs for PAllocation, Pickup,
        /// DAllocation and Delivery, so one full moment for any of these takes two fields.
        /// </summary>
        public const string ct_BillDate = "System.DateTime";
        public const string ct_BillTime = "System.String";
        public const string ct_AccountNo = "System.String";
        public const string ct_Origin = "System.String";
        public const string ct_Destination = "System.String";
        public const string ct_ProductType = "System.String";
        public const string ct_ServiceType = "System.String";
        public const string ct_Mode = "System.String";
        public const string ct_AWBType = "System.String";
        /// <summary>
        /// Counts are Int32, while weights and money are Decimal. Text meant for these columns must
        /// parse as a whole number: int.Parse reads "3" as 3 but throws FormatException on "3.0".
        /// </summary>
        public const string ct_NoofShips = "System.Int32";
        public const string ct_NoofPieces = "System.Int32";
        /// <summary>
        /// Decimal columns are parsed from text according to a culture. Under the invariant culture
        /// "12.5" reads as 12.5, while a culture that uses a comma as the decimal separator reads
        /// the same digits differently. Conversions should therefore name their culture explicitly.
        /// </summary>
        public const string ct_Weight = "System.Decimal";
        public const string ct_ActWeight = "System.Decimal";
        public const string ct_Tariff = "System.Decimal";
        public const string ct_Amount = "System.Decimal";
        public const string ct_Discount = "System.Decimal";
        public const string ct_ActAmount = "System.Decimal";
        public const string ct_FSCRate = "System.Decimal";
        public const string ct_FSCAmt = "System.Decimal";
        public const string ct_GPAAmt = "System.Decimal";
        public const string ct_GPAonAmt = "System.Decimal";
        public const string ct_GPAonFSC = "System.Decimal";
        public const string ct_TaxRate = "System.Decimal";
        public const string ct_TaxAmt = "System.Decimal";
        public const string ct_OtherAmt = "System.Decimal";
        public const string ct_Cost = "System.Decimal";
        public const string ct_CostAmt = "System.Decimal";
        public const string ct_MPS = "System.Decimal";
        public const string ct_Dimension = "System.String";
        public const string ct_PaymentMethod = "System.String";
        public const string ct_SAccountNo = "System.String";
        public const string ct_CAccountNo = "System.String";
        public const string ct_ShipperRef = "System.String";
        public const string ct_GoodsDesc = "System.String";
        public const string ct_SpecialInstruct = "System.String";
        public const string ct_CODAmt = "System.Decimal";
        public const string ct_COPAmt = "System.Decimal";
        public const string ct_RcptNo = "System.String";
        public const string ct_CustomerCash = "System.Decimal";
        public const string ct_InvoiceNo = "System.String";
        /// <summary>
        /// InvoiceDt, and CRDt further down, are DateTime columns with no separate time column
        /// beside them, unlike the date and time pairs above.
        /// </summary>
        public const string ct_InvoiceDt = "System.DateTime";
        /// <summary>
        /// Each of the eleven columns from PTAG to ETAG is typed String, so any flag or status
        /// these columns hold is text. The class defines no set of allowed values for them.
        /// </summary>
        public const string ct_PTAG = "System.String";
        public const string ct_CTAG = "System.String";
        public const string ct_ATAG = "System.String";
        public const string ct_MTAG = "System.String";
        public const string ct_STAG = "System.String";
        public const string ct_OTAG = "System.String";
        public const string ct_DTAG = "System.String";
        public const string ct_RTAG = "System.String";
        public const string ct_XTAG = "System.String";
        public const string ct_ITAG = "System.String";
        public const string ct_ETAG = "System.String";
        public const string ct_DSRP = "System.String";
        public const string ct_BookingRefNo = "System.String";
        public const string ct_Route = "System.String";
        public const string ct_PAllocationDate = "System.DateTime";
        public const string ct_PAllocationTime = "System.String";
        public const string ct_PickUpCourier = "System.String";
        public const string ct_PickupDate = "System.DateTime";
        public const string ct_PickupTime = "System.String";
        public const string ct_DAllocationDate = "System.DateTime";
        public const string ct_DAllocationTime = "System.String";
        public const string ct_DeliveryCourier = "System.String";
        public const string ct_DeliveryDate = "System.DateTime";
        public const string ct_DeliveryTime = "System.String";
        public const string ct_ReceivedBy = "System.String";
        public const string ct_LStatus = "System.String";
        public const string ct_SaleMan = "System.String";
        public const string ct_AgentCode = "System.String";
        public const string ct_AgentAWB = "System.String";
        public const string ct_AgentInvNo = "System.String";
        public const string ct_FAgentCode = "System.String";
        public const string ct_FAgentAWB = "System.String";
        public const string ct_Branch = "System.String";
        public const string ct_Source = "System.String";
        public const string ct_CRDt = "System.DateTime";
        /// <summary>
        /// Cancelled is typed String, not Boolean. The class gives no fixed value that means
        /// cancelled, so code that reads or writes it must agree on the text used.
        /// </summary>
        public const string ct_Cancelled = "System.String";
        public const string ct_InsRef = "System.String";
        public const string ct_InsProv = "System.String";
        public const string ct_InsValue = "System.Decimal";
        public const string ct_OthChrg = "System.Decimal";
        public const string ct_InsAmt = "System.Decimal";
        public const string ct_ValueOfShipment = "System.Decimal";
        public const string ct_ValueCurrency = "System.String";
        public const string ct_Language = "System.String";
        /// <summary>
        /// The batch columns, like the EXPR columns after them, are free strings; nothing here
        /// links them to BatchNo or limits their content.
        /// </summary>
        public const string ct_EBatch = "System.String";
        public const string ct_MBatch = "System.String";
        public const string ct_IBatch = "System.String";
        public const string ct_BatchNo = "System.String";
        public const string ct_EXPR11 = "System.String";
        public const string ct_EXPR12 = "System.String";
        public const string ct_Shipper = "System.String";
        public const string ct_ShipperName = "System.String";
        public const string ct_ShipperAddress1 = "System.String";
        public const string ct_ShipperAddress2 = "System.String";
        public const string ct_ShipperAddress3 = "System.String";
        public const string ct_ShipperCity = "System.String";
        public const string ct_ShipperCountry = "System.String";
        public const string ct_ShipperTel1 = "System.String";
        public const string ct_ShipperTel2 = "System.String";
        public const string ct_ShipperMob1 = "System.String";
        public const string ct_ShipperMob2 = "System.String";
        public const string ct_ShipperMail = "System.String";
        public const string ct_ShipperZipCode = "System.String";
        public const string ct_ShipperMakani = "System.String";
        public const string ct_Consignee = "System.String";
        public const string ct_ConsigneeName = "System.String";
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
        public const string ct_ConsigneeMakani = "System.String";
        public const string ct_EXPR21 = "System.String";
        public const string ct_EXPR22 = "System.String";
        public const string ct_CreatedUser = "System.String";

        #region properties

        /// <summary>
        /// Every cl_ property is a string whatever its ct_ type says. For example, cl_BillDate
        /// holds text even though ct_BillDate names System.DateTime, and cl_Weight holds text for a
        /// Decimal column.
        /// </summary>
        public string cl_AWBNo { get; set; }
        public string cl_MAWBNo { get; set; }
        public string cl_RAWBNo { get; set; }
        /// <summary>
        /// Turning this text into a DateTime with DateTime.Parse uses the current culture, so the
        /// order of day and month in the text depends on the machine's settings unless a format or
        /// culture is passed.
        /// </summary>
        public string cl_BillDate { get; set; }
        public string cl_BillTime { get; set; }
        public string cl_AccountNo { get; set; }
        public string cl_Origin { get; set; }
        public string cl_Destination { get; set; }
        public string cl_ProductType { get; set; }
        public string cl_ServiceType { get; set; }
        public string cl_Mode { get; set; }
        public string cl_AWBType { get; set; }
        /// <summary>
        /// Holds the Int32 column as text; an empty string here is not a valid number and is
        /// different from null, so callers that map empty to nothing must do so themselves.
        /// </summary>
        public string cl_NoofShips { get; set; }
        public string cl_NoofPieces { get; set; }
        /// <summary>
        /// Holds Decimal text; keeping it as a string avoids rounding at this layer, so precision
        /// depends only on how the value is parsed and stored.
        /// </summary>
        public string cl_Weight { get; set; }
        public string cl_ActWeight { get; set; }
        public string cl_Tariff { get; set; }
        public string cl_Amount { get; set; }
        public string cl_Discount { get; set; }
        public string cl_ActAmount { get; set; }
        public string cl_FSCRate { get; set; }
        public string cl_FSCAmt { get; set; }
        public string cl_GPAAmt { get; set; }
        public string cl_GPAonAmt { get; set; }
        public string cl_GPAonFSC { get; set; }
        public string cl_TaxRate { get; set; }
        public string cl_TaxAmt { get; set; }
        public string cl_OtherAmt { get; set; }
        public string cl_Cost { get; set; }
        public string cl_CostAmt { get; set; }
        public string cl_MPS { get; set; }
        public string cl_Dimension { get; set; }
        public string cl_PaymentMethod { get; set; }
        public string cl_SAccountNo { get; set; }
        public string cl_CAccountNo { get; set; }
        public string cl_ShipperRef { get; set; }
        public string cl_GoodsDesc { get; set; }
        public string cl_SpecialInstruct { get; set; }
        public string cl_CODAmt { get; set; }
        public string cl_COPAmt { get; set; }
        public string cl_RcptNo { get; set; }
        public string cl_CustomerCash { get; set; }
        public string cl_InvoiceNo { get; set; }
        /// <summary>
        /// The invoice date is carried as text like the other date properties; no format is
        /// enforced here.
        /// </summary>
        public string cl_InvoiceDt { get; set; }
        public string cl_PTAG { get; set; }
        public string cl_CTAG { get; set; }
        public string cl_ATAG { get; set; }
        public string cl_MTAG { get; set; }
        public string cl_STAG { get; set; }
        public string cl_OTAG { get; set; }
        public string cl_DTAG { get; set; }
        public string cl_RTAG { get; set; }
        public string cl_XTAG { get; set; }
        public string cl_ITAG { get; set; }
        public string cl_ETAG { get; set; }
        public string cl_DSRP { get; set; }
        public string cl_BookingRefNo { get; set; }
        public string cl_Route { get; set; }
        public string cl_PAllocationDate { get; set; }
        public string cl_PAllocationTime { get; set; }
        public string cl_PickUpCourier { get; set; }
        public string cl_PickupDate { get; set; }
        public string cl_PickupTime { get; set; }
        public string cl_DAllocationDate { get; set; }
        public string cl_DAllocationTime { get; set; }
        public string cl_DeliveryCourier { get; set; }
        public string cl_DeliveryDate { get; set; }
        public string cl_DeliveryTime { get; set; }
        public string cl_ReceivedBy { get; set; }
        public string cl_LStatus { get; set; }
        public string cl_SaleMan { get; set; }
        public string cl_AgentCode { get; set; }
        public string cl_AgentAWB { get; set; }
        public string cl_AgentInvNo { get; set; }
        public string cl_FAgentCode { get; set; }
        public string cl_FAgentAWB { get; set; }
        public string cl_Branch { get; set; }
        public string cl_Source { get; set; }
        public string cl_CRDt { get; set; }
        /// <summary>
        /// Cancelled text is kept exactly as given: no trimming or case handling happens, so "Y"
        /// and "y" remain distinct values.
        /// </summary>
        public string cl_Cancelled { get; set; }
        public string cl_InsRef { get; set; }
        public string cl_InsProv { get; set; }
        public string cl_InsValue { get; set; }
        public string cl_OthChrg { get; set; }
        public string cl_InsAmt { get; set; }
        public string cl_ValueOfShipment { get; set; }
        public string cl_ValueCurrency { get; set; }
        public string cl_Language { get; set; }
        public string cl_EBatch { get; set; }
        public string cl_MBatch { get; set; }
        public string cl_IBatch { get; set; }
        public string cl_BatchNo { get; set; }
        public string cl_EXPR11 { get; set; }
        public string cl_EXPR12 { get; set; }
        /// <summary>
        /// Shipper and consignee properties mirror their ct_ columns one to one; none of these is
        /// required by the class, so any of them may stay null.
        /// </summary>
        public string cl_Shipper { get; set; }
        public string cl_ShipperName { get; set; }
        public string cl_ShipperAddress1 { get; set; }
        public string cl_ShipperAddress2 { get; set; }
        public string cl_ShipperAddress3 { get; set; }
        public string cl_ShipperCity { get; set; }
        public string cl_ShipperCountry { get; set; }
        public string cl_ShipperTel1 { get; set; }
        public string cl_ShipperTel2 { get; set; }
        public string cl_ShipperMob1 { get; set; }
        public string cl_ShipperMob2 { get; set; }
        public string cl_ShipperMail { get; set; }
        public string cl_ShipperZipCode { get; set; }
        public string cl_ShipperMakani { get; set; }
        public string cl_Consignee { get; set; }
        public string cl_ConsigneeName { get; set; }
        public string cl_ConsigneeAddress1 { get; set; }
        public string cl_ConsigneeAddress2 { get; set; }
        public string cl_ConsigneeAddress3 { get; set; }
        public string cl_ConsigneeCity { get; set; }
        public string cl_ConsigneeCountry { get; set; }
        public string cl_ConsigneeTel1 { get; set; }
        public string cl_ConsigneeTel2 { get; set; }
        public string cl_ConsigneeMob1 { get; set; }
        public string cl_ConsigneeMob2 { get; set; }
        public string cl_ConsigneeMail { get; set; }
        public string cl_ConsigneeZipCode { get; set; }
        public string cl_ConsigneeMakani { get; set; }
        public string cl_EXPR21 { get; set; }
        public string cl_EXPR22 { get; set; }
        /// <summary>
        /// Last property, matching ct_CreatedUser as the last constant. A new column added after it
        /// needs its ct_ constant added after ct_CreatedUser to keep both lists in the same order.
        /// </summary>
        public string cl_CreatedUser { get; set; }
        #endregion
    }
}
