/*
 * Models one row of the table named by TableName as a plain in-memory record. Each column appears
 * three times under the same suffix: a ct_ constant holding the CLR type name the column carries,
 * a private string field, and a cl_ property that reads and writes that field. The 100 columns
 * line up one to one across the three groups, in the same order. Every value is kept as text
 * whatever its ct_ type, and nothing here parses, checks or converts it. Instances share only the
 * constants, and no call order is required.
 */
using System;

using System.Data.Common;

namespace SeldaRix {
	/// <summary>
	/// A fresh instance has every cl_ property null until it is assigned, since no constructor or
	/// initializer gives the fields a value. Setting a property never touches any other property,
	/// so related columns such as an amount and its currency can disagree freely.
	/// </summary>
	public class tbl_PreAlertAWB {

		/// <summary>
		/// Shared by all instances as a compile-time constant. Because it is const, any assembly
		/// that references it copies the value in at build time.
		/// </summary>
		public const string TableName = "PreAlertAWB";
		/// <summary>
		/// Each ct_ value is a fully qualified CLR type name in the form Type.GetType accepts. For
		/// example, "System.Decimal" resolves to decimal and "System.String" to string. The
		/// constants only name types; the fields below stay string regardless.
		/// </summary>
		public const string ct_AWBNo = "System.String";
		public const string ct_MAWBNo = "System.String";
		public const string ct_RAWBNo = "System.String";
		/// <summary>
		/// Names DateTime, yet the bill date is stored as a string in _BillDate. Any date format or
		/// culture rule must come from whoever fills and reads cl_BillDate.
		/// </summary>
		public const string ct_BillDate = "System.DateTime";
		public const string ct_AccountNo = "System.String";
		public const string ct_Origin = "System.String";
		public const string ct_Destination = "System.String";
		public const string ct_ProductType = "System.String";
		public const string ct_ServiceType = "System.String";
		public const string ct_Mode = "System.String";
		public const string ct_AWBType = "System.String";
		/// <summary>
		/// Shipment and piece counts are declared Int32 here. Their values still travel as text, so
		/// a count such as "3" is parsed only where some caller chooses to.
		/// </summary>
		public const string ct_NoofShips = "System.Int32";
		public const string ct_NoofPieces = "System.Int32";
		/// <summary>
		/// The weight, amount and MPS columns are declared Decimal. Their text values are not
		/// normalised, so "2.5" and "2.50" stay distinct strings even though both parse to the same
		/// decimal.
		/// </summary>
		public const string ct_Weight = "System.Decimal";
		public const string ct_ActWeight = "System.Decimal";
		public const string ct_Amount = "System.Decimal";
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
		public const string ct_BookingRefNo = "System.String";
		public const string ct_AgentCode = "System.String";
		public const string ct_AgentAWB = "System.String";
		public const string ct_AgentInvNo = "System.String";
		public const string ct_FAgentCode = "System.String";
		public const string ct_FAgentAWB = "System.String";
		public const string ct_Branch = "System.String";
		public const string ct_Source = "System.String";
		public const string ct_CrUser = "System.String";
		/// <summary>
		/// The creation date is declared DateTime, like the bill date and expiry date. Like every
		/// other value it stays a string in _CrDt.
		/// </summary>
		public const string ct_CrDt = "System.DateTime";
		/// <summary>
		/// Cancelled is declared as a string type, not a Boolean. Any flag values it carries are
		/// therefore plain text, compared as text by whatever reads them.
		/// </summary>
		public const string ct_Cancelled = "System.String";
		public const string ct_InsRef = "System.String";
		public const string ct_InsProv = "System.String";
		public const string ct_InsValue = "System.Decimal";
		public const string ct_InsAmt = "System.Decimal";
		public const string ct_ValueOfShipment = "System.Decimal";
		public const string ct_ValueCurrency = "System.String";
		public const string ct_Language = "System.String";
		public const string ct_EBatch = "System.String";
		public const string ct_MBatch = "System.String";
		public const string ct_IBatch = "System.String";
		public const string ct_BatchNo = "System.String";
		/// <summary>
		/// EXPR11 and EXPR12 are both declared string columns. No field or property treats them
		/// differently from any other string column.
		/// </summary>
		public const string ct_EXPR11 = "System.String";
		public const string ct_EXPR12 = "System.String";
		public const string ct_Shipper = "System.String";
		public const string ct_Consignee = "System.String";
		public const string ct_CustCurr = "System.String";
		public const string ct_VatNo = "System.String";
		/// <summary>
		/// DDP is declared Int32. The related DDPCurr and DDPVal columns are declared string and
		/// Decimal, so the three columns carry three different declared types.
		/// </summary>
		public const string ct_DDP = "System.Int32";
		public const string ct_DDPCurr = "System.String";
		public const string ct_DDPVal = "System.Decimal";
		public const string ct_AddNotes = "System.String";
		public const string ct_AddNotes1 = "System.String";
		public const string ct_AddNotes2 = "System.String";
		public const string ct_AddAmt = "System.Decimal";
		public const string ct_AddAmt1 = "System.Decimal";
		public const string ct_AddAmt2 = "System.Decimal";
		/// <summary>
		/// Devicer is declared Int32 like the count columns. Its value is still stored and returned
		/// as raw text.
		/// </summary>
		public const string ct_Devicer = "System.Int32";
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
		public const string ct_OtherAmt = "System.Decimal";
		public const string ct_ConsIDType = "System.String";
		public const string ct_ConsIDNo = "System.String";
		public const string ct_InvoiceVat = "System.Decimal";
		/// <summary>
		/// Expdate is the third column declared DateTime, after BillDate and CrDt. Any check of its
		/// format falls outside these accessors.
		/// </summary>
		public const string ct_Expdate = "System.DateTime";
		public const string ct_Nationality = "System.String";
		public const string ct_ShipperBuilding = "System.String";
		public const string ct_ShipperStreet = "System.String";

