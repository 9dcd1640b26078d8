#region NameSpaces
using System;
using System.Web;
using System.Data.SqlClient;
using Microsoft.VisualBasic;
#endregion

namespace SeldaRix
{
	#region ClassUserWork
	/// <summary>
	/// Summary Description for BLL Table UserWork
	/// </summary>
	public class tbl_UserWork
	{
		#region "Constants"
		/// <summary>
		/// cnst Table Name
		/// </summary>
		public const string TableName="UserWork";
		/// <summary>
		/// cnst Field UserID
		/// </summary>
		public const string ct_userid="System.String";
		/// <summary>
		/// cnst Field Trcd
		/// </summary>
		public const string ct_trcd="System.String";
		/// <summary>
		/// cnst Field Type
		/// </summary>
		public const string ct_type="System.String";
		/// <summary>
		/// cnst Field Trno
		/// </summary>
		public const string ct_trno="System.String";
		/// <summary>
		/// cnst Field Date
		/// </summary>
		public const string ct_date="System.DateTime";
		/// <summary>
		/// cnst Field Time
		/// </summary>
		public const string ct_time="System.String";
		/// <summary>
		/// cnst Field OpTag
		/// </summary>
		public const string ct_optag="System.String";
		/// <summary>
		/// cnst Field Tag
		/// </summary>
		public const string ct_tag="System.String";
		/// <summary>
		/// cnst Field Description
		/// </summary>
		public const string ct_Description="System.String";
		/// <summary>
		/// cnst Field CoCode
		/// </summary>
		public const string ct_CoCode="System.String";
		#endregion
		#region "Local Variables"
		/// <summary>
		/// property variable for field UserID
		/// </summary>
		private string _userid;
		/// <summary>
		/// property variable for field Trcd
		/// </summary>
		private string _trcd;
		/// <summary>
		/// property variable for field Type
		/// </summary>
		private string _type;
		/// <summary>
		/// property variable for field Trno
		/// </summary>
		private string _trno;
		/// <summary>
		/// property variable for field Date
		/// </summary>
		private string _date;
		/// <summary>
		/// property variable for field Time
		/// </summary>
		private string _time;
		/// <summary>
		/// property variable for field OpTag
		/// </summary>
		private string _optag;
		/// <summary>
		/// property variable for field Tag
		/// </summary>
		private string _tag;
		/// <summary>
		/// property variable for field Description
		/// </summary>
		private string _description;
		/// <summary>
		/// property variable for field CoCode
		/// </summary>
		private string _coCode;
		#endregion
		#region "Public Properies"
		/// <summary>
		/// Property UserID
		/// </summary>
		public string cl_userid
		{
			get
			{
				// Each getter returns exactly what the setter last stored. It returns null until a
				// value is assigned, since nothing here sets a default.
				return this._userid;
			}
			// Every setter in this class stores the value unchanged. It does no trimming,
			// validation or conversion, so null, empty and malformed text are all kept as given.
			set
			{
				this._userid=value;
			}
		}
		/// <summary>
		/// Property Trcd
		/// </summary>
		public string cl_trcd
		{
			get
			{
				return this._trcd;
			}
			set
			{
				this._trcd=value;
			}
		}
		/// <summary>
		/// Property Type
		/// </summary>
		public string cl_type
		{
			get
			{
				return this._type;
			}
			set
			{
				this._type=value;
			}
		}
		/// <summary>
		/// Property Trno
		/// </summary>
		public string cl_trno
		{
			get
			{
				return this._trno;
			}
			set
			{
				this._trno=value;
			}
		}
		/// <summary>
		/// Property Date
		/// </summary>
		public string cl_date
		{
			// Date is held as text even though ct_date records System.DateTime. Any parsing
			// happens outside this class, and the text keeps whatever format the caller supplied.
			get
			{
				return this._date;
			}
			// The value is not checked here, so text that would not convert to a DateTime is
			// accepted and only fails when something later converts it.
			set
			{
				this._date=value;
			}
		}
		/// <summary>
		/// Property Time
		/// </summary>
		public string cl_time
		{
			// Time is kept as its own text field, separate from Date. This class never combines
			// the two into one point in time.
			get
			{
				return this._time;
			}
			set
			{
				this._time=value;
			}
		}
		/// <summary>
		/// Property OpTag
		/// </summary>
		public string cl_optag
		{
			get
			{
				return this._optag;
			}
			set
			{
				this._optag=value;
			}
		}
		/// <summary>
		/// Property Tag
		/// </summary>
		public string cl_tag
		{
			get
			{
				return this._tag;
			}
			set
			{
				this._tag=value;
			}
		}
		/// <summary>
		/// Property Description
		/// </summary>
		public string cl_Description
		{
			get
			{
				return this._description;
			}
			// This class sets no length limit on Description, so any limit is enforced only
			// outside it.
			set
			{
				this._description=value;
			}
		}
		/// <summary>
		/// Property CoCode
		/// </summary>
		public string cl_CoCode
		{
			get
			{
				return this._coCode;
			}
			set
			{
				// CoCode is stored the same way as the other fields, as text with no check on its
				// content.
				this._coCode=value;
			}
		}
		#endregion
	}
	#endregion
}
