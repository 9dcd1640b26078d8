/*
 * Holds one row of the AWBBatchInsertPcs table as three text values, each reached through a cl_
 * property, with ct_ constants naming the CLR type each column is declared as; nothing here
 * converts or checks the text.
 */
using System;
using System.Data.Sql;
using System.Data.SqlClient;

namespace SeldaRix {
	public class tbl_AWBBatchInsertPcs {


		////Table Name
		public const string TableName = "AWBBatchInsertPcs";


		//// Class Names
		public const string ct_AWBNo = "System.String";
		public const string ct_PCS = "System.Int32";
		public const string ct_Weight = "System.Decimal";
	
	
		//// Private Member Variable
		private string awbNo;
		private string pcs;
		private string weight;
		#region PROPERTIES
        //// AWBNo
        public string cl_AWBNo {
			get { return awbNo; }
			set { awbNo = value; }
		}


        //// PCS
        public string cl_PCS {
			get { return pcs; }
			set { pcs = value; }
		}


        //// Weight
        public string cl_Weight {
			get { return weight; }
			set { weight = value; }
		}
		#endregion
	}
	
}
