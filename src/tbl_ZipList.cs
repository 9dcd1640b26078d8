#region NameSpaces
using System;
using System.Web;
using System.Data.SqlClient;
using Microsoft.VisualBasic;
#endregion

namespace SeldaRix
{
	#region ClassZipList
	/// <summary>
	/// Summary Description for BLL Table ZipList
	/// </summary>
	public class tbl_ZipList
	{
		#region "Constants"
		/// <summary>
		/// cnst Table Name
		/// </summary>
		public const string TableName="ZipList";
		/// <summary>
		/// cnst Field ID
		/// </summary>
		public const string ct_ID="System.Decimal";
		/// <summary>
		/// cnst Field AgentCode
		/// </summary>
		public const string ct_AgentCode="System.String";
		/// <summary>
		/// cnst Field ZipCode
		/// </summary>
		public const string ct_ZipCode="System.String";
		/// <summary>
		/// cnst Field CN
		/// </summary>
		public const string ct_CN="System.String";
		/// <summary>
		/// cnst Field StreetName
		/// </summary>
		public const string ct_StreetName="System.String";
		/// <summary>
		/// cnst Field CityName
		/// </summary>
		public const string ct_CityName="System.String";
		/// <summary>
		/// cnst Field Province
		/// </summary>
		public const string ct_Province="System.String";
		/// <summary>
		/// cnst Field RemoteLoc
		/// </summary>
		public const string ct_RemoteLoc="System.Int32";
		/// <summary>
		/// cnst Field CRUser
		/// </summary>
		public const string ct_CRUser="System.String";
		/// <summary>
		/// cnst Field CBatchNo
		/// </summary>
		public const string ct_CBatchNo="System.String";
		#endregion
		#region "Local Variables"
		/// <summary>
		/// property variable for field ID
		/// </summary>
		private string _id;
		/// <summary>
		/// property variable for field AgentCode
		/// </summary>
		private string _agentCode;
		/// <summary>
		/// property variable for field ZipCode
		/// </summary>
		private string _zipCode;
		/// <summary>
		/// property variable for field CN
		/// </summary>
		private string _cn;
		/// <summary>
		/// property variable for field StreetName
		/// </summary>
		private string _streetName;
		/// <summary>
		/// property variable for field CityName
		/// </summary>
		private string _cityName;
		/// <summary>
		/// property variable for field Province
		/// </summary>
		private string _province;
		/// <summary>
		/// property variable for field RemoteLoc
		/// </summary>
		private string _remoteLoc;
		/// <summary>
		/// property variable for field CRUser
		/// </summary>
		private string _crUser;
		/// <summary>
		/// property variable for field CBatchNo
		/// </summary>
		private string _cBatchNo;
		#endregion
		#region "Public Properies"
		/// <summary>
		/// Property ID
		/// </summary>
		public string cl_ID
		{
			// ID is declared as System.Decimal but is kept as text. This class does not enforce
			// uniqueness or require a value.
			get
			{
				return this._id;
			}
			// Like every setter in this class, this one stores the value unchanged. Null is
			// accepted and later returned as null.
			set
			{
				this._id=value;
			}
		}
		/// <summary>
		/// Property AgentCode
		/// </summary>
		public string cl_AgentCode
		{
			// AgentCode and ZipCode are stored independently. Nothing here prevents the same pair
			// from appearing in more than one row.
			get
			{
				return this._agentCode;
			}
			set
			{
				this._agentCode=value;
			}
		}
		/// <summary>
		/// Property ZipCode
		/// </summary>
		public string cl_ZipCode
		{
			get
			{
				return this._zipCode;
			}
			// ZipCode is declared as System.String, so leading zeros survive. For example, "01234"
			// stays five characters, whereas converting it to a number would give 1234.
			set
			{
				this._zipCode=value;
			}
		}
		/// <summary>
		/// Property CN
		/// </summary>
		public string cl_CN
		{
			get
			{
				return this._cn;
			}
			set
			{
				this._cn=value;
			}
		}
		/// <summary>
		/// Property StreetName
		/// </summary>
		public string cl_StreetName
		{
			get
			{
				return this._streetName;
			}
			set
			{
				this._streetName=value;
			}
		}
		/// <summary>
		/// Property CityName
		/// </summary>
		public string cl_CityName
		{
			get
			{
				return this._cityName;
			}
			set
			{
				this._cityName=value;
			}
		}
		/// <summary>
		/// Property Province
		/// </summary>
		public string cl_Province
		{
			get
			{
				return this._province;
			}
			set
			{
				this._province=value;
			}
		}
		/// <summary>
		/// Property RemoteLoc
		/// </summary>
		public string cl_RemoteLoc
		{
			get
			{
				return this._remoteLoc;
			}
			// RemoteLoc is declared as System.Int32 but is kept as text. Values are not limited to
			// any set here, and non-numeric text is accepted until something converts it.
			set
			{
				this._remoteLoc=value;
			}
		}
		/// <summary>
		/// Property CRUser
		/// </summary>
		public string cl_CRUser
		{
			get
			{
				return this._crUser;
			}
			set
			{
				this._crUser=value;
			}
		}
		/// <summary>
		/// Property CBatchNo
		/// </summary>
		public string cl_CBatchNo
		{
			get
			{
				return this._cBatchNo;
			}
			set
			{
				// CBatchNo is stored as given, and this class does not check it against the batch
				// numbers of other rows.
				this._cBatchNo=value;
			}
		}
		#endregion
	}
	#endregion
}