		/// <summary>
		/// Every backing field is string, even for the Int32, Decimal and DateTime columns. A
		/// non-numeric string such as "abc" for a numeric column is therefore accepted here, and
		/// any parse failure only shows up where another part of the program converts it.
		/// </summary>
		private string _AWBNo;
		private string _MAWBNo;
		private string _RAWBNo;
		/// <summary>
		/// Holds the bill date as whatever text was assigned. The ct_BillDate constant does not
		/// constrain it.
		/// </summary>
		private string _BillDate;
		private string _AccountNo;
		private string _Origin;
		private string _Destination;
		private string _ProductType;
		private string _ServiceType;
		private string _Mode;
		private string _AWBType;
		/// <summary>
		/// A count such as "12" stays the two-character string "12". An empty string or null is
		/// accepted just as readily.
		/// </summary>
		private string _NoofShips;
		private string _NoofPieces;
		/// <summary>
		/// Weight and actual weight are separate columns with separate fields. Setting one never
		/// changes the other.
		/// </summary>
		private string _Weight;
		private string _ActWeight;
		private string _Amount;
		private string _MPS;
		private string _Dimension;
		private string _PaymentMethod;
		private string _SAccountNo;
		private string _CAccountNo;
		private string _ShipperRef;
		private string _GoodsDesc;
		private string _SpecialInstruct;
		private string _CODAmt;
		private string _COPAmt;
		private string _RcptNo;
		private string _CustomerCash;
		private string _BookingRefNo;
		private string _AgentCode;
		private string _AgentAWB;
		private string _AgentInvNo;
		private string _FAgentCode;
		private string _FAgentAWB;
		private string _Branch;
		private string _Source;
		private string _CrUser;
		/// <summary>
		/// Holds the creation timestamp as text. Its format therefore depends entirely on the code
		/// that sets cl_CrDt.
		/// </summary>
		private string _CrDt;
		private string _Cancelled;
		private string _InsRef;
		private string _InsProv;
		private string _InsValue;
		private string _InsAmt;
		private string _ValueOfShipment;
		private string _ValueCurrency;
		private string _Language;
		private string _EBatch;
		private string _MBatch;
		private string _IBatch;
		private string _BatchNo;
		private string _EXPR11;
		private string _EXPR12;
		private string _Shipper;
		private string _Consignee;
		private string _CustCurr;
		private string _VatNo;
		private string _DDP;
		private string _DDPCurr;
		private string _DDPVal;
		private string _AddNotes;
		private string _AddNotes1;
		private string _AddNotes2;
		private string _AddAmt;
		private string _AddAmt1;
		private string _AddAmt2;
		private string _Devicer;
		private string _ShipperName;
		private string _ShipperAddress1;
		private string _ShipperAddress2;
		private string _ShipperAddress3;
		private string _ShipperCity;
		private string _ShipperCountry;
		private string _ShipperTel1;
		private string _ShipperTel2;
		private string _ShipperMob1;
		private string _ShipperMob2;
		private string _ShipperMail;
		private string _ShipperZipCode;
		private string _ShipperMakani;
		private string _ConsigneeName;
		private string _ConsigneeAddress1;
		private string _ConsigneeAddress2;
		private string _ConsigneeAddress3;
		private string _ConsigneeCity;
		private string _ConsigneeCountry;
		private string _ConsigneeTel1;
		private string _ConsigneeTel2;
		private string _ConsigneeMob1;
		private string _ConsigneeMob2;
		private string _ConsigneeMail;
		private string _ConsigneeZipCode;
		private string _ConsigneeMakani;
		private string _OtherAmt;
		private string _ConsIDType;
		private string _ConsIDNo;
		private string _InvoiceVat;
		private string _Expdate;
		private string _Nationality;
		private string _ShipperBuilding;
		private string _ShipperStreet;

