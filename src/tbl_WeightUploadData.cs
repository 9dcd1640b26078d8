#region NameSpaces
using System;
using System.Web;
using System.Data.SqlClient;
using Microsoft.VisualBasic;
#endregion

namespace SeldaRix
{
	#region ClassWeightUploadData
	/// <summary>
	/// Summary Description for BLL Table WeightUploadData
	/// </summary>
	public class tbl_WeightUploadData
	{
		#region "Constants"
		/// <summary>
		/// cnst Table Name
		/// </summary>
		public const string TableName="WeightUploadData";
		/// <summary>
		/// cnst Field SMREF
		/// </summary>
		public const string ct_SMREF="System.String";
		/// <summary>
		/// cnst Field PCS
		/// </summary>
		public const string ct_PCS="System.Int32";
		/// <summary>
		/// cnst Field ACWEIGHT
		/// </summary>
		public const string ct_ACWEIGHT="System.Decimal";
		/// <summary>
		/// cnst Field AW
		/// </summary>
		public const string ct_AW="System.Decimal";
		/// <summary>
		/// cnst Field Length
		/// </summary>
		public const string ct_Length="System.Decimal";
		/// <summary>
		/// cnst Field Width
		/// </summary>
		public const string ct_Width="System.Decimal";
		/// <summary>
		/// cnst Field Height
		/// </summary>
		public const string ct_Height="System.Decimal";
		/// <summary>
		/// cnst Field PKGID
		/// </summary>
		public const string ct_PKGID="System.String";
		/// <summary>
		/// cnst Field BatchNo
		/// </summary>
		public const string ct_BatchNo="System.String";
		/// <summary>
		/// cnst Field UserID
		/// </summary>
		public const string ct_UserID="System.String";
		#endregion
		#region "Local Variables"
		/// <summary>
		/// property variable for field SMREF
		/// </summary>
		private string _smref;
		/// <summary>
		/// property variable for field PCS
		/// </summary>
		private string _pcs;
		/// <summary>
		/// property variable for field ACWEIGHT
		/// </summary>
		private string _acWeight;
		/// <summary>
		/// property variable for field AW
		/// </summary>
		private string _aw;
		/// <summary>
		/// property variable for field Length
		/// </summary>
		private string _length;
		/// <summary>
		/// property variable for field Width
		/// </summary>
		private string _width;
		/// <summary>
		/// property variable for field Height
		/// </summary>
		private string _height;
		/// <summary>
		/// property variable for field BatchNo
		/// </summary>
		private string _batchNo;
		/// <summary>
		/// property variable for field PKGID
		/// </summary>
		private string _pkgId;
		/// <summary>
		/// property variable for field UserID
		/// </summary>
		private string _userId;
		#endregion
		#region "Public Properies"
		/// <summary>
		/// Property SMREF
		/// </summary>
		public string cl_SMREF
		{
			// Every property here stores and returns its text unchanged. The ct_ constants record
			// the intended type, but nothing in this class enforces it.
			get
			{
				return this._smref;
			}
			set
			{
				this._smref=value;
			}
		}
		/// <summary>
		/// Property PCS
		/// </summary>
		public string cl_PCS
		{
			get
			{
				return this._pcs;
			}
			// PCS is declared as System.Int32 but is kept as text. "3", "03" and " 3" are all
			// stored as different strings. Text outside the Int32 range, or not numeric at all, is
			// accepted here and only fails when it is converted.
			set
			{
				this._pcs=value;
			}
		}
		/// <summary>
		/// Property ACWEIGHT
		/// </summary>
		public string cl_ACWEIGHT
		{
			get
			{
				return this._acWeight;
			}
			// ACWEIGHT is declared as System.Decimal but is kept as text. The decimal separator
			// and the number of digits are stored exactly as supplied, so "1.5" and "1.50" stay
			// distinct strings.
			set
			{
				this._acWeight=value;
			}
		}
		/// <summary>
		/// Property AW
		/// </summary>
		public string cl_AW
		{
			get
			{
				return this._aw;
			}
			// AW is a separate field from ACWEIGHT, and this class neither derives nor compares
			// the two values.
			set
			{
				this._aw=value;
			}
		}
		/// <summary>
		/// Property Length
		/// </summary>
		public string cl_Length
		{
			// Length, Width and Height are each stored on their own as text. No volume or other
			// derived figure is computed in this class.
			get
			{
				return this._length;
			}
			set
			{
				this._length=value;
			}
		}
		/// <summary>
		/// Property Width
		/// </summary>
		public string cl_Width
		{
			get
			{
				return this._width;
			}
			set
			{
				this._width=value;
			}
		}
		/// <summary>
		/// Property Height
		/// </summary>
		public string cl_Height
		{
			get
			{
				return this._height;
			}
			set
			{
				this._height=value;
			}
		}
		/// <summary>
		/// Property BatchNo
		/// </summary>
		public string cl_BatchNo
		{
			get
			{
				return this._batchNo;
			}
			// The BatchNo and PKGID backing fields are declared in the opposite order to their
			// constants. Declaration order has no effect on behaviour.
			set
			{
				this._batchNo=value;
			}
		}
		/// <summary>
		/// Property PKGID
		/// </summary>
		public string cl_PKGID
		{
			get
			{
				return this._pkgId;
			}
			set
			{
				this._pkgId=value;
			}
		}
		/// <summary>
		/// Property UserID
		/// </summary>
		public string cl_UserID
		{
			get
			{
				return this._userId;
			}
			set
			{
				this._userId=value;
			}
		}
		#endregion
	}
	#endregion
}
