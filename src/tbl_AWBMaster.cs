/*
 * Describes the AWBMaster table for the rest of the program. One constant names the table, a set
 * of ct_ constants records each column's .NET type name as text, and a set of cl_ properties holds
 * one row's values. Every cl_ property is a plain get/set over a private string field, so
 * DateTime, Int32 and Decimal values all travel through an instance as text, and whoever reads or
 * writes them must convert them. The class keeps no state beyond these fields and runs no
 * validation. No call order is needed: create an instance, set the properties wanted, then read
 * them back.
 */
using System;

namespace SeldaRix
{
    /// <summary>
    /// Table AWBMaster (General AWB Table) 
    /// </summary>
    public class tbl_AWBMaster
    {
        /// <summary>
        /// The table name is a bare identifier with no schema prefix or brackets, so code that
        /// builds a statement from it gets exactly AWBMaster, and any quoting or qualification has
        /// to be added where the statement is assembled.
        /// </summary>
        public const string TableName = "AWBMaster";
        /// <summary>
        /// Each ct_ constant holds its column's namespace-qualified .NET type name as a string,
        /// such as System.String here, the form Type.GetType accepts for core types. The suffix
        /// after ct_ is the column name, and it pairs the column with the cl_ property of the same
        /// suffix when there is one.
        /// </summary>
        public const string ct_AWBNo = "System.String";
        public const string ct_RunNo = "System.String";
        public const string ct_MAWBNo = "System.String";
        public const string ct_RAWBNo = "System.String";
        /// <summary>
        /// Declared as System.DateTime, but cl_BillDate stores text. The date and the time of day
        /// are kept apart, with ct_BillTime typed as String, so a full timestamp needs both values
        /// joined and parsed by the caller.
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
        /// Count columns are typed System.Int32, yet the matching cl_ properties accept any string.
        /// A value like "3" becomes a number only when a caller parses it, and text such as "three"
        /// or an empty string passes through unchecked here.
        /// </summary>
        public const string ct_NoofShips = "System.Int32";
        public const string ct_NoofPieces = "System.Int32";
        /// <summary>
        /// Every constant from here down to ct_MPS is typed System.Decimal. Because the properties
        /// carry text, a value such as "2.50" depends on the culture used to format and parse it:
        /// "2,50" reads differently in a comma-decimal culture, so both ends need the same culture.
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
        public const string ct_InvoiceDt = "System.DateTime";
        /// <summary>
        /// The eleven TAG constants from ct_PTAG to ct_ETAG are all typed String, and this class
        /// gives them no further meaning, holding each one as unparsed text.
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
        /// <summary>
        /// Through ct_DeliveryTime, each date column is typed DateTime and is followed by a
        /// separate String time column, for allocation and for the event itself at both the pickup
        /// and the delivery stage.
        /// </summary>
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
        public const string ct_CrUser = "System.String";
        /// <summary>
        /// Like ct_InvoiceDt, ct_CrDt has no companion String time column, so any time of day it
        /// carries has to live in the one value.
        /// </summary>
        public const string ct_CrDt = "System.DateTime";
        /// <summary>
        /// Cancelled is typed String rather than a flag type, while Hold, Cpack, DDP and Verified
        /// further down are Int32. Callers reading any of these as yes/no values must use the
        /// representation each column declares.
        /// </summary>
        public const string ct_Cancelled = "System.String";
        public const string ct_InsRef = "System.String";
        public const string ct_InsProv = "System.String";
        /// <summary>
        /// InsValue, OthChrg, InsAmt and ValueOfShipment are Decimal, with ct_ValueCurrency as a
        /// String beside them. The class keeps amount and currency as separate fields and never
        /// combines them.
        /// </summary>
        public const string ct_InsValue = "System.Decimal";
        public const string ct_OthChrg = "System.Decimal";
        public const string ct_InsAmt = "System.Decimal";
        public const string ct_ValueOfShipment = "System.Decimal";
        public const string ct_ValueCurrency = "System.String";
        public const string ct_Language = "System.String";
        public const string ct_EBatch = "System.String";
        public const string ct_MBatch = "System.String";
        public const string ct_IBatch = "System.String";
        public const string ct_BatchNo = "System.String";
        public const string ct_EXPR11 = "System.String";
        public const string ct_EXPR12 = "System.String";
        public const string ct_Shipper = "System.String";
        public const string ct_Consignee = "System.String";
        public const string ct_Sector = "System.String";
        /// <summary>
        /// The Int32 columns at the end are Hold, Cpack, DDP and Verified; ct_HoldTyp, declared
        /// between them, is a String.
        /// </summary>
        public const string ct_Hold = "System.Int32";
        public const string ct_Cpack = "System.Int32";
        public const string ct_DDP = "System.Int32";
        public const string ct_PackChrg = "System.Decimal";
        public const string ct_Disc = "System.Decimal";
        public const string ct_VWeight = "System.Decimal";
        public const string ct_HoldTyp = "System.String";
        public const string ct_Verified = "System.Int32";
        /// <summary>
        /// There is one backing field per cl_ property, and all are typed string whatever the ct_
        /// constant says. As reference-type fields with no initialiser, each starts as null in a
        /// new instance, so a reader can meet both null for never set and an empty string set
        /// deliberately.
        /// </summary>
        string _AWBNo;
        string _MAWBNo;
        string _RAWBNo;
        /// <summary>
        /// _BillDate holds the date as text in whatever format the setter was given, since nothing
        /// converts or checks it on the way in or out.
        /// </summary>
        string _BillDate;
        string _BillTime;
        string _AccountNo;
        string _Origin;
        string _Destination;
        string _ProductType;
        string _ServiceType;
        string _Mode;
        string _AWBType;
        /// <summary>
        /// _NoofShips and _NoofPieces hold Int32 column values as strings. Setting cl_NoofPieces to
        /// "04", for example, keeps the leading zero, which a numeric column would drop.
        /// </summary>
        string _NoofShips;
        string _NoofPieces;
        string _Weight;
        string _ActWeight;
        string _Tariff;
        string _Amount;
        string _Discount;
        string _ActAmount;
        string _FSCRate;
        string _FSCAmt;
        string _GPAAmt;
        string _GPAonAmt;
        string _GPAonFSC;
        string _TaxRate;
        string _TaxAmt;
        string _OtherAmt;
        string _Cost;
        string _CostAmt;
        string _MPS;
        string _Dimension;
        string _PaymentMethod;
        string _SAccountNo;
        string _CAccountNo;
        string _ShipperRef;
        string _GoodsDesc;
        string _SpecialInstruct;
        string _CODAmt;
        string _COPAmt;
        string _RcptNo;
        string _CustomerCash;
        string _InvoiceNo;
        string _InvoiceDt;
        string _PTAG;
        string _CTAG;
        string _ATAG;
        string _MTAG;
        string _STAG;
        string _OTAG;
        string _DTAG;
        string _RTAG;
        string _XTAG;
        string _ITAG;
        string _ETAG;
        string _DSRP;
        string _BookingRefNo;
        string _Route;
        string _PAllocationDate;
        string _PAllocationTime;
        string _PickUpCourier;
        string _PickupDate;
        string _PickupTime;
        string _DAllocationDate;
        string _DAllocationTime;
        string _DeliveryCourier;
        string _DeliveryDate;
        string _DeliveryTime;
        string _ReceivedBy;
        string _LStatus;
        string _SaleMan;
        string _AgentCode;
        string _AgentAWB;
        string _AgentInvNo;
        string _FAgentCode;
        string _FAgentAWB;
        string _Branch;
        string _Source;
        string _CrUser;
        string _CrDt;
        string _Cancelled;
        string _InsRef;
        string _InsProv;
        string _InsValue;
        string _OthChrg;
        string _InsAmt;
        string _ValueOfShipment;
        string _ValueCurrency;
        string _Language;
        string _EBatch;
        string _MBatch;
        string _IBatch;
        string _BatchNo;
        string _EXPR11;
        string _EXPR12;
        string _Shipper;
        string _Consignee;
        string _Sector;
        /// <summary>
        /// From _PackChrg onward the fields run PackChrg, Disc, Hold, Cpack, VWeight, HoldTyp, DDP,
        /// Verified, while the ct_ order is Hold, Cpack, DDP, PackChrg, Disc, VWeight, HoldTyp,
        /// Verified. Nothing in the class depends on order, so anything pairing constants with
        /// properties should match on the shared suffix, not on position.
        /// </summary>
        string _PackChrg;
        string _Disc;
        string _Hold;
        string _Cpack;
        string _VWeight;
        string _HoldTyp;
        string _DDP;
        string _Verified;

