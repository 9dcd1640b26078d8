/*
 * Carries one row of the AWBPkgDetail table in memory. Every column is a string in a private
 * field, exposed through a matching cl_ property. A ct_ constant for each column records the full
 * CLR type name the column is declared as, such as System.Decimal for the dimensions or
 * System.DateTime for the dates. The properties pass values straight through, so nothing here
 * parses, rounds or checks text against those type names; a caller has to convert both ways. No
 * member depends on another, so properties can be set in any order, and a new instance holds null
 * in every field.
 */
using System;
using System.Data.Sql;
using System.Data.SqlClient;

namespace SeldaRix {
	public class tbl_AWBPkgDetail {


		////Table Name
		public const string TableName = "AWBPkgDetail";


		//// Class Names
		public const string ct_AWBNo = "System.String";
		/// <summary>
		/// Each ct_ value is the full name of a CLR type, so Type.GetType(ct_PCs) yields
		/// typeof(int) and Type.GetType(ct_DimL) yields typeof(decimal); keep new entries in that
		/// fully qualified form.
		/// </summary>
		public const string ct_PkgId = "System.String";
		public const string ct_PCs = "System.Int32";
		/// <summary>
		/// The three dimension columns are Decimal, but their fields are strings, so a value set as
		/// "12.50" stays exactly that text, trailing zero included.
		/// </summary>
		public const string ct_DimL = "System.Decimal";
		public const string ct_DimW = "System.Decimal";
		public const string ct_DimH = "System.Decimal";
		public const string ct_Weight = "System.Decimal";
		public const string ct_ActWeight = "System.Decimal";
		public const string ct_GoodsValue = "System.Decimal";
		public const string ct_GoodsDesc = "System.String";
		public const string ct_DTAG = "System.String";
		/// <summary>
		/// CRDt, DeliveryDate, DAllocationDate and ADate are the DateTime columns; because the
		/// fields hold text, the date format is whatever the setter supplied, and no parsing or
		/// culture rule is applied here.
		/// </summary>
		public const string ct_CRDt = "System.DateTime";
		public const string ct_COO = "System.String";
		public const string ct_HSNCode = "System.String";
		public const string ct_PDevice = "System.Decimal";
		/// <summary>
		/// Slno, CStatus and SortSlno are the Int32 columns besides PCs; their fields still hold
		/// strings, so "007" is not normalised to 7.
		/// </summary>
		public const string ct_Slno = "System.Int32";
		public const string ct_DeliveryDate = "System.DateTime";
		/// <summary>
		/// DeliveryTime and DAllocationTime are declared String rather than DateTime, so these
		/// times are kept as free text apart from their date columns.
		/// </summary>
		public const string ct_DeliveryTime = "System.String";
		public const string ct_ReceivedBy = "System.String";
		public const string ct_LStatus = "System.String";
		public const string ct_CStatus = "System.Int32";
		public const string ct_Remarks = "System.String";
		public const string ct_DeliveryLocation = "System.String";
		public const string ct_DeliveryRoute = "System.String";
		public const string ct_DAllocationDate = "System.DateTime";
		public const string ct_DAllocationTime = "System.String";
		public const string ct_DeliveryCourier = "System.String";
		public const string ct_RTAG = "System.String";
		public const string ct_XTAG = "System.String";
		public const string ct_ITAG = "System.String";
		public const string ct_ETAG = "System.String";
		public const string ct_PTAG = "System.String";
		public const string ct_CTAG = "System.String";
		public const string ct_ATAG = "System.String";
		public const string ct_MTAG = "System.String";
		public const string ct_STAG = "System.String";
		public const string ct_OTAG = "System.String";
		public const string ct_ADate = "System.DateTime";
		public const string ct_EXPR11 = "System.String";
		public const string ct_SortSlno = "System.Int32";
		public const string ct_SortNo = "System.String";
		public const string ct_AgAWBNo = "System.String";
		/// <summary>
		/// Girth, DWeight, Rate and Amount close the list as Decimal columns; nothing in this class
		/// derives Amount from Rate or any weight, so each must be set on its own.
		/// </summary>
		public const string ct_Girth = "System.Decimal";
		public const string ct_DWeight = "System.Decimal";
		public const string ct_Rate = "System.Decimal";
		public const string ct_Amount = "System.Decimal";
	
	
		//// Private Member Variable
		private string awbNo;
		/// <summary>
		/// Field order follows the ct_ constants one for one, and every field is a string whatever
		/// its declared column type.
		/// </summary>
		private string pkgId;
		private string pcs;
		private string dimL;
		private string dimW;
		private string dimH;
		private string weight;
		private string actWeight;
		private string goodsValue;
		private string goodsDesc;
		private string dtag;
		private string crDt;
		private string coo;
		private string hsnCode;
		private string pDevice;
		private string slno;
		private string deliveryDate;
		private string deliveryTime;
		private string receivedBy;
		private string lStatus;
		private string cStatus;
		private string remarks;
		private string deliveryLocation;
		private string deliveryRoute;
		private string dAllocationDate;
		private string dAllocationTime;
		private string deliveryCourier;
		private string rtag;
		private string xtag;
		private string itag;
		private string etag;
		private string ptag;
		private string ctag;
		private string atag;
		private string mtag;
		private string stag;
		private string otag;
		private string aDate;
		private string expr11;
		private string sortSlno;
		private string sortNo;
		private string agAwbNo;
		private string girth;
		private string dWeight;
		private string rate;
		private string amount;
		#region PROPERTIES
        //// AWBNo
        public string cl_AWBNo {
			// Every property in this region is a bare get and set over its field, so a null, empty
			// or malformed value is stored and returned unchanged.
			get { return awbNo; }
			set { awbNo = value; }
		}


