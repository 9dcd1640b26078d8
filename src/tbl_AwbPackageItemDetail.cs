/*
 * Carries one row of the AwbPackageItemDetail table as strings, with one private field and one cl_
 * property per column and a ct_ constant naming each column's declared CLR type. Each of its
 * columns also appears with the same type name in tbl_AWBPkgDetail, so values can be copied
 * property by property between the two with no conversion, since both sides hold text. Properties
 * only store and return what they are given.
 */
using System;
using System.Data.Sql;
using System.Data.SqlClient;

namespace SeldaRix {
	public class tbl_AwbPackageItemDetail {


		////Table Name
		public const string TableName = "AwbPackageItemDetail";


		//// Class Names
		public const string ct_AWBNo = "System.String";
		public const string ct_PkgId = "System.String";
		public const string ct_PCs = "System.Int32";
		public const string ct_DimL = "System.Decimal";
		public const string ct_DimW = "System.Decimal";
		public const string ct_DimH = "System.Decimal";
		public const string ct_Weight = "System.Decimal";
		public const string ct_ActWeight = "System.Decimal";
		public const string ct_GoodsValue = "System.Decimal";
		public const string ct_GoodsDesc = "System.String";
		public const string ct_DTAG = "System.String";
		public const string ct_CRDt = "System.DateTime";
		public const string ct_COO = "System.String";
		public const string ct_HSNCode = "System.String";
		public const string ct_PDevice = "System.Decimal";
		/// <summary>
		/// ct_Rate is last among the constants, while its field and property sit right after
		/// GoodsValue, so position in one list does not match position in the other.
		/// </summary>
		public const string ct_Rate = "System.Decimal";
	
	
		//// Private Member Variable
		private string awbNo;
		private string pkgId;
		private string pcs;
		private string dimL;
		private string dimW;
		private string dimH;
		private string weight;
		private string actWeight;
		private string goodsValue;
		private string rate;
		private string goodsDesc;
		private string dtag;
		private string crDt;
		private string coo;
		private string hsnCode;
		private string pDevice;
		#region PROPERTIES
        //// AWBNo
        public string cl_AWBNo {
			// Each accessor is a plain pass-through, so an unset property returns null, not an
			// empty string.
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
			// cl_PCs stands for an Int32 column but keeps text unchanged, so "3" and "03" remain
			// different strings.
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


        //// Rate
        public string cl_Rate {
			get { return rate; }
			set { rate = value; }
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
		#endregion
	}
	
}
