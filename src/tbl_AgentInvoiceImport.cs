/*
 * Holds one row of the AgentInvoiceImport table as plain text, pairing each column's declared .NET
 * type name with a string property that carries its value. The ct_ constants and the cl_
 * properties are separate: the constants only describe column types, while every property,
 * whatever its column type, stores and returns a string without parsing, checking or converting
 * it. Code that fills or reads an instance has to convert numbers and dates to and from text
 * itself. A few public fields at the end hold values that have no column in the table.
 */
namespace SeldaRix
{

	/// <summary>
	/// Has no constructor, so every property starts as null until it is assigned, and nothing stops
	/// a caller from reading a column that was never set.
	/// </summary>
	public class tbl_AgentInvoiceImport
	{
		/// <summary>
		/// Table name that this row shape is tied to; it is a compile-time constant, so code built
		/// against it keeps the value it was compiled with until rebuilt.
		/// </summary>
		public const string TableName = "AgentInvoiceImport";
		/// <summary>
		/// Each ct_ constant gives its column's type as a full .NET type name string, in the form
		/// Type.GetType accepts; none of them change what the matching cl_ property stores, which
		/// is always a string.
		/// </summary>
		public const string ct_Batchno = "System.String";
		/// <summary>
		/// Dated is typed as DateTime here, while InvoiceDate below is typed as String, so the two
		/// dates need different handling wherever column types drive conversion.
		/// </summary>
		public const string ct_Dated = "System.DateTime";
		public const string ct_Agent = "System.String";
		public const string ct_InvoiceNumber = "System.String";
		/// <summary>
		/// InvoiceDate is declared as a string column, so its value has no date format imposed by
		/// this class.
		/// </summary>
		public const string ct_InvoiceDate = "System.String";
		public const string ct_AgentAWB = "System.String";
		public const string ct_AWBNo = "System.String";
		/// <summary>
		/// Weight and charge columns from here on are declared Decimal; their cl_ properties still
		/// take text such as "12.50", and an empty or non-numeric string is stored as it is.
		/// </summary>
		public const string ct_AgentActWeight = "System.Decimal";
		public const string ct_AVWeight = "System.Decimal";
		public const string ct_BilledWeight = "System.Decimal";
		public const string ct_FreightAmount = "System.Decimal";
		public const string ct_CustomsRecoChg = "System.Decimal";
		public const string ct_HandlingChg = "System.Decimal";
		public const string ct_SignatureChg = "System.Decimal";
		public const string ct_BadAddressChg = "System.Decimal";
		public const string ct_CustomDuty = "System.Decimal";
		public const string ct_CustomsChg = "System.Decimal";
		public const string ct_BrokerageChg = "System.Decimal";
		public const string ct_LegalizationChg = "System.Decimal";
		public const string ct_DeliveryChg = "System.Decimal";
		public const string ct_ReturnLabelChg = "System.Decimal";
		public const string ct_PickupChg = "System.Decimal";
		public const string ct_FreeDomicile = "System.Decimal";
		public const string ct_FuelSurcharge = "System.Decimal";
		public const string ct_OvermaxChg = "System.Decimal";
		public const string ct_OtherChg = "System.Decimal";
		public const string ct_Insurance = "System.Decimal";
		public const string ct_Levy = "System.Decimal";
		public const string ct_BillOfEntry = "System.Decimal";
		public const string ct_ActWght = "System.Decimal";
		public const string ct_Vweight = "System.Decimal";
		public const string ct_GrossAmount = "System.Decimal";
		public const string ct_FSCGPA = "System.Decimal";
		public const string ct_ESSGPA = "System.Decimal";
		/// <summary>
		/// AddCharges1, AddCharges2 and ExtraChargeAmount are Decimal amounts, while
		/// AdditionalCharges1, AdditionalCharges2 and ExtraCharge below are String columns; the two
		/// sets are distinct columns and are not linked by anything in this class.
		/// </summary>
		public const string ct_AddCharges1 = "System.Decimal";
		public const string ct_AddCharges2 = "System.Decimal";
		public const string ct_ExtraChargeAmount = "System.Decimal";
		public const string ct_AdditionalCharges1 = "System.String";
		public const string ct_AdditionalCharges2 = "System.String";
		public const string ct_ExtraCharge = "System.String";
		/// <summary>
		/// CrUser and CrDt record a user and a date per row; as with every column, this class fills
		/// neither of them in.
		/// </summary>
		public const string ct_CrUser = "System.String";
		public const string ct_NetAmount = "System.Decimal";
		public const string ct_OtherAmtOrDuty = "System.Decimal";
		public const string ct_CrDt = "System.DateTime";
		public const string ct_SysCost = "System.Decimal";
		public const string ct_AWght = "System.Decimal";
		public const string ct_ServiceCode = "System.String";
		public const string ct_Pieces = "System.Decimal";
		public const string ct_OtherCharges = "System.Decimal";
		/// <summary>
		/// Approved is declared Int32, but cl_Approved holds text, so a value like "1" must be
		/// parsed by the caller before use as a number.
		/// </summary>
		public const string ct_Approved = "System.Int32";
		public const string ct_AUser = "System.String";
		public const string ct_ANotes = "System.String";
		/// <summary>
		/// Slno is declared Int32; its property also holds text.
		/// </summary>
		public const string ct_Slno = "System.Int32";
		/// <summary>
		/// Adate is a DateTime column paired with the AUser and ANotes strings above.
		/// </summary>
		public const string ct_Adate = "System.DateTime";
		public const string ct_OWCharges = "System.Decimal";
		public const string ct_ESSCharges = "System.Decimal";
		public const string ct_ERSCharges = "System.Decimal";
		/// <summary>
		/// AdditionalCharges3 is a String column; there is no Decimal AddCharges3 column alongside
		/// it.
		/// </summary>
		public const string ct_AdditionalCharges3 = "System.String";
		public const string ct_ASysCost = "System.Decimal";
		/// <summary>
		/// PkgID and PkgAWB are string columns held next to AgentAWB and AWBNo; the class keeps all
		/// four independent.
		/// </summary>
		public const string ct_PkgID = "System.String";
		public const string ct_PkgAWB = "System.String";
		/// <summary>
		/// status and remarks keep lower-case names in both the constant and the property, unlike
		/// the other columns.
		/// </summary>
		public const string ct_status = "System.String";
		public const string ct_remarks = "System.String";