        //// PkgId
        public string cl_PkgId {
			get { return pkgId; }
			set { pkgId = value; }
		}


        //// PCs
        public string cl_PCs {
			// cl_PCs stands for the Int32 column, yet any text is accepted: setting "two"
			// succeeds, since no conversion happens in this class.
			get { return pcs; }
			set { pcs = value; }
		}


        //// DimL
        public string cl_DimL {
			get { return dimL; }
			set { dimL = value; }
		}


        //// DimW
        public string cl_DimW {
			get { return dimW; }
			set { dimW = value; }
		}


        //// DimH
        public string cl_DimH {
			get { return dimH; }
			set { dimH = value; }
		}


        //// Weight
        public string cl_Weight {
			get { return weight; }
			set { weight = value; }
		}


        //// ActWeight
        public string cl_ActWeight {
			get { return actWeight; }
			set { actWeight = value; }
		}


        //// GoodsValue
        public string cl_GoodsValue {
			get { return goodsValue; }
			set { goodsValue = value; }
		}


        //// GoodsDesc
        public string cl_GoodsDesc {
			get { return goodsDesc; }
			set { goodsDesc = value; }
		}


        //// DTAG
        public string cl_DTAG {
			get { return dtag; }
			set { dtag = value; }
		}


        //// CRDt
        public string cl_CRDt {
			// cl_CRDt returns the exact string stored, so a date passed through it keeps whatever
			// format the caller used when setting it.
			get { return crDt; }
			set { crDt = value; }
		}


        //// COO
        public string cl_COO {
			get { return coo; }
			set { coo = value; }
		}


        //// HSNCode
        public string cl_HSNCode {
			get { return hsnCode; }
			set { hsnCode = value; }
		}


        //// PDevice
        public string cl_PDevice {
			get { return pDevice; }
			set { pDevice = value; }
		}


        //// Slno
        public string cl_Slno {
			get { return slno; }
			set { slno = value; }
		}


        //// DeliveryDate
        public string cl_DeliveryDate {
			get { return deliveryDate; }
			set { deliveryDate = value; }
		}


