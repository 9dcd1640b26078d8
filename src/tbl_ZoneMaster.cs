#region NameSpaces
using System;
using System.Web;
using System.Data.SqlClient;
using Microsoft.VisualBasic;
#endregion

namespace SeldaRix
{
	#region ClassZoneMaster
	/// <summary>
	/// Summary Description for BLL Table ZoneMaster
	/// </summary>
	public class tbl_ZoneMaster
	{
		#region "Constants"
		/// <summary>
		/// cnst Table Name
		/// </summary>
		public const string TableName="ZoneMaster";
		/// <summary>
		/// cnst Field CustCode
		/// </summary>
		public const string ct_CustCode="System.String";
		/// <summary>
		/// cnst Field CountryCode
		/// </summary>
		public const string ct_CountryCode="System.String";
		/// <summary>
		/// cnst Field ZoneCode
		/// </summary>
		public const string ct_ZoneCode="System.String";
		/// <summary>
		/// cnst Field ProdCode
		/// </summary>
		public const string ct_ProdCode="System.String";
		/// <summary>
		/// cnst Field CountryName
		/// </summary>
		public const string ct_CountryName="System.String";
		#endregion
		#region "Local Variables"
		/// <summary>
		/// property variable for field CustCode
		/// </summary>
		private string _custCode;
		/// <summary>
		/// property variable for field CountryCode
		/// </summary>
		private string _countryCode;
		/// <summary>
		/// property variable for field ZoneCode
		/// </summary>
		private string _zoneCode;
		/// <summary>
		/// property variable for field ProdCode
		/// </summary>
		private string _prodCode;
		/// <summary>
		/// property variable for field CountryName
		/// </summary>
		private string _countryName;
		#endregion
		#region "Public Properies"
		/// <summary>
		/// Property CustCode
		/// </summary>
		public string cl_CustCode
		{
			// Each setter in this class stores the value unchanged. All five fields are declared
			// as System.String, so no type conversion is expected.
			get
			{
				return this._custCode;
			}
			set
			{
				this._custCode=value;
			}
		}
		/// <summary>
		/// Property CountryCode
		/// </summary>
		public string cl_CountryCode
		{
			get
			{
				return this._countryCode;
			}
			// CountryCode and CountryName are set independently. This class does not check that
			// the name matches the code.
			set
			{
				this._countryCode=value;
			}
		}
		/// <summary>
		/// Property ZoneCode
		/// </summary>
		public string cl_ZoneCode
		{
			get
			{
				return this._zoneCode;
			}
			set
			{
				// ZoneCode is stored as text and is not tied to CustCode or ProdCode here. Any
				// rule linking a customer, product and zone lies outside this class.
				this._zoneCode=value;
			}
		}
		/// <summary>
		/// Property ProdCode
		/// </summary>
		public string cl_ProdCode
		{
			get
			{
				return this._prodCode;
			}
			set
			{
				this._prodCode=value;
			}
		}
		/// <summary>
		/// Property CountryName
		/// </summary>
		public string cl_CountryName
		{
			get
			{
				return this._countryName;
			}
			set
			{
				this._countryName=value;
			}
		}
		#endregion
	}
	#endregion
}
