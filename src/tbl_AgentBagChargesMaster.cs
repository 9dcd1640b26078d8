/*
 * Describes one row of the AgentBagChargesMaster table. TableName and the ct_ constants give the
 * table name and each column's declared .NET type as a string. Every column value is kept as text
 * in a private field and passed through unchanged by a matching cl_ property, with no parsing or
 * validation.
 */
using System;
using System.Data.SqlClient;



namespace SeldaRix
{
	/// <summary>
	/// This object represents the properties and methods of a AgentBagChargesMaster.
	/// </summary>
	public class tbl_AgentBagChargesMaster
	{
		public const string TableName="AgentBagChargesMaster";
		public const string ct_Doctype="System.String";
		public const string ct_Accode="System.String";
		public const string ct_Descr="System.String";
		public const string ct_Typ="System.String";
		public const string ct_slno="System.Int32";
		public const string ct_GrpName="System.String";
		/// <summary>
		/// ct_dvalue and ct_AValue name System.Decimal, but their backing fields are strings. A
		/// value set as "10.50" keeps that exact text, trailing zero included, and no rounding
		/// happens in this class.
		/// </summary>
		public const string ct_dvalue="System.Decimal";
		public const string ct_AValue="System.Decimal";
		public const string ct_CurCode="System.String";
		//Local storage variables
		private string _Doctype;
		private string _Accode;
		private string _Descr;
		private string _Typ;
		/// <summary>
		/// Every field starts as null until its property is set. An unset cl_slno therefore returns
		/// null, not 0, even though ct_slno names System.Int32.
		/// </summary>
		private string _slno;
		private string _GrpName;
		private string _dvalue;
		private string _AValue;
		private string _CurCode;
		//Public variables
		public string cl_Doctype
		{
		    get { return _Doctype; }
            set { _Doctype = value; }
		}
		public string cl_Accode
		{
		    get { return _Accode; }
            set { _Accode = value; }
		}
		public string cl_Descr
		{
		    get { return _Descr; }
            set { _Descr = value; }
		}
		public string cl_Typ
		{
		    get { return _Typ; }
            set { _Typ = value; }
		}
		public string cl_slno
		{
		    get { return _slno; }
            set { _slno = value; }
		}
		public string cl_GrpName
		{
		    get { return _GrpName; }
            set { _GrpName = value; }
		}
		public string cl_dvalue
		{
		    get { return _dvalue; }
            set { _dvalue = value; }
		}
		public string cl_AValue
		{
		    get { return _AValue; }
            set { _AValue = value; }
		}
		public string cl_CurCode
		{
		    get { return _CurCode; }
            set { _CurCode = value; }
		}
	}
}