        //// DeliveryTime
        public string cl_DeliveryTime {
			get { return deliveryTime; }
			set { deliveryTime = value; }
		}


        //// ReceivedBy
        public string cl_ReceivedBy {
			get { return receivedBy; }
			set { receivedBy = value; }
		}


        //// LStatus
        public string cl_LStatus {
			get { return lStatus; }
			set { lStatus = value; }
		}


        //// CStatus
        public string cl_CStatus {
			get { return cStatus; }
			set { cStatus = value; }
		}


        //// Remarks
        public string cl_Remarks {
			get { return remarks; }
			set { remarks = value; }
		}


        //// DeliveryLocation
        public string cl_DeliveryLocation {
			get { return deliveryLocation; }
			set { deliveryLocation = value; }
		}


        //// DeliveryRoute
        public string cl_DeliveryRoute {
			get { return deliveryRoute; }
			set { deliveryRoute = value; }
		}


        //// DAllocationDate
        public string cl_DAllocationDate {
			// cl_DAllocationDate and cl_DAllocationTime are separate properties, so setting one
			// leaves the other untouched; keep them consistent when changing either.
			get { return dAllocationDate; }
			set { dAllocationDate = value; }
		}


        //// DAllocationTime
        public string cl_DAllocationTime {
			get { return dAllocationTime; }
			set { dAllocationTime = value; }
		}


        //// DeliveryCourier
        public string cl_DeliveryCourier {
			get { return deliveryCourier; }
			set { deliveryCourier = value; }
		}


        //// RTAG
        public string cl_RTAG {
			get { return rtag; }
			set { rtag = value; }
		}


        //// XTAG
        public string cl_XTAG {
			get { return xtag; }
			set { xtag = value; }
		}


        //// ITAG
        public string cl_ITAG {
			get { return itag; }
			set { itag = value; }
		}


        //// ETAG
        public string cl_ETAG {
			get { return etag; }
			set { etag = value; }
		}


        //// PTAG
        public string cl_PTAG {
			get { return ptag; }
			set { ptag = value; }
		}


        //// CTAG
        public string cl_CTAG {
			get { return ctag; }
			set { ctag = value; }
		}


        //// ATAG
        public string cl_ATAG {
			get { return atag; }
			set { atag = value; }
		}


        //// MTAG
        public string cl_MTAG {
			get { return mtag; }
			set { mtag = value; }
		}


        //// STAG
        public string cl_STAG {
			get { return stag; }
			set { stag = value; }
		}


        //// OTAG
        public string cl_OTAG {
			get { return otag; }
			set { otag = value; }
		}


        //// ADate
        public string cl_ADate {
			get { return aDate; }
			set { aDate = value; }
		}


        //// EXPR11
        public string cl_EXPR11 {
			get { return expr11; }
			set { expr11 = value; }
		}


        //// SortSlno
        public string cl_SortSlno {
			get { return sortSlno; }
			set { sortSlno = value; }
		}


        //// SortNo
        public string cl_SortNo {
			get { return sortNo; }
			set { sortNo = value; }
		}


        //// AgAWBNo
        public string cl_AgAWBNo {
			// cl_AgAWBNo reads field agAwbNo, whose casing differs from the property suffix; a
			// rename has to keep this getter and setter on the same field.
			get { return agAwbNo; }
			set { agAwbNo = value; }
		}


        //// Girth
        public string cl_Girth {
			get { return girth; }
			set { girth = value; }
		}


        //// DWeight
        public string cl_DWeight {
			get { return dWeight; }
			set { dWeight = value; }
		}


        //// Rate
        public string cl_Rate {
			get { return rate; }
			set { rate = value; }
		}


        //// Amount
        public string cl_Amount {
			// Adding a column means adding its ct_ constant, field and cl_ property together to
			// keep the three lists aligned.
			get { return amount; }
			set { amount = value; }
		}
		#endregion
	}
	
}
