/*
 * Describes the columns of a table named "AWB" in two parallel sets, with nothing here that reads
 * or writes data. The ct_ constants give each column's .NET type as a fully qualified type name.
 * The cl_ properties hold one row's values, all as strings. Each ct_ constant has a cl_ property
 * with the same suffix, declared in the same order, so a column's type and its value can be paired
 * by name.
 */
namespace SeldaRix
{
    /// <summary>
    /// A plain holder with no constructor logic and no validation. A new instance starts with every
    /// cl_ property null, because none has an initializer. Any converting, trimming or range
    /// checking of values has to happen in the code that fills or reads it.
    /// </summary>
    public class tbl_AWB
    {
        /// <summary>
        /// Being const, this value is copied into any assembly that compiles against it, so
        /// changing it means rebuilding those callers as well.
        /// </summary>
        public const string TableName = "AWB";
        /// <summary>
        /// Each ct_ value is the full name of a .NET type, such as "System.String", so Type.GetType
        /// can resolve it without an assembly name. For example, Type.GetType(ct_Weight) returns
        /// typeof(decimal). Renaming a constant breaks any caller that builds these names by adding
        /// a prefix to a column name.
        /// </summary>
        public const string ct_AWBNo = "System.String";
        public const string ct_MAWBNo = "System.String";
        public const string ct_RAWBNo = "System.String";
        /// <summary>
        /// One of five columns typed as DateTime, together with InvoiceDt, RouteAllocatedDate,
        /// PickupDate and CRDt. The matching cl_BillDate is still a string, so a caller must parse
        /// it, and the parse depends on the date format that was written into it.
        /// </summary>
        public const string ct_BillDate = "System.DateTime";
        public const string ct_AccountNo = "System.String";
        public const string ct_SubCode = "System.String";
        public const string ct_ShipperRef = "System.String";
        public const string ct_Origin = "System.String";
        public const string ct_Destination = "System.String";
        public const string ct_ProdType = "System.String";
        public const string ct_ServiceType = "System.String";
        public const string ct_Mode = "System.String";
        public const string ct_AWBType = "System.String";
        /// <summary>
        /// One of three Int32 columns, with NoofPieces and DSRowNo. A string value that is empty or
        /// outside the Int32 range makes int.Parse throw, while int.TryParse returns false in that
        /// case.
        /// </summary>
        public const string ct_NoofShips = "System.Int32";
        public const string ct_NoofPieces = "System.Int32";
        /// <summary>
        /// The first of thirteen Decimal columns. Their matching cl_ values are culture-sensitive
        /// text: "12.5" parses to 12.5m under the invariant culture, but decimal.Parse under a
        /// culture with a comma decimal separator does not yield 12.5.
        /// </summary>
        public const string ct_Weight = "System.Decimal";
        public const string ct_ActWeight = "System.Decimal";
        public const string ct_Tariff = "System.Decimal";
        public const string ct_Amount = "System.Decimal";
        public const string ct_Cost = "System.Decimal";
        public const string ct_CostAmt = "System.Decimal";
        public const string ct_MPS = "System.Decimal";
        public const string ct_Dimension = "System.String";
        public const string ct_PaymentMethod = "System.String";
        public const string ct_SAccountNo = "System.String";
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
        /// <summary>
        /// Typed as a string like the other shipper address parts, so any digits it holds keep
        /// their exact text, including leading zeros.
        /// </summary>
        public const string ct_ShipperMakani = "System.String";
        /// <summary>
        /// The consignee block from here to ct_ConsigneeMakani mirrors the shipper block above,
        /// column for column and type for type.
        /// </summary>
        public const string ct_CAccountNo = "System.String";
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
        public const string ct_GoodsDesc = "System.String";
        public const string ct_SpecialInstruct = "System.String";
        /// <summary>
        /// These monetary columns are Decimal rather than floating point, so amounts keep exact
        /// decimal digits once they are parsed.
        /// </summary>
        public const string ct_CODAmt = "System.Decimal";
        public const string ct_COPAmt = "System.Decimal";
        public const string ct_RcptNo = "System.String";
        public const string ct_CustomerCash = "System.Decimal";
        public const string ct_InvoiceNo = "System.String";
        public const string ct_InvoiceDt = "System.DateTime";
        public const string ct_PTAG = "System.String";
        public const string ct_CTAG = "System.String";
        public const string ct_ATAG = "System.String";
        public const string ct_STAG = "System.String";
        public const string ct_ITAG = "System.String";
        public const string ct_OTAG = "System.String";
        public const string ct_DTAG = "System.String";
        public const string ct_ETAG = "System.String";
        public const string ct_DSRP = "System.String";
        public const string ct_BookingRefNo = "System.String";
        public const string ct_Route = "System.String";
        public const string ct_RouteAllocatedDate = "System.DateTime";
        public const string ct_PickUpCourier = "System.String";
        public const string ct_PickupDate = "System.DateTime";
        /// <summary>
        /// Declared as a string even though ct_PickupDate is a DateTime, so the pickup time is
        /// carried as its own text rather than as part of that date.
        /// </summary>
        public const string ct_PickupTime = "System.String";
        public const string ct_DeliveryCourier = "System.String";
        public const string ct_DSNo = "System.String";
        public const string ct_DSNoBarCode = "System.String";
        public const string ct_DSRowNo = "System.Int32";
        public const string ct_ReceivedBy = "System.String";
        public const string ct_Branch = "System.String";
        public const string ct_Branch1 = "System.String";
        public const string ct_SaleMan = "System.String";
        public const string ct_AgentCode = "System.String";
        public const string ct_AgentAWB = "System.String";
        public const string ct_AgentInvNo = "System.String";
        public const string ct_FAgentCode = "System.String";
        public const string ct_FAgentAWB = "System.String";
        public const string ct_CRDt = "System.DateTime";
        /// <summary>
        /// Typed as a string rather than a boolean, so any flag value it holds is compared as text.
        /// </summary>
        public const string ct_Cancelled = "System.String";
        public const string ct_InsRef = "System.String";
        public const string ct_InsProv = "System.String";
        public const string ct_InsValue = "System.Decimal";
        public const string ct_OthChrg = "System.Decimal";
        public const string ct_InsAmt = "System.Decimal";
        /// <summary>
        /// Declared as a string even though the nearby insurance value and amount columns are
        /// Decimal, so this value takes no numeric parse.
        /// </summary>
        public const string ct_ValueOfShipment = "System.String";
        public const string ct_Language = "System.String";
        public const string ct_EBatch = "System.String";
        public const string ct_MBatch = "System.String";
        public const string ct_IBatch = "System.String";
        public const string ct_BatchNo = "System.String";
        /// <summary>
        /// The last three columns, like all columns typed as strings here, need no conversion
        /// between ct_ and cl_.
        /// </summary>
        public const string ct_EXPR1 = "System.String";
        public const string ct_EXPR2 = "System.String";
        public const string ct_EXPR3 = "System.String";
        /// <summary>
        /// Every cl_ property is a string whatever its ct_ type says, so the type information lives
        /// only in the constants. A null property and an empty string are different values here,
        /// and the class gives neither a special meaning.
        /// </summary>
        public string cl_AWBNo { get; set; }
        public string cl_MAWBNo { get; set; }
        public string cl_RAWBNo { get; set; }
        /// <summary>
        /// Holds the BillDate value as text. A caller that needs a DateTime has to parse it, for
        /// example with the format it was written in.
        /// </summary>
        public string cl_BillDate { get; set; }
        public string cl_AccountNo { get; set; }
        public string cl_SubCode { get; set; }
        public string cl_ShipperRef { get; set; }
        public string cl_Origin { get; set; }
        public string cl_Destination { get; set; }
        public string cl_ProdType { get; set; }
        public string cl_ServiceType { get; set; }
        public string cl_Mode { get; set; }
        public string cl_AWBType { get; set; }
        /// <summary>
        /// Holds an Int32 column as text. A value such as "3" parses to 3, but "3.0" or "" makes
        /// int.Parse throw.
        /// </summary>
        public string cl_NoofShips { get; set; }
        public string cl_NoofPieces { get; set; }
        /// <summary>
        /// Holds a Decimal column as text, like the other twelve Decimal-typed values from
        /// cl_Weight to cl_InsAmt.
        /// </summary>
        public string cl_Weight { get; set; }
        public string cl_ActWeight { get; set; }
        public string cl_Tariff { get; set; }
        public string cl_Amount { get; set; }
        public string cl_Cost { get; set; }
        public string cl_CostAmt { get; set; }
        public string cl_MPS { get; set; }
        public string cl_Dimension { get; set; }
        public string cl_PaymentMethod { get; set; }
        public string cl_SAccountNo { get; set; }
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
        public string cl_CAccountNo { get; set; }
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
        public string cl_GoodsDesc { get; set; }
        public string cl_SpecialInstruct { get; set; }
        public string cl_CODAmt { get; set; }
        public string cl_COPAmt { get; set; }
        public string cl_RcptNo { get; set; }
        public string cl_CustomerCash { get; set; }
        public string cl_InvoiceNo { get; set; }
        public string cl_InvoiceDt { get; set; }
        public string cl_PTAG { get; set; }
        public string cl_CTAG { get; set; }
        public string cl_ATAG { get; set; }
        public string cl_STAG { get; set; }
        public string cl_ITAG { get; set; }
        public string cl_OTAG { get; set; }
        public string cl_DTAG { get; set; }
        public string cl_ETAG { get; set; }
        public string cl_DSRP { get; set; }
        public string cl_BookingRefNo { get; set; }
        public string cl_Route { get; set; }
        public string cl_RouteAllocatedDate { get; set; }
        public string cl_PickUpCourier { get; set; }
        public string cl_PickupDate { get; set; }
        public string cl_PickupTime { get; set; }
        public string cl_DeliveryCourier { get; set; }
        public string cl_DSNo { get; set; }
        public string cl_DSNoBarCode { get; set; }
        public string cl_DSRowNo { get; set; }
        public string cl_ReceivedBy { get; set; }
        public string cl_Branch { get; set; }
        public string cl_Branch1 { get; set; }
        public string cl_SaleMan { get; set; }
        public string cl_AgentCode { get; set; }
        public string cl_AgentAWB { get; set; }
        public string cl_AgentInvNo { get; set; }
        public string cl_FAgentCode { get; set; }
        public string cl_FAgentAWB { get; set; }
        public string cl_CRDt { get; set; }
        public string cl_Cancelled { get; set; }
        public string cl_InsRef { get; set; }
        public string cl_InsProv { get; set; }
        public string cl_InsValue { get; set; }
        public string cl_OthChrg { get; set; }
        public string cl_InsAmt { get; set; }
        /// <summary>
        /// Left as text with no parse needed, matching ct_ValueOfShipment, unlike cl_InsValue and
        /// cl_InsAmt beside it.
        /// </summary>
        public string cl_ValueOfShipment { get; set; }
        public string cl_Language { get; set; }
        public string cl_EBatch { get; set; }
        public string cl_MBatch { get; set; }
        public string cl_IBatch { get; set; }
        public string cl_BatchNo { get; set; }
        public string cl_EXPR1 { get; set; }
        public string cl_EXPR2 { get; set; }
        /// <summary>
        /// The final property closes the list. Adding a column means adding both a ct_ constant and
        /// a cl_ property with the same suffix to keep the two sets paired.
        /// </summary>
        public string cl_EXPR3 { get; set; }
    }


}
