/*
 * Holds one row of the AgentInvoiceDetails table as plain text. TableName and the ct_ constants
 * give the table name and, for each column, the full .NET type name it is declared with, mostly
 * System.Decimal for weights and amounts. Every column value is kept in a private string field
 * behind a get/set property that neither parses, validates nor links values. Weights, individual
 * charges and totals such as GrossAmount and NetAmount are therefore independent, and a caller
 * must keep them consistent itself. Unset properties return null.
 */
using System;
using System.Data.SqlClient;

namespace SeldaRix
{
	/// <summary>
	/// This object represents the properties and methods of a AgentInvoiceDetails.
	/// </summary>
	public class tbl_AgentInvoiceDetails
	{
		public const string TableName="AgentInvoiceDetails";
		public const string ct_BillNo="System.String";
		/// <summary>
		/// ct_BillDate, ct_Dated and ct_CrDt name System.DateTime while their fields are strings.
		/// The date text is returned exactly as assigned, so its format depends only on the caller
		/// that set it.
		/// </summary>
		public const string ct_BillDate="System.DateTime";
		public const string ct_RunNo="System.String";
		public const string ct_Dated="System.DateTime";
		public const string ct_InvoiceNumber="System.String";
		/// <summary>
		/// ct_InvoiceDate names System.String. Unlike ct_BillDate and ct_Dated, this date-like
		/// column is declared as text both in the type map and in its field.
		/// </summary>
		public const string ct_InvoiceDate="System.String";
		public const string ct_AgentAWB="System.String";
		public const string ct_AWBNo="System.String";
		/// <summary>
		/// These three weight columns are declared as System.Decimal, and ct_ActWght and ct_Vweight
		/// declare two more. No member compares them or derives one from another, so
		/// cl_BilledWeight keeps whatever text the caller assigns.
		/// </summary>
		public const string ct_AgentActWeight="System.Decimal";
		public const string ct_AVWeight="System.Decimal";
		public const string ct_BilledWeight="System.Decimal";
		/// <summary>
		/// FreightAmount through BillOfEntry are separate decimal amount columns, and the class
		/// holds no total of them. Adding a new column means adding a ct_ constant, a field and a
		/// property, with nothing else here to update.
		/// </summary>
		public const string ct_FreightAmount="System.Decimal";
		public const string ct_CustomsRecoChg="System.Decimal";
		public const string ct_HandlingChg="System.Decimal";
		public const string ct_SignatureChg="System.Decimal";
		public const string ct_BadAddressChg="System.Decimal";
		public const string ct_CustomDuty="System.Decimal";
		public const string ct_CustomsChg="System.Decimal";
		public const string ct_BrokerageChg="System.Decimal";
		public const string ct_LegalizationChg="System.Decimal";
		public const string ct_DeliveryChg="System.Decimal";
		public const string ct_ReturnLabelChg="System.Decimal";
		public const string ct_PickupChg="System.Decimal";
		public const string ct_FreeDomicile="System.Decimal";
		public const string ct_FuelSurcharge="System.Decimal";
		public const string ct_OvermaxChg="System.Decimal";
		public const string ct_OtherChg="System.Decimal";
		public const string ct_Insurance="System.Decimal";
		public const string ct_Levy="System.Decimal";
		public const string ct_BillOfEntry="System.Decimal";
		public const string ct_ActWght="System.Decimal";
		public const string ct_Vweight="System.Decimal";
		/// <summary>
		/// GrossAmount is declared beside the charges but is stored, not summed. For example,
		/// setting cl_FreightAmount to "100" and cl_FuelSurcharge to "5" leaves cl_GrossAmount
		/// unchanged until it is set separately.
		/// </summary>
		public const string ct_GrossAmount="System.Decimal";
		public const string ct_FSCGPA="System.Decimal";
		public const string ct_ESSGPA="System.Decimal";
		public const string ct_AddCharges1="System.Decimal";
		public const string ct_AddCharges2="System.Decimal";
		public const string ct_ExtraChargeAmount="System.Decimal";
		public const string ct_CrUser="System.String";
		public const string ct_NetAmount="System.Decimal";
		public const string ct_OtherAmtOrDuty="System.Decimal";
		public const string ct_CrDt="System.DateTime";
		/// <summary>
		/// ct_SLNO names System.Int32, the only integer column in this table. Its field is still a
		/// string, so a caller must parse the value before doing arithmetic with it.
		/// </summary>
		public const string ct_SLNO="System.Int32";
		/// <summary>
		/// NetAmountBC and Exrte are both declared as System.Decimal and stored as unrelated
		/// strings. Nothing here multiplies or divides one by the other, so changing cl_Exrte does
		/// not alter cl_NetAmountBC.
		/// </summary>
		public const string ct_NetAmountBC="System.Decimal";
		public const string ct_Exrte="System.Decimal";
		public const string ct_WghtRatio="System.Decimal";
		public const string ct_OWCharges="System.Decimal";
		public const string ct_ESSCharges="System.Decimal";
		public const string ct_ERSCharges="System.Decimal";
		public const string ct_NCCharges="System.Decimal";
		//Local storage variables
		private string _BillNo;
		/// <summary>
		/// Each backing field mirrors one ct_ constant by name and starts as null. A caller reading
		/// a property before setting it gets null rather than an empty string or zero.
		/// </summary>
		private string _BillDate;
		private string _RunNo;
		private string _Dated;
		private string _InvoiceNumber;
		private string _InvoiceDate;
		private string _AgentAWB;
		private string _AWBNo;
		private string _AgentActWeight;
		private string _AVWeight;
		private string _BilledWeight;
		private string _FreightAmount;
		private string _CustomsRecoChg;
		private string _HandlingChg;
		private string _SignatureChg;
		private string _BadAddressChg;
		private string _CustomDuty;
		private string _CustomsChg;
		private string _BrokerageChg;
		private string _LegalizationChg;
		private string _DeliveryChg;
		private string _ReturnLabelChg;
		private string _PickupChg;
		private string _FreeDomicile;
		private string _FuelSurcharge;
		private string _OvermaxChg;
		private string _OtherChg;
		private string _Insurance;
		private string _Levy;
		private string _BillOfEntry;
		private string _ActWght;
		private string _Vweight;
		private string _GrossAmount;
		private string _FSCGPA;
		private string _ESSGPA;
		private string _AddCharges1;
		private string _AddCharges2;
		private string _ExtraChargeAmount;
		/// <summary>
		/// _CrUser and _CrDt sit among the amount fields but are ordinary string slots like the
		/// rest, and the class fills in neither automatically.
		/// </summary>
		private string _CrUser;
		private string _NetAmount;
		private string _OtherAmtOrDuty;
		private string _CrDt;
		private string _SLNO;
		private string _NetAmountBC;
		private string _Exrte;
		private string _WghtRatio;
		private string _OWCharges;
		private string _ESSCharges;
		private string _ERSCharges;
		private string _NCCharges;