        /// <summary>
        /// Each cl_ property is an expression-bodied get and set over its field with no side
        /// effects. Assigning stores exactly the reference given, null included, and reading
        /// returns it unchanged, so two reads with no write in between agree.
        /// </summary>
        public string cl_AWBNo { get => _AWBNo; set => _AWBNo = value; }
        public string cl_MAWBNo { get => _MAWBNo; set => _MAWBNo = value; }
        public string cl_RAWBNo { get => _RAWBNo; set => _RAWBNo = value; }
        /// <summary>
        /// Like every date property here, cl_BillDate is a string. To write a DateTime column from
        /// it a caller must parse it, and a bad value is found only at that point, not when it is
        /// assigned.
        /// </summary>
        public string cl_BillDate { get => _BillDate; set => _BillDate = value; }
        public string cl_BillTime { get => _BillTime; set => _BillTime = value; }
        public string cl_AccountNo { get => _AccountNo; set => _AccountNo = value; }
        public string cl_Origin { get => _Origin; set => _Origin = value; }
        public string cl_Destination { get => _Destination; set => _Destination = value; }
        public string cl_ProductType { get => _ProductType; set => _ProductType = value; }
        public string cl_ServiceType { get => _ServiceType; set => _ServiceType = value; }
        public string cl_Mode { get => _Mode; set => _Mode = value; }
        public string cl_AWBType { get => _AWBType; set => _AWBType = value; }
        public string cl_NoofShips { get => _NoofShips; set => _NoofShips = value; }
        public string cl_NoofPieces { get => _NoofPieces; set => _NoofPieces = value; }
        /// <summary>
        /// cl_Weight and cl_ActWeight map Decimal columns, and cl_VWeight near the end is a third
        /// Decimal weight column. The class computes nothing between them, so setting one leaves
        /// the others as they were.
        /// </summary>
        public string cl_Weight { get => _Weight; set => _Weight = value; }
        public string cl_ActWeight { get => _ActWeight; set => _ActWeight = value; }
        public string cl_Tariff { get => _Tariff; set => _Tariff = value; }
        /// <summary>
        /// cl_Amount, cl_Discount, cl_ActAmount and the charge and tax properties that follow are
        /// independent text slots. Changing cl_Amount does not update cl_TaxAmt or cl_ActAmount, so
        /// a caller that edits one must recompute any others it relies on.
        /// </summary>
        public string cl_Amount { get => _Amount; set => _Amount = value; }
        public string cl_Discount { get => _Discount; set => _Discount = value; }
        public string cl_ActAmount { get => _ActAmount; set => _ActAmount = value; }
        public string cl_FSCRate { get => _FSCRate; set => _FSCRate = value; }
        public string cl_FSCAmt { get => _FSCAmt; set => _FSCAmt = value; }
        public string cl_GPAAmt { get => _GPAAmt; set => _GPAAmt = value; }
        public string cl_GPAonAmt { get => _GPAonAmt; set => _GPAonAmt = value; }
        public string cl_GPAonFSC { get => _GPAonFSC; set => _GPAonFSC = value; }
        public string cl_TaxRate { get => _TaxRate; set => _TaxRate = value; }
        public string cl_TaxAmt { get => _TaxAmt; set => _TaxAmt = value; }
        public string cl_OtherAmt { get => _OtherAmt; set => _OtherAmt = value; }
        public string cl_Cost { get => _Cost; set => _Cost = value; }
        public string cl_CostAmt { get => _CostAmt; set => _CostAmt = value; }
        public string cl_MPS { get => _MPS; set => _MPS = value; }
        public string cl_Dimension { get => _Dimension; set => _Dimension = value; }
        public string cl_PaymentMethod { get => _PaymentMethod; set => _PaymentMethod = value; }
        public string cl_SAccountNo { get => _SAccountNo; set => _SAccountNo = value; }
        public string cl_CAccountNo { get => _CAccountNo; set => _CAccountNo = value; }
        public string cl_ShipperRef { get => _ShipperRef; set => _ShipperRef = value; }
        public string cl_GoodsDesc { get => _GoodsDesc; set => _GoodsDesc = value; }
        public string cl_SpecialInstruct { get => _SpecialInstruct; set => _SpecialInstruct = value; }
        public string cl_CODAmt { get => _CODAmt; set => _CODAmt = value; }
        public string cl_COPAmt { get => _COPAmt; set => _COPAmt = value; }
        public string cl_RcptNo { get => _RcptNo; set => _RcptNo = value; }
        public string cl_CustomerCash { get => _CustomerCash; set => _CustomerCash = value; }
        public string cl_InvoiceNo { get => _InvoiceNo; set => _InvoiceNo = value; }
        public string cl_InvoiceDt { get => _InvoiceDt; set => _InvoiceDt = value; }
        public string cl_PTAG { get => _PTAG; set => _PTAG = value; }
        public string cl_CTAG { get => _CTAG; set => _CTAG = value; }
        public string cl_ATAG { get => _ATAG; set => _ATAG = value; }
        public string cl_MTAG { get => _MTAG; set => _MTAG = value; }
        public string cl_STAG { get => _STAG; set => _STAG = value; }
        public string cl_OTAG { get => _OTAG; set => _OTAG = value; }
        public string cl_DTAG { get => _DTAG; set => _DTAG = value; }
        public string cl_RTAG { get => _RTAG; set => _RTAG = value; }
        public string cl_XTAG { get => _XTAG; set => _XTAG = value; }
        public string cl_ITAG { get => _ITAG; set => _ITAG = value; }
        public string cl_ETAG { get => _ETAG; set => _ETAG = value; }
        public string cl_DSRP { get => _DSRP; set => _DSRP = value; }
        public string cl_BookingRefNo { get => _BookingRefNo; set => _BookingRefNo = value; }
        public string cl_Route { get => _Route; set => _Route = value; }
        public string cl_PAllocationDate { get => _PAllocationDate; set => _PAllocationDate = value; }
        public string cl_PAllocationTime { get => _PAllocationTime; set => _PAllocationTime = value; }
        public string cl_PickUpCourier { get => _PickUpCourier; set => _PickUpCourier = value; }
        public string cl_PickupDate { get => _PickupDate; set => _PickupDate = value; }
        public string cl_PickupTime { get => _PickupTime; set => _PickupTime = value; }
        public string cl_DAllocationDate { get => _DAllocationDate; set => _DAllocationDate = value; }
        public string cl_DAllocationTime { get => _DAllocationTime; set => _DAllocationTime = value; }
        public string cl_DeliveryCourier { get => _DeliveryCourier; set => _DeliveryCourier = value; }
        public string cl_DeliveryDate { get => _DeliveryDate; set => _DeliveryDate = value; }
        public string cl_DeliveryTime { get => _DeliveryTime; set => _DeliveryTime = value; }
        public string cl_ReceivedBy { get => _ReceivedBy; set => _ReceivedBy = value; }
        public string cl_LStatus { get => _LStatus; set => _LStatus = value; }
        public string cl_SaleMan { get => _SaleMan; set => _SaleMan = value; }
        public string cl_AgentCode { get => _AgentCode; set => _AgentCode = value; }
        public string cl_AgentAWB { get => _AgentAWB; set => _AgentAWB = value; }
        public string cl_AgentInvNo { get => _AgentInvNo; set => _AgentInvNo = value; }
        public string cl_FAgentCode { get => _FAgentCode; set => _FAgentCode = value; }
        public string cl_FAgentAWB { get => _FAgentAWB; set => _FAgentAWB = value; }
        public string cl_Branch { get => _Branch; set => _Branch = value; }
        public string cl_Source { get => _Source; set => _Source = value; }
        public string cl_CrUser { get => _CrUser; set => _CrUser = value; }
        /// <summary>
        /// cl_CrDt is freely settable like the rest, so nothing stops a caller from overwriting it
        /// after the row is first filled.
        /// </summary>
        public string cl_CrDt { get => _CrDt; set => _CrDt = value; }
        public string cl_Cancelled { get => _Cancelled; set => _Cancelled = value; }
        public string cl_InsRef { get => _InsRef; set => _InsRef = value; }
        public string cl_InsProv { get => _InsProv; set => _InsProv = value; }
        public string cl_InsValue { get => _InsValue; set => _InsValue = value; }
        public string cl_OthChrg { get => _OthChrg; set => _OthChrg = value; }
        public string cl_InsAmt { get => _InsAmt; set => _InsAmt = value; }
        public string cl_ValueOfShipment { get => _ValueOfShipment; set => _ValueOfShipment = value; }
        public string cl_ValueCurrency { get => _ValueCurrency; set => _ValueCurrency = value; }
        public string cl_Language { get => _Language; set => _Language = value; }
        public string cl_EBatch { get => _EBatch; set => _EBatch = value; }
        public string cl_MBatch { get => _MBatch; set => _MBatch = value; }
        public string cl_IBatch { get => _IBatch; set => _IBatch = value; }
        public string cl_BatchNo { get => _BatchNo; set => _BatchNo = value; }
        public string cl_EXPR11 { get => _EXPR11; set => _EXPR11 = value; }
        public string cl_EXPR12 { get => _EXPR12; set => _EXPR12 = value; }
        public string cl_Shipper { get => _Shipper; set => _Shipper = value; }
        public string cl_Consignee { get => _Consignee; set => _Consignee = value; }
        public string cl_Sector { get => _Sector; set => _Sector = value; }
        public string cl_PackChrg { get => _PackChrg; set => _PackChrg = value; }
        public string cl_Disc { get => _Disc; set => _Disc = value; }
        /// <summary>
        /// cl_Hold, cl_Cpack, cl_DDP and cl_Verified carry Int32 columns as text, so a check such
        /// as cl_Hold == "1" compares strings. " 1" and "01" would not match, even though both
        /// parse to 1.
        /// </summary>
        public string cl_Hold { get => _Hold; set => _Hold = value; }
        public string cl_Cpack { get => _Cpack; set => _Cpack = value; }
        public string cl_VWeight { get => _VWeight; set => _VWeight = value; }
        public string cl_HoldTyp { get => _HoldTyp; set => _HoldTyp = value; }
        public string cl_DDP { get => _DDP; set => _DDP = value; }
        /// <summary>
        /// cl_Verified is the last property. Adding a column means adding a ct_ constant, a backing
        /// field and a cl_ property, and only their common suffix matches them, since nothing in
        /// the class ties the three together.
        /// </summary>
        public string cl_Verified { get => _Verified; set => _Verified = value; }
    }
}
