/*
 * Describes one row of the AcYear table. The constants give the table name and, for each column,
 * the full .NET type name it is declared with. Each column value is kept in a private string field
 * behind a get/set property that does no checks.
 */
using System;
using System.Data.SqlClient;


namespace SeldaRix
{
	/// <summary>
	/// This object represents the properties and methods of a AcYear.
	/// </summary>
	public class tbl_AcYear
	{
		public const string TableName="AcYear";
		public const string ct_cocode="System.String";
		public const string ct_yfdate="System.DateTime";
		public const string ct_yldate="System.DateTime";
		public const string ct_yrcode="System.String";
		public const string ct_data_base="System.String";
		/// <summary>
		/// ct_ID names System.Int32, yet _ID is a string. An assignment such as cl_ID = "12" is
		/// stored as the text "12", and nothing here rejects non-numeric text.
		/// </summary>
		public const string ct_ID="System.Int32";
		//Local storage variables
		private string _cocode;
		private string _yfdate;
		private string _yldate;
		private string _yrcode;
		private string _data_base;
		private string _ID;

		//Public variables
		public string cl_cocode
		{
		    get { return _cocode; }
            set { _cocode = value; }
		}
		public string cl_yfdate
		{
		    get { return _yfdate; }
            set { _yfdate = value; }
		}
		public string cl_yldate
		{
		    get { return _yldate; }
            set { _yldate = value; }
		}
		public string cl_yrcode
		{
		    get { return _yrcode; }
            set { _yrcode = value; }
		}
		public string cl_data_base
		{
		    get { return _data_base; }
            set { _data_base = value; }
		}
		public string cl_ID
		{
		    get { return _ID; }
            set { _ID = value; }
		}
	}
}