		/// <summary>
		/// Each cl_ property is a straight pass-through to its field, with no validation, trimming
		/// or change notification. The getter returns exactly the last value assigned, or null if
		/// none was. For example, setting cl_AWBNo to " A1 " returns " A1 ", with the spaces kept.
		/// </summary>
		public string cl_AWBNo {
			get { return _AWBNo; }
			set { _AWBNo = value;}
		}
		public string cl_MAWBNo {
			get { return _MAWBNo; }
			set { _MAWBNo = value;}
		}
		public string cl_RAWBNo {
			get { return _RAWBNo; }
			set { _RAWBNo = value;}
		}
		/// <summary>
		/// Returns the stored date text unchanged. Comparing two such values as strings orders them
		/// by characters, not by date, unless they share a sortable format.
		/// </summary>
		public string cl_BillDate {
			get { return _BillDate; }
			set { _BillDate = value;}
		}
		public string cl_AccountNo {
			get { return _AccountNo; }
			set { _AccountNo = value;}
		}
		public string cl_Origin {
			get { return _Origin; }
			set { _Origin = value;}
		}
		public string cl_Destination {
			get { return _Destination; }
			set { _Destination = value;}
		}
		public string cl_ProductType {
			get { return _ProductType; }
			set { _ProductType = value;}
		}
		public string cl_ServiceType {
			get { return _ServiceType; }
			set { _ServiceType = value;}
		}
		public string cl_Mode {
			get { return _Mode; }
			set { _Mode = value;}
		}
		public string cl_AWBType {
			get { return _AWBType; }
			set { _AWBType = value;}
		}
		/// <summary>
		/// Accepts any string. If a caller later runs int.Parse on it, "5" yields 5, while an empty
		/// string or a value past Int32.MaxValue throws at that caller, not here.
		/// </summary>
		public string cl_NoofShips {
			get { return _NoofShips; }
			set { _NoofShips = value;}
		}
		public string cl_NoofPieces {
			get { return _NoofPieces; }
			set { _NoofPieces = value;}
		}
		/// <summary>
		/// Returns the weight text as set. A decimal.Parse applied to it elsewhere depends on the
		/// current culture unless a culture is passed: "2.50" reads as 2.50 under the invariant
		/// culture, but not under a culture that uses a comma as the decimal separator.
		/// </summary>
		public string cl_Weight {
			get { return _Weight; }
			set { _Weight = value;}
		}
		public string cl_ActWeight {
			get { return _ActWeight; }
			set { _ActWeight = value;}
		}
		public string cl_Amount {
			get { return _Amount; }
			set { _Amount = value;}
		}
		public string cl_MPS {
			get { return _MPS; }
			set { _MPS = value;}
		}
		public string cl_Dimension {
			get { return _Dimension; }
			set { _Dimension = value;}
		}
		public string cl_PaymentMethod {
			get { return _PaymentMethod; }
			set { _PaymentMethod = value;}
		}
		public string cl_SAccountNo {
			get { return _SAccountNo; }
			set { _SAccountNo = value;}
		}
		public string cl_CAccountNo {
			get { return _CAccountNo; }
			set { _CAccountNo = value;}
		}
		public string cl_ShipperRef {
			get { return _ShipperRef; }
			set { _ShipperRef = value;}
		}
		public string cl_GoodsDesc {
			get { return _GoodsDesc; }
			set { _GoodsDesc = value;}
		}
		public string cl_SpecialInstruct {
			get { return _SpecialInstruct; }
			set { _SpecialInstruct = value;}
		}
		/// <summary>
		/// The cash-on-delivery amount passes through as text like the other Decimal columns. No
		/// check links it to CODAmt's neighbours, such as COPAmt or Amount.
		/// </summary>
		public string cl_CODAmt {
			get { return _CODAmt; }
			set { _CODAmt = value;}
		}
		public string cl_COPAmt {
			get { return _COPAmt; }
			set { _COPAmt = value;}
		}
		public string cl_RcptNo {
			get { return _RcptNo; }
			set { _RcptNo = value;}
		}
		public string cl_CustomerCash {
			get { return _CustomerCash; }
			set { _CustomerCash = value;}
		}
		public string cl_BookingRefNo {
			get { return _BookingRefNo; }
			set { _BookingRefNo = value;}
		}
		public string cl_AgentCode {
			get { return _AgentCode; }
			set { _AgentCode = value;}
		}
		public string cl_AgentAWB {
			get { return _AgentAWB; }
			set { _AgentAWB = value;}
		}
		public string cl_AgentInvNo {
			get { return _AgentInvNo; }
			set { _AgentInvNo = value;}
		}
		public string cl_FAgentCode {
			get { return _FAgentCode; }
			set { _FAgentCode = value;}
		}
		public string cl_FAgentAWB {
			get { return _FAgentAWB; }
			set { _FAgentAWB = value;}
		}
		public string cl_Branch {
			get { return _Branch; }
			set { _Branch = value;}
		}
		public string cl_Source {
			get { return _Source; }
			set { _Source = value;}
		}
		public string cl_CrUser {
			get { return _CrUser; }
			set { _CrUser = value;}
		}
		/// <summary>
		/// Reads and writes the creation timestamp text. Nothing here stamps it automatically on
		/// creation or on change.
		/// </summary>
		public string cl_CrDt {
			get { return _CrDt; }
			set { _CrDt = value;}
		}
		/// <summary>
		/// Stores whatever cancellation text is assigned. Null, an empty string and any other value
		/// are all kept as given.
		/// </summary>
		public string cl_Cancelled {
			get { return _Cancelled; }
			set { _Cancelled = value;}
		}
		public string cl_InsRef {
			get { return _InsRef; }
			set { _InsRef = value;}
		}
		public string cl_InsProv {
			get { return _InsProv; }
			set { _InsProv = value;}
		}
		public string cl_InsValue {
			get { return _InsValue; }
			set { _InsValue = value;}
		}
		public string cl_InsAmt {
			get { return _InsAmt; }
			set { _InsAmt = value;}
		}
		public string cl_ValueOfShipment {
			get { return _ValueOfShipment; }
			set { _ValueOfShipment = value;}
		}
		public string cl_ValueCurrency {
			get { return _ValueCurrency; }
			set { _ValueCurrency = value;}
		}
		public string cl_Language {
			get { return _Language; }
			set { _Language = value;}
		}
		public string cl_EBatch {
			get { return _EBatch; }
			set { _EBatch = value;}
		}
		public string cl_MBatch {
			get { return _MBatch; }
			set { _MBatch = value;}
		}
		public string cl_IBatch {
			get { return _IBatch; }
			set { _IBatch = value;}
		}
		public string cl_BatchNo {
			get { return _BatchNo; }
			set { _BatchNo = value;}
		}
		public string cl_EXPR11 {
			get { return _EXPR11; }
			set { _EXPR11 = value;}
		}
		public string cl_EXPR12 {
			get { return _EXPR12; }
			set { _EXPR12 = value;}
		}
		public string cl_Shipper {
			get { return _Shipper; }
			set { _Shipper = value;}
		}
		public string cl_Consignee {
			get { return _Consignee; }
			set { _Consignee = value;}
		}
		public string cl_CustCurr {
			get { return _CustCurr; }
			set { _CustCurr = value;}
		}
		public string cl_VatNo {
			get { return _VatNo; }
			set { _VatNo = value;}
		}
		/// <summary>
		/// DDP, DDPCurr and DDPVal are set independently through their own properties. A value in
		/// one of them does not require the others to be filled.
		/// </summary>
		public string cl_DDP {
			get { return _DDP; }
			set { _DDP = value;}
		}
		public string cl_DDPCurr {
			get { return _DDPCurr; }
			set { _DDPCurr = value;}
		}
		public string cl_DDPVal {
			get { return _DDPVal; }
			set { _DDPVal = value;}
		}
		public string cl_AddNotes {
			get { return _AddNotes; }
			set { _AddNotes = value;}
		}
		public string cl_AddNotes1 {
			get { return _AddNotes1; }
			set { _AddNotes1 = value;}
		}
		public string cl_AddNotes2 {
			get { return _AddNotes2; }
			set { _AddNotes2 = value;}
		}
		public string cl_AddAmt {
			get { return _AddAmt; }
			set { _AddAmt = value;}
		}
		public string cl_AddAmt1 {
			get { return _AddAmt1; }
			set { _AddAmt1 = value;}
		}
		public string cl_AddAmt2 {
			get { return _AddAmt2; }
			set { _AddAmt2 = value;}
		}
		/// <summary>
		/// Returns the raw text for the Int32-declared Devicer column, with no range check.
		/// </summary>
		public string cl_Devicer {
			get { return _Devicer; }
			set { _Devicer = value;}
		}
		public string cl_ShipperName {
			get { return _ShipperName; }
			set { _ShipperName = value;}
		}
		public string cl_ShipperAddress1 {
			get { return _ShipperAddress1; }
			set { _ShipperAddress1 = value;}
		}
		public string cl_ShipperAddress2 {
			get { return _ShipperAddress2; }
			set { _ShipperAddress2 = value;}
		}
		public string cl_ShipperAddress3 {
			get { return _ShipperAddress3; }
			set { _ShipperAddress3 = value;}
		}
		public string cl_ShipperCity {
			get { return _ShipperCity; }
			set { _ShipperCity = value;}
		}
		public string cl_ShipperCountry {
			get { return _ShipperCountry; }
			set { _ShipperCountry = value;}
		}
		public string cl_ShipperTel1 {
			get { return _ShipperTel1; }
			set { _ShipperTel1 = value;}
		}
		public string cl_ShipperTel2 {
			get { return _ShipperTel2; }
			set { _ShipperTel2 = value;}
		}
		public string cl_ShipperMob1 {
			get { return _ShipperMob1; }
			set { _ShipperMob1 = value;}
		}
		public string cl_ShipperMob2 {
			get { return _ShipperMob2; }
			set { _ShipperMob2 = value;}
		}
		public string cl_ShipperMail {
			get { return _ShipperMail; }
			set { _ShipperMail = value;}
		}
		public string cl_ShipperZipCode {
			get { return _ShipperZipCode; }
			set { _ShipperZipCode = value;}
		}
		public string cl_ShipperMakani {
			get { return _ShipperMakani; }
			set { _ShipperMakani = value;}
		}
		/// <summary>
		/// Consignee name, address, contact and zip code each have their own property, mirroring
		/// the shipper group above. Nothing copies values between the two groups.
		/// </summary>
		public string cl_ConsigneeName {
			get { return _ConsigneeName; }
			set { _ConsigneeName = value;}
		}
		public string cl_ConsigneeAddress1 {
			get { return _ConsigneeAddress1; }
			set { _ConsigneeAddress1 = value;}
		}
		public string cl_ConsigneeAddress2 {
			get { return _ConsigneeAddress2; }
			set { _ConsigneeAddress2 = value;}
		}
		public string cl_ConsigneeAddress3 {
			get { return _ConsigneeAddress3; }
			set { _ConsigneeAddress3 = value;}
		}
		public string cl_ConsigneeCity {
			get { return _ConsigneeCity; }
			set { _ConsigneeCity = value;}
		}
		public string cl_ConsigneeCountry {
			get { return _ConsigneeCountry; }
			set { _ConsigneeCountry = value;}
		}
		public string cl_ConsigneeTel1 {
			get { return _ConsigneeTel1; }
			set { _ConsigneeTel1 = value;}
		}
		public string cl_ConsigneeTel2 {
			get { return _ConsigneeTel2; }
			set { _ConsigneeTel2 = value;}
		}
		public string cl_ConsigneeMob1 {
			get { return _ConsigneeMob1; }
			set { _ConsigneeMob1 = value;}
		}
		public string cl_ConsigneeMob2 {
			get { return _ConsigneeMob2; }
			set { _ConsigneeMob2 = value;}
		}
		public string cl_ConsigneeMail {
			get { return _ConsigneeMail; }
			set { _ConsigneeMail = value;}
		}
		public string cl_ConsigneeZipCode {
			get { return _ConsigneeZipCode; }
			set { _ConsigneeZipCode = value;}
		}
		public string cl_ConsigneeMakani {
			get { return _ConsigneeMakani; }
			set { _ConsigneeMakani = value;}
		}
		public string cl_OtherAmt {
			get { return _OtherAmt; }
			set { _OtherAmt = value;}
		}
		public string cl_ConsIDType {
			get { return _ConsIDType; }
			set { _ConsIDType = value;}
		}
		public string cl_ConsIDNo {
			get { return _ConsIDNo; }
			set { _ConsIDNo = value;}
		}
		public string cl_InvoiceVat {
			get { return _InvoiceVat; }
			set { _InvoiceVat = value;}
		}
		/// <summary>
		/// Passes the expiry date text through unchanged. An unset value reads back as null, not as
		/// DateTime.MinValue.
		/// </summary>
		public string cl_Expdate {
			get { return _Expdate; }
			set { _Expdate = value;}
		}
		public string cl_Nationality {
			get { return _Nationality; }
			set { _Nationality = value;}
		}
		public string cl_ShipperBuilding {
			get { return _ShipperBuilding; }
			set { _ShipperBuilding = value;}
		}
		/// <summary>
		/// The last accessor follows the same pass-through pattern as all the others. A new column
		/// needs a ct_ constant, a field and a cl_ property with the same suffix to keep the three
		/// groups aligned.
		/// </summary>
		public string cl_ShipperStreet {
			get { return _ShipperStreet; }
			set { _ShipperStreet = value;}
		}
	}
}