		//Public variables
		public string cl_BillNo
		{
		    get { return _BillNo; }
            set { _BillNo = value; }
		}
		/// <summary>
		/// Returns the stored date text unchanged. Assigning a string that is not a valid date
		/// succeeds, since no conversion to the System.DateTime named by ct_BillDate happens in
		/// this class.
		/// </summary>
		public string cl_BillDate
		{
		    get { return _BillDate; }
            set { _BillDate = value; }
		}
		public string cl_RunNo
		{
		    get { return _RunNo; }
            set { _RunNo = value; }
		}
		public string cl_Dated
		{
		    get { return _Dated; }
            set { _Dated = value; }
		}
		public string cl_InvoiceNumber
		{
		    get { return _InvoiceNumber; }
            set { _InvoiceNumber = value; }
		}
		public string cl_InvoiceDate
		{
		    get { return _InvoiceDate; }
            set { _InvoiceDate = value; }
		}
		public string cl_AgentAWB
		{
		    get { return _AgentAWB; }
            set { _AgentAWB = value; }
		}
		public string cl_AWBNo
		{
		    get { return _AWBNo; }
            set { _AWBNo = value; }
		}
		/// <summary>
		/// Weight properties accept any text, including empty strings or values with a comma as
		/// decimal separator, because the setter stores the value without conversion.
		/// </summary>
		public string cl_AgentActWeight
		{
		    get { return _AgentActWeight; }
            set { _AgentActWeight = value; }
		}
		public string cl_AVWeight
		{
		    get { return _AVWeight; }
            set { _AVWeight = value; }
		}
		public string cl_BilledWeight
		{
		    get { return _BilledWeight; }
            set { _BilledWeight = value; }
		}
		public string cl_FreightAmount
		{
		    get { return _FreightAmount; }
            set { _FreightAmount = value; }
		}
		public string cl_CustomsRecoChg
		{
		    get { return _CustomsRecoChg; }
            set { _CustomsRecoChg = value; }
		}
		public string cl_HandlingChg
		{
		    get { return _HandlingChg; }
            set { _HandlingChg = value; }
		}
		public string cl_SignatureChg
		{
		    get { return _SignatureChg; }
            set { _SignatureChg = value; }
		}
		public string cl_BadAddressChg
		{
		    get { return _BadAddressChg; }
            set { _BadAddressChg = value; }
		}
		public string cl_CustomDuty
		{
		    get { return _CustomDuty; }
            set { _CustomDuty = value; }
		}
		public string cl_CustomsChg
		{
		    get { return _CustomsChg; }
            set { _CustomsChg = value; }
		}
		public string cl_BrokerageChg
		{
		    get { return _BrokerageChg; }
            set { _BrokerageChg = value; }
		}
		public string cl_LegalizationChg
		{
		    get { return _LegalizationChg; }
            set { _LegalizationChg = value; }
		}
		public string cl_DeliveryChg
		{
		    get { return _DeliveryChg; }
            set { _DeliveryChg = value; }
		}
		public string cl_ReturnLabelChg
		{
		    get { return _ReturnLabelChg; }
            set { _ReturnLabelChg = value; }
		}
		public string cl_PickupChg
		{
		    get { return _PickupChg; }
            set { _PickupChg = value; }
		}
		public string cl_FreeDomicile
		{
		    get { return _FreeDomicile; }
            set { _FreeDomicile = value; }
		}
		public string cl_FuelSurcharge
		{
		    get { return _FuelSurcharge; }
            set { _FuelSurcharge = value; }
		}
		public string cl_OvermaxChg
		{
		    get { return _OvermaxChg; }
            set { _OvermaxChg = value; }
		}
		public string cl_OtherChg
		{
		    get { return _OtherChg; }
            set { _OtherChg = value; }
		}
		public string cl_Insurance
		{
		    get { return _Insurance; }
            set { _Insurance = value; }
		}
		public string cl_Levy
		{
		    get { return _Levy; }
            set { _Levy = value; }
		}
		public string cl_BillOfEntry
		{
		    get { return _BillOfEntry; }
            set { _BillOfEntry = value; }
		}
		public string cl_ActWght
		{
		    get { return _ActWght; }
            set { _ActWght = value; }
		}
		public string cl_Vweight
		{
		    get { return _Vweight; }
            set { _Vweight = value; }
		}
		public string cl_GrossAmount
		{
		    get { return _GrossAmount; }
            set { _GrossAmount = value; }
		}
		public string cl_FSCGPA
		{
		    get { return _FSCGPA; }
            set { _FSCGPA = value; }
		}
		public string cl_ESSGPA
		{
		    get { return _ESSGPA; }
            set { _ESSGPA = value; }
		}
		public string cl_AddCharges1
		{
		    get { return _AddCharges1; }
            set { _AddCharges1 = value; }
		}
		public string cl_AddCharges2
		{
		    get { return _AddCharges2; }
            set { _AddCharges2 = value; }
		}
		public string cl_ExtraChargeAmount
		{
		    get { return _ExtraChargeAmount; }
            set { _ExtraChargeAmount = value; }
		}
		public string cl_CrUser
		{
		    get { return _CrUser; }
            set { _CrUser = value; }
		}
		/// <summary>
		/// Setting cl_NetAmount does not update cl_NetAmountBC or cl_GrossAmount, because each
		/// property writes only its own field.
		/// </summary>
		public string cl_NetAmount
		{
		    get { return _NetAmount; }
            set { _NetAmount = value; }
		}
		public string cl_OtherAmtOrDuty
		{
		    get { return _OtherAmtOrDuty; }
            set { _OtherAmtOrDuty = value; }
		}
		public string cl_CrDt
		{
		    get { return _CrDt; }
            set { _CrDt = value; }
		}
		public string cl_SLNO
		{
		    get { return _SLNO; }
            set { _SLNO = value; }
		}
		public string cl_NetAmountBC
		{
		    get { return _NetAmountBC; }
            set { _NetAmountBC = value; }
		}
		public string cl_Exrte
		{
		    get { return _Exrte; }
            set { _Exrte = value; }
		}
		public string cl_WghtRatio
		{
		    get { return _WghtRatio; }
            set { _WghtRatio = value; }
		}
		/// <summary>
		/// The last four charge properties work like the others. Each setter overwrites only its
		/// own field, and a later set replaces the earlier text with no record of the old value.
		/// </summary>
		public string cl_OWCharges
		{
		    get { return _OWCharges; }
            set { _OWCharges = value; }
		}
		public string cl_ESSCharges
		{
		    get { return _ESSCharges; }
            set { _ESSCharges = value; }
		}
		public string cl_ERSCharges
		{
		    get { return _ERSCharges; }
            set { _ERSCharges = value; }
		}
		public string cl_NCCharges
		{
		    get { return _NCCharges; }
            set { _NCCharges = value; }
		}
	}
}