		/// <summary>
		/// Each column has a private string backing field and a cl_ property whose getter returns
		/// it and whose setter overwrites it with no side effect, so properties can be set in any
		/// order.
		/// </summary>
		private string _batchno;
		public string cl_Batchno
		{
			get
			{
				return _batchno;
			}
			set
			{
				_batchno = value;
			}
		}
		/// <summary>
		/// Holds the DateTime column as text; whatever format the caller writes is returned
		/// unchanged, for example "2024-01-31" stays as that exact string.
		/// </summary>
		private string _dated;
		public string cl_Dated
		{
			get
			{
				return _dated;
			}
			set
			{
				_dated = value;
			}
		}
		private string _agent;
		public string cl_Agent
		{
			get
			{
				return _agent;
			}
			set
			{
				_agent = value;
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
		private string _agentAWB;
		public string cl_AgentAWB
		{
			get
			{
				return _agentAWB;
			}
			set
			{
				_agentAWB = value;
			}
		}
		private string _awbNo;
		public string cl_AWBNo
		{
			get
			{
				return _awbNo;
			}
			set
			{
				_awbNo = value;
			}
		}
		/// <summary>
		/// AgentActWeight and AVWeight sit beside BilledWeight; this class does no arithmetic
		/// between weights, so any relationship between them is kept by callers.
		/// </summary>
		private string _agentActWeight;
		public string cl_AgentActWeight
		{
			get
			{
				return _agentActWeight;
			}
			set
			{
				_agentActWeight = value;
			}
		}
		private string _avWeight;
		public string cl_AVWeight
		{
			get
			{
				return _avWeight;
			}
			set
			{
				_avWeight = value;
			}
		}
		private string _billedWeight;
		public string cl_BilledWeight
		{
			get
			{
				return _billedWeight;
			}
			set
			{
				_billedWeight = value;
			}
		}
		private string _freightAmount;
		public string cl_FreightAmount
		{
			get
			{
				return _freightAmount;
			}
			set
			{
				_freightAmount = value;
			}
		}
		private string _customsRecoChg;
		public string cl_CustomsRecoChg
		{
			get
			{
				return _customsRecoChg;
			}
			set
			{
				_customsRecoChg = value;
			}
		}
		private string _handlingChg;
		public string cl_HandlingChg
		{
			get
			{
				return _handlingChg;
			}
			set
			{
				_handlingChg = value;
			}
		}
		private string _signatureChg;
		public string cl_SignatureChg
		{
			get
			{
				return _signatureChg;
			}
			set
			{
				_signatureChg = value;
			}
		}
		private string _badAddressChg;
		public string cl_BadAddressChg
		{
			get
			{
				return _badAddressChg;
			}
			set
			{
				_badAddressChg = value;
			}
		}
		private string _customDuty;
		public string cl_CustomDuty
		{
			get
			{
				return _customDuty;
			}
			set
			{
				_customDuty = value;
			}
		}
		private string _customsChg;
		public string cl_CustomsChg
		{
			get
			{
				return _customsChg;
			}
			set
			{
				_customsChg = value;
			}
		}
		private string _brokerageChg;
		public string cl_BrokerageChg
		{
			get
			{
				return _brokerageChg;
			}
			set
			{
				_brokerageChg = value;
			}
		}
		private string _legalizationChg;
		public string cl_LegalizationChg
		{
			get
			{
				return _legalizationChg;
			}
			set
			{
				_legalizationChg = value;
			}
		}
		private string _deliveryChg;
		public string cl_DeliveryChg
		{
			get
			{
				return _deliveryChg;
			}
			set
			{
				_deliveryChg = value;
			}
		}
		private string _returnLabelChg;
		public string cl_ReturnLabelChg
		{
			get
			{
				return _returnLabelChg;
			}
			set
			{
				_returnLabelChg = value;
			}
		}
		private string _pickupChg;
		public string cl_PickupChg
		{
			get
			{
				return _pickupChg;
			}
			set
			{
				_pickupChg = value;
			}
		}
		private string _freeDomicile;
		public string cl_FreeDomicile
		{
			get
			{
				return _freeDomicile;
			}
			set
			{
				_freeDomicile = value;
			}
		}
		private string _fuelSurcharge;
		public string cl_FuelSurcharge
		{
			get
			{
				return _fuelSurcharge;
			}
			set
			{
				_fuelSurcharge = value;
			}
		}
		private string _overmaxChg;
		public string cl_OvermaxChg
		{
			get
			{
				return _overmaxChg;
			}
			set
			{
				_overmaxChg = value;
			}
		}
		private string _otherChg;
		public string cl_OtherChg
		{
			get
			{
				return _otherChg;
			}
			set
			{
				_otherChg = value;
			}
		}
		private string _insurance;
		public string cl_Insurance
		{
			get
			{
				return _insurance;
			}
			set
			{
				_insurance = value;
			}
		}
		private string _levy;
		public string cl_Levy
		{
			get
			{
				return _levy;
			}
			set
			{
				_levy = value;
			}
		}
		private string _billOfEntry;
		public string cl_BillOfEntry
		{
			get
			{
				return _billOfEntry;
			}
			set
			{
				_billOfEntry = value;
			}
		}
		private string _actWght;
		public string cl_ActWght
		{
			get
			{
				return _actWght;
			}
			set
			{
				_actWght = value;
			}
		}
		private string _vweight;
		public string cl_Vweight
		{
			get
			{
				return _vweight;
			}
			set
			{
				_vweight = value;
			}
		}
		/// <summary>
		/// GrossAmount is stored as given and is not recomputed from the individual charge
		/// properties.
		/// </summary>
		private string _grossAmount;
		public string cl_GrossAmount
		{
			get
			{
				return _grossAmount;
			}
			set
			{
				_grossAmount = value;
			}
		}
		private string _fscGPA;
		public string cl_FSCGPA
		{
			get
			{
				return _fscGPA;
			}
			set
			{
				_fscGPA = value;
			}
		}
		private string _essGPA;
		public string cl_ESSGPA
		{
			get
			{
				return _essGPA;
			}
			set
			{
				_essGPA = value;
			}
		}
		private string _addCharges1;
		public string cl_AddCharges1
		{
			get
			{
				return _addCharges1;
			}
			set
			{
				_addCharges1 = value;
			}
		}
		private string _addCharges2;
		public string cl_AddCharges2
		{
			get
			{
				return _addCharges2;
			}
			set
			{
				_addCharges2 = value;
			}
		}
		private string _extraChargeAmount;
		public string cl_ExtraChargeAmount
		{
			get
			{
				return _extraChargeAmount;
			}
			set
			{
				_extraChargeAmount = value;
			}
		}
		private string _additionalCharges1;
		public string cl_AdditionalCharges1
		{
			get
			{
				return _additionalCharges1;
			}
			set
			{
				_additionalCharges1 = value;
			}
		}
		private string _additionalCharges2;
		public string cl_AdditionalCharges2
		{
			get
			{
				return _additionalCharges2;
			}
			set
			{
				_additionalCharges2 = value;
			}
		}
		private string _extraCharge;
		public string cl_ExtraCharge
		{
			get
			{
				return _extraCharge;
			}
			set
			{
				_extraCharge = value;
			}
		}
		private string _crUser;
		public string cl_CrUser
		{
			get
			{
				return _crUser;
			}
			set
			{
				_crUser = value;
			}
		}
		/// <summary>
		/// NetAmount is not derived from GrossAmount or any charge here; if the charges change,
		/// this value stays as last assigned.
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
		private string _otherAmtOrDuty;
		public string cl_OtherAmtOrDuty
		{
			get
			{
				return _otherAmtOrDuty;
			}
			set
			{
				_otherAmtOrDuty = value;
			}
		}
		private string _crDt;
		public string cl_CrDt
		{
			get
			{
				return _crDt;
			}
			set
			{
				_crDt = value;
			}
		}
		private string _sysCost;
		public string cl_SysCost
		{
			get
			{
				return _sysCost;
			}
			set
			{
				_sysCost = value;
			}
		}
		private string _aWght;
		public string cl_AWght
		{
			get
			{
				return _aWght;
			}
			set
			{
				_aWght = value;
			}
		}
		private string _serviceCode;
		public string cl_ServiceCode
		{
			get
			{
				return _serviceCode;
			}
			set
			{
				_serviceCode = value;
			}
		}
		private string _pieces;
		public string cl_Pieces
		{
			get
			{
				return _pieces;
			}
			set
			{
				_pieces = value;
			}
		}
		/// <summary>
		/// Approved is held as a string, so null, "" and "0" are all distinct values to this class.
		/// </summary>
		private string _approved;
		public string cl_Approved
		{
			get
			{
				return _approved;
			}
			set
			{
				_approved = value;
			}
		}
		private string _aUser;
		public string cl_AUser
		{
			get
			{
				return _aUser;
			}
			set
			{
				_aUser = value;
			}
		}
		private string _aNotes;
		public string cl_ANotes
		{
			get
			{
				return _aNotes;
			}
			set
			{
				_aNotes = value;
			}
		}
		/// <summary>
		/// Serial number kept as text, so "10" sorts before "9" in a plain string comparison.
		/// </summary>
		private string _slno;
		public string cl_Slno
		{
			get
			{
				return _slno;
			}
			set
			{
				_slno = value;
			}
		}
		private string _adate;
		public string cl_Adate
		{
			get
			{
				return _adate;
			}
			set
			{
				_adate = value;
			}
		}
		private string _owCharges;
		public string cl_OWCharges
		{
			get
			{
				return _owCharges;
			}
			set
			{
				_owCharges = value;
			}
		}
		private string _essCharges;
		public string cl_ESSCharges
		{
			get
			{
				return _essCharges;
			}
			set
			{
				_essCharges = value;
			}
		}
		private string _ersCharges;
		public string cl_ERSCharges
		{
			get
			{
				return _ersCharges;
			}
			set
			{
				_ersCharges = value;
			}
		}
		private string _additionalCharges3;
		public string cl_AdditionalCharges3
		{
			get
			{
				return _additionalCharges3;
			}
			set
			{
				_additionalCharges3 = value;
			}
		}
		private string _aSysCost;
		public string cl_ASysCost
		{
			get
			{
				return _aSysCost;
			}
			set
			{
				_aSysCost = value;
			}
		}
		private string _pkgID;
		public string cl_PkgID
		{
			get
			{
				return _pkgID;
			}
			set
			{
				_pkgID = value;
			}
		}
		private string _pkgAWB;
		public string cl_PkgAWB
		{
			get
			{
				return _pkgAWB;
			}
			set
			{
				_pkgAWB = value;
			}
		}
		private string _status;
		public string cl_status
		{
			get
			{
				return _status;
			}
			set
			{
				_status = value;
			}
		}
		private string _remarks;
		public string cl_remarks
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
		/// <summary>
		/// cl_OtherCharges is backed by _otherCharges and maps to the OtherCharges column; the
		/// public OtherCharges field declared just after it is a different member, and setting one
		/// does not change the other.
		/// </summary>
		private string _otherCharges;
		public string cl_OtherCharges
		{
			get
			{
				return _otherCharges;
			}
			set
			{
				_otherCharges = value;
			}
		}
		//--------------- For Extra Columns Other Than Database Columns ---------------------//
		public string OtherCharges;
		/// <summary>
		/// Destination and Shipper, along with the OtherCharges field above them, are public fields
		/// with no ct_ constant, so they have no column type in this class and are kept apart from
		/// the cl_ column properties.
		/// </summary>
		public string Destination;
		public string Shipper;
		//--------------- End : For Extra Columns Other Than Database Columns ----------------//
	}
}
