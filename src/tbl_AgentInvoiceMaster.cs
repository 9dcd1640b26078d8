/*
 * Holds one row of the AgentInvoiceMaster table as text, with ct_ constants naming each column's
 * .NET type and cl_ string properties carrying the values. As with the import row type, no
 * property converts or validates its value, so amounts, dates, flags and rates are all kept as
 * strings and must be parsed by whatever code reads or writes the table.
 */
namespace SeldaRix
{

	/// <summary>
	/// Has no constructor, so all properties start as null until assigned.
	/// </summary>
	public class tbl_AgentInvoiceMaster
	{
		/// <summary>
		/// Table name constant, fixed at compile time in any code that references it.
		/// </summary>
		public const string TableName = "AgentInvoiceMaster";
		public const string ct_BillNo = "System.String";
		public const string ct_BillDate = "System.DateTime";
		public const string ct_AgentCode = "System.String";
		public const string ct_RunNo = "System.String";
		public const string ct_InvoiceNumber = "System.String";
		/// <summary>
		/// InvoiceDate is a String column, while BillDate above is DateTime, so only BillDate has a
		/// date type declared here.
		/// </summary>
		public const string ct_InvoiceDate = "System.String";
		public const string ct_CurCode = "System.String";
		/// <summary>
		/// Exrte is declared Decimal; the class does not use it to relate AWBAmt, AWBAmtBC,
		/// NetAmount or NetAmountFC to one another.
		/// </summary>
		public const string ct_Exrte = "System.Decimal";
		public const string ct_AWBAmt = "System.Decimal";
		public const string ct_AWBAmtBC = "System.Decimal";
		public const string ct_AddAmt = "System.Decimal";
		public const string ct_DedAmt = "System.Decimal";
		public const string ct_AddNotes = "System.String";
		public const string ct_DedNotes = "System.String";
		/// <summary>
		/// BagChargesTotal is stored as given and is not summed from anything in this class.
		/// </summary>
		public const string ct_BagChargesTotal = "System.Decimal";
		public const string ct_NetAmount = "System.Decimal";
		public const string ct_NetAmountFC = "System.Decimal";
		public const string ct_Remarks = "System.String";
		public const string ct_ExpAccode = "System.String";
		public const string ct_AgAccode = "System.String";
		public const string ct_CcCode = "System.String";
		/// <summary>
		/// BillType and Verified are Int32 columns whose properties hold their numbers as text.
		/// </summary>
		public const string ct_BillType = "System.Int32";
		public const string ct_BatchRef = "System.String";
		public const string ct_Verified = "System.Int32";
		public const string ct_VerifiedBy = "System.String";

		/// <summary>
		/// Each private field backs one cl_ property; the getter returns it and the setter
		/// overwrites it with nothing else happening.
		/// </summary>
		private string _billNo;
		public string cl_BillNo
		{
			get
			{
				return _billNo;
			}
			set
			{
				_billNo = value;
			}
		}
		/// <summary>
		/// BillDate, typed DateTime, is kept as whatever string the caller supplies.
		/// </summary>
		private string _billDate;
		public string cl_BillDate
		{
			get
			{
				return _billDate;
			}
			set
			{
				_billDate = value;
			}
		}
		private string _agentCode;
		public string cl_AgentCode
		{
			get
			{
				return _agentCode;
			}
			set
			{
				_agentCode = value;
			}
		}
		private string _runNo;
		public string cl_RunNo
		{
			get
			{
				return _runNo;
			}
			set
			{
				_runNo = value;
			}
		}
		private string _invoiceNumber;
		public string cl_InvoiceNumber
		{
			get
			{
				return _invoiceNumber;
			}
			set
			{
				_invoiceNumber = value;
			}
		}
		private string _invoiceDate;
		public string cl_InvoiceDate
		{
			get
			{
				return _invoiceDate;
			}
			set
			{
				_invoiceDate = value;
			}
		}
		private string _curCode;
		public string cl_CurCode
		{
			get
			{
				return _curCode;
			}
			set
			{
				_curCode = value;
			}
		}
		private string _exrte;
		public string cl_Exrte
		{
			get
			{
				return _exrte;
			}
			set
			{
				_exrte = value;
			}
		}
		private string _awbAmt;
		public string cl_AWBAmt
		{
			get
			{
				return _awbAmt;
			}
			set
			{
				_awbAmt = value;
			}
		}
		private string _awbAmtBC;
		public string cl_AWBAmtBC
		{
			get
			{
				return _awbAmtBC;
			}
			set
			{
				_awbAmtBC = value;
			}
		}
		private string _addAmt;
		public string cl_AddAmt
		{
			get
			{
				return _addAmt;
			}
			set
			{
				_addAmt = value;
			}
		}
		private string _dedAmt;
		public string cl_DedAmt
		{
			get
			{
				return _dedAmt;
			}
			set
			{
				_dedAmt = value;
			}
		}
		private string _addNotes;
		public string cl_AddNotes
		{
			get
			{
				return _addNotes;
			}
			set
			{
				_addNotes = value;
			}
		}
		private string _dedNotes;
		public string cl_DedNotes
		{
			get
			{
				return _dedNotes;
			}
			set
			{
				_dedNotes = value;
			}
		}
		private string _bagChargesTotal;
		public string cl_BagChargesTotal
		{
			get
			{
				return _bagChargesTotal;
			}
			set
			{
				_bagChargesTotal = value;
			}
		}
		/// <summary>
		/// NetAmount and NetAmountFC are two separate stored values; neither is computed from the
		/// other or from AddAmt and DedAmt.
		/// </summary>
		private string _netAmount;
		public string cl_NetAmount
		{
			get
			{
				return _netAmount;
			}
			set
			{
				_netAmount = value;
			}
		}
		private string _netAmountFC;
		public string cl_NetAmountFC
		{
			get
			{
				return _netAmountFC;
			}
			set
			{
				_netAmountFC = value;
			}
		}
		private string _remarks;
		public string cl_Remarks
		{
			get
			{
				return _remarks;
			}
			set
			{
				_remarks = value;
			}
		}
		private string _expAccode;
		public string cl_ExpAccode
		{
			get
			{
				return _expAccode;
			}
			set
			{
				_expAccode = value;
			}
		}
		private string _agAccode;
		public string cl_AgAccode
		{
			get
			{
				return _agAccode;
			}
			set
			{
				_agAccode = value;
			}
		}
		private string _ccCode;
		public string cl_CcCode
		{
			get
			{
				return _ccCode;
			}
			set
			{
				_ccCode = value;
			}
		}
		private string _billType;
		public string cl_BillType
		{
			get
			{
				return _billType;
			}
			set
			{
				_billType = value;
			}
		}
		private string _batchRef;
		public string cl_BatchRef
		{
			get
			{
				return _batchRef;
			}
			set
			{
				_batchRef = value;
			}
		}
		/// <summary>
		/// Verified holds text, so "0", "" and null are distinct here, and VerifiedBy is not
		/// cleared or set when it changes.
		/// </summary>
		private string _verified;
		public string cl_Verified
		{
			get
			{
				return _verified;
			}
			set
			{
				_verified = value;
			}
		}
		private string _verifiedBy;
		public string cl_VerifiedBy
		{
			get
			{
				return _verifiedBy;
			}
			set
			{
				_verifiedBy = value;
			}
		}
	}
}
