/*
 * Holds one row of the Due table as strings, pairing each column with a ct_ constant that names
 * its .NET type. The columns form two parallel groups: yrcd, trcd, trno, slno and trdt, then the
 * same five with a 1 suffix, and each pair shares a declared type. Amount columns are declared
 * Decimal and date columns DateTime, but the cl_ properties keep all of them as text with no
 * parsing or range checks. Any arithmetic on the amounts therefore needs a caller to convert them
 * first.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SeldaRix
{
	public class tbl_Due
	{
		public const string TableName = "Due";
		public const string ct_yrcd = "System.String";
		public const string ct_trcd = "System.String";
		public const string ct_trno = "System.String";
		/// <summary>
		/// slno and slno1 are declared Decimal, not Int32, so "3" and "3.0" both parse to the
		/// decimal value 3.
		/// </summary>
		public const string ct_slno = "System.Decimal";
		public const string ct_accode = "System.String";
		public const string ct_trdt = "System.DateTime";
		public const string ct_ccode = "System.String";
		/// <summary>
		/// The six amount columns (dramt, fdamt, cramt, fcamt, adjamt and adjamtf) are Decimal.
		/// Nothing here checks them against each other, so adjamt can be set larger than dramt
		/// without complaint.
		/// </summary>
		public const string ct_dramt = "System.Decimal";
		public const string ct_fdamt = "System.Decimal";
		public const string ct_cramt = "System.Decimal";
		public const string ct_fcamt = "System.Decimal";
		public const string ct_adjamt = "System.Decimal";
		public const string ct_adjamtf = "System.Decimal";
		public const string ct_yrcd1 = "System.String";
		public const string ct_trcd1 = "System.String";
		public const string ct_trno1 = "System.String";
		public const string ct_slno1 = "System.Decimal";
		public const string ct_trdt1 = "System.DateTime";
		public const string ct_curcode = "System.String";
		public const string ct_refno = "System.String";
		/// <summary>
		/// With trdt and trdt1, these are the five DateTime columns. Each is held as text, so null
		/// and an empty string are both possible and stay distinct until a caller parses them.
		/// </summary>
		public const string ct_refdt = "System.DateTime";
		public const string ct_duedt = "System.DateTime";
		public const string ct_cleardt = "System.DateTime";
		public const string ct_jbcode = "System.String";
		public const string ct_compcode = "System.String";
		//fields
		private string fieldcl_yrcd;
		private string fieldcl_trcd;
		private string fieldcl_trno;
		private string fieldcl_slno;
		private string fieldcl_accode;
		private string fieldcl_trdt;
		private string fieldcl_ccode;
		private string fieldcl_dramt;
		private string fieldcl_fdamt;
		private string fieldcl_cramt;
		private string fieldcl_fcamt;
		private string fieldcl_adjamt;
		private string fieldcl_adjamtf;
		private string fieldcl_yrcd1;
		private string fieldcl_trcd1;
		private string fieldcl_trno1;
		private string fieldcl_slno1;
		private string fieldcl_trdt1;
		private string fieldcl_curcode;
		private string fieldcl_refno;
		private string fieldcl_refdt;
		private string fieldcl_duedt;
		private string fieldcl_cleardt;
		private string fieldcl_jbcode;
		private string fieldcl_compcode;
		//properties
		public string cl_yrcd
		{
			get { return fieldcl_yrcd; }
			set { fieldcl_yrcd = value; }
		}

		public string cl_trcd
		{
			get { return fieldcl_trcd; }
			set { fieldcl_trcd = value; }
		}

		public string cl_trno
		{
			get { return fieldcl_trno; }
			set { fieldcl_trno = value; }
		}

		public string cl_slno
		{
			get { return fieldcl_slno; }
			set { fieldcl_slno = value; }
		}

		public string cl_accode
		{
			get { return fieldcl_accode; }
			set { fieldcl_accode = value; }
		}

		public string cl_trdt
		{
			get { return fieldcl_trdt; }
			set { fieldcl_trdt = value; }
		}

		public string cl_ccode
		{
			get { return fieldcl_ccode; }
			set { fieldcl_ccode = value; }
		}

		public string cl_dramt
		{
			get { return fieldcl_dramt; }
			set { fieldcl_dramt = value; }
		}

		public string cl_fdamt
		{
			get { return fieldcl_fdamt; }
			set { fieldcl_fdamt = value; }
		}

		public string cl_cramt
		{
			get { return fieldcl_cramt; }
			set { fieldcl_cramt = value; }
		}

		public string cl_fcamt
		{
			get { return fieldcl_fcamt; }
			set { fieldcl_fcamt = value; }
		}

		public string cl_adjamt
		{
			get { return fieldcl_adjamt; }
			set { fieldcl_adjamt = value; }
		}

		public string cl_adjamtf
		{
			get { return fieldcl_adjamtf; }
			set { fieldcl_adjamtf = value; }
		}

		public string cl_yrcd1
		{
			get { return fieldcl_yrcd1; }
			set { fieldcl_yrcd1 = value; }
		}

		public string cl_trcd1
		{
			get { return fieldcl_trcd1; }
			set { fieldcl_trcd1 = value; }
		}

		public string cl_trno1
		{
			get { return fieldcl_trno1; }
			set { fieldcl_trno1 = value; }
		}

		public string cl_slno1
		{
			get { return fieldcl_slno1; }
			set { fieldcl_slno1 = value; }
		}

		public string cl_trdt1
		{
			get { return fieldcl_trdt1; }
			set { fieldcl_trdt1 = value; }
		}

		public string cl_curcode
		{
			get { return fieldcl_curcode; }
			set { fieldcl_curcode = value; }
		}

		public string cl_refno
		{
			get { return fieldcl_refno; }
			set { fieldcl_refno = value; }
		}

		public string cl_refdt
		{
			get { return fieldcl_refdt; }
			set { fieldcl_refdt = value; }
		}

		public string cl_duedt
		{
			get { return fieldcl_duedt; }
			set { fieldcl_duedt = value; }
		}

		public string cl_cleardt
		{
			get { return fieldcl_cleardt; }
			set { fieldcl_cleardt = value; }
		}

		public string cl_jbcode
		{
			get { return fieldcl_jbcode; }
			set { fieldcl_jbcode = value; }
		}

		public string cl_compcode
		{
			get { return fieldcl_compcode; }
			set { fieldcl_compcode = value; }
		}
	}

}
