/*
 * Holds one line of the DutyInvoiceDetails table as strings, with ct_ constants naming each
 * column's .NET type and cl_ properties that store values unchanged.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SeldaRix
{
	public class tbl_DutyInvoiceDetails
	{
		public const string TableName = "DutyInvoiceDetails";
		public const string ct_InvNo = "System.String";
		public const string ct_ItCode = "System.String";
		public const string ct_ItemDescription = "System.String";
		public const string ct_ItRemarks = "System.String";
		/// <summary>
		/// ItAmt is the only Decimal column and SLNO the only Int32 one. Both are kept as text, so
		/// "15.75" stays a string until a caller parses it to 15.75m.
		/// </summary>
		public const string ct_ItAmt = "System.Decimal";
		public const string ct_Accode = "System.String";
		public const string ct_SLNO = "System.Int32";
		//fields
		private string fieldcl_InvNo;
		private string fieldcl_ItCode;
		private string fieldcl_ItemDescription;
		private string fieldcl_ItRemarks;
		private string fieldcl_ItAmt;
		private string fieldcl_Accode;
		private string fieldcl_SLNO;
		//properties
		public string cl_InvNo
		{
			get { return fieldcl_InvNo; }
			set { fieldcl_InvNo = value; }
		}

		public string cl_ItCode
		{
			get { return fieldcl_ItCode; }
			set { fieldcl_ItCode = value; }
		}

		public string cl_ItemDescription
		{
			get { return fieldcl_ItemDescription; }
			set { fieldcl_ItemDescription = value; }
		}

		public string cl_ItRemarks
		{
			get { return fieldcl_ItRemarks; }
			set { fieldcl_ItRemarks = value; }
		}

		public string cl_ItAmt
		{
			get { return fieldcl_ItAmt; }
			set { fieldcl_ItAmt = value; }
		}

		public string cl_Accode
		{
			get { return fieldcl_Accode; }
			set { fieldcl_Accode = value; }
		}
		/// <summary>
		/// SLNO is in capitals here, unlike SlNo or slno in the other classes, so any lookup by
		/// member name must match this exact case.
		/// </summary>
		public string cl_SLNO
		{
			get { return fieldcl_SLNO; }
			set { fieldcl_SLNO = value; }
		}
	}

}
