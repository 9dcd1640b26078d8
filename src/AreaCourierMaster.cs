/*
 * Describes two database tables as plain .NET classes. Each class names its table in TableName and
 * lists its fields as ct_ constants, where each constant's value is the full .NET type name of one
 * field. A cl_ property with the same suffix holds that field's value. Every cl_ property stores
 * and returns a string, whatever type its ct_ constant names, so converting to and from decimal,
 * int or DateTime is left to whoever fills or reads the object. The classes contain no methods and
 * share no state, so nothing here parses, checks or links one value to another.
 */
using System;
using System.Web;

namespace SeldaRix
{
    /// <summary>
    /// Holds one row of the AreaCourierMaster table as text, plus two extra name fields that have
    /// no ct_ constant of their own.
    /// </summary>
    public class tbl_AreaCourierMaster
    {
        /// <summary>
        /// Table name as a string constant; being const, its value is compiled into any assembly
        /// that references it, so changing it requires rebuilding those callers.
        /// </summary>
        public const string TableName = "AreaCourierMaster";
        //following constants represents table fields
        public const string ct_ID = "System.Decimal";
        /// <summary>
        /// The ct_ constants hold type names, not values: ct_Route says the field is a
        /// System.String, and its value lives in cl_Route.
        /// </summary>
        public const string ct_Route = "System.String";
        public const string ct_Courier = "System.String";
        /// <summary>
        /// Although the field's type is named as System.Int32, cl_SMS holds text; for example "1"
        /// converts with int.Parse to 1, while an empty string or null makes int.Parse throw.
        /// </summary>
        public const string ct_SMS = "System.Int32";
        public const string ct_BCourier = "System.String";
        //extra fields
        public string RouteName;
        /// <summary>
        /// RouteName and CourierName are public fields rather than properties and have no ct_
        /// entry, so code that walks ct_ constants or uses Type.GetProperties will not see them.
        /// </summary>
        public string CourierName;
        //following cl_ properties hold the values of the table fields
        String m_ID;
        /// <summary>
        /// Every cl_ property is a plain pass-through to its m_ field: no trimming, validation or
        /// conversion, and the value stays null until something assigns it.
        /// </summary>
        public string cl_ID { get { return m_ID; } set { m_ID = value; } }
        String m_Route;
        /// <summary>
        /// Route and Courier are both typed as strings, so their text is stored exactly as given,
        /// with no length or format limit applied here.
        /// </summary>
        public string cl_Route { get { return m_Route; } set { m_Route = value; } }
        String m_Courier;
        public string cl_Courier { get { return m_Courier; } set { m_Courier = value; } }
        String m_SMS;
        /// <summary>
        /// Set this to the text form of an integer, matching ct_SMS, if the value is later
        /// converted back to System.Int32.
        /// </summary>
        public string cl_SMS { get { return m_SMS; } set { m_SMS = value; } }
        String m_BCourier;
        /// <summary>
        /// Like the other cl_ properties, this accepts any string, including null and the empty
        /// string.
        /// </summary>
        public string cl_BCourier { get { return m_BCourier; } set { m_BCourier = value; } }
    }

    ///////////////////////////////////////////////////////////////////
    //                CLASS FOR TABLE Awbcashchargedetails          //
    ///////////////////////////////////////////////////////////////////
    public class tbl_Awbcashchargedetails
    {
        /// <summary>
        /// Table name for the Awbcashchargedetails class; the class holds one row of charge values,
        /// each as text, with a ct_ constant naming the .NET type of each field.
        /// </summary>
        public const string TableName = "Awbcashchargedetails";
        //following constants represents table fields
        public const string ct_AWBNo = "System.String";
        /// <summary>
        /// BillDate is typed as System.DateTime, yet cl_BillDate stores text, so the date format is
        /// whatever the assigner used; DateTime.Parse reads it by the current culture unless a
        /// format or culture is supplied.
        /// </summary>
        public const string ct_BillDate = "System.DateTime";
        public const string ct_VerifyDate = "System.DateTime";
        /// <summary>
        /// Each of the charge constants from here on names System.Decimal; the matching cl_ text
        /// must parse as a decimal, for example "12.50" gives 12.50m under a culture that uses a
        /// dot as decimal separator.
        /// </summary>
        public const string ct_Freight = "System.Decimal";
        public const string ct_Packing = "System.Decimal";
        public const string ct_Insurance = "System.Decimal";
        public const string ct_BOECharges = "System.Decimal";
        public const string ct_RemoteCharges = "System.Decimal";
        public const string ct_AdAreaCharges = "System.Decimal";
        public const string ct_ExAreaCharges = "System.Decimal";
        public const string ct_EleDestCharges = "System.Decimal";
        public const string ct_RestrDestCharges = "System.Decimal";
        public const string ct_OGCharges = "System.Decimal";
        public const string ct_OSCharges = "System.Decimal";
        public const string ct_OWCharges = "System.Decimal";
        public const string ct_NCPCharges = "System.Decimal";
        public const string ct_OthCharges = "System.Decimal";
        public const string ct_Vat = "System.Decimal";
        public const string ct_Disc = "System.Decimal";
        /// <summary>
        /// Nothing in the class computes Amount from the individual charges, VAT or discount, so
        /// keeping these values consistent is up to whoever sets them.
        /// </summary>
        public const string ct_Amount = "System.Decimal";
        public const string ct_AcWeight = "System.Decimal";
        /// <summary>
        /// The fields ending in Ac have their own constants and properties, separate from the
        /// fields of the same stem without the suffix; setting one never changes the other.
        /// </summary>
        public const string ct_FreightAc = "System.Decimal";
        public const string ct_PackingAc = "System.Decimal";
        public const string ct_InsuranceAc = "System.Decimal";
        public const string ct_BOEChargesAc = "System.Decimal";
        public const string ct_RemoteChargesAc = "System.Decimal";
        public const string ct_AdAreaChargesAc = "System.Decimal";
        public const string ct_ExAreaChargesAc = "System.Decimal";
        public const string ct_EleDestChargesAc = "System.Decimal";
        public const string ct_RestrDestChargesAc = "System.Decimal";
        public const string ct_OGChargesAc = "System.Decimal";
        public const string ct_OSChargesAc = "System.Decimal";
        public const string ct_OWChargesAc = "System.Decimal";
        public const string ct_NCPChargesAc = "System.Decimal";
        public const string ct_FcRte = "System.Decimal";
        public const string ct_AmountFc = "System.Decimal";
        /// <summary>
        /// Pay is typed as a string, unlike the numeric charge fields around it, so no numeric
        /// conversion applies to cl_Pay.
        /// </summary>
        public const string ct_Pay = "System.String";
        public const string ct_VerifiedBy = "System.String";
        public const string ct_ApprovedDate = "System.DateTime";
        public const string ct_ApprovedBy = "System.String";
        public const string ct_CDt = "System.DateTime";
        public const string ct_ORemarks = "System.String";
        public const string ct_PCharges = "System.Decimal";
        public const string ct_ANotes = "System.String";
        public const string ct_DDC = "System.Decimal";
        public const string ct_SP = "System.String";
        public const string ct_AFSC = "System.Decimal";
        public const string ct_AFSCPer = "System.Decimal";
        public const string ct_CAWght = "System.Decimal";
        //following cl_ properties hold the values of the table fields
        String m_AWBNo;
        /// <summary>
        /// Properties appear in the same order as the ct_ constants, and each one uses the same
        /// suffix as its constant.
        /// </summary>
        public string cl_AWBNo { get { return m_AWBNo; } set { m_AWBNo = value; } }
        String m_BillDate;
        /// <summary>
        /// Comparing two of these date strings as text does not give date order; for example
        /// "10/01/2020" sorts before "9/01/2020", so convert to DateTime before comparing.
        /// </summary>
        public string cl_BillDate { get { return m_BillDate; } set { m_BillDate = value; } }
        String m_VerifyDate;
        public string cl_VerifyDate { get { return m_VerifyDate; } set { m_VerifyDate = value; } }
        String m_Freight;
        public string cl_Freight { get { return m_Freight; } set { m_Freight = value; } }
        String m_Packing;
        public string cl_Packing { get { return m_Packing; } set { m_Packing = value; } }
        String m_Insurance;
        public string cl_Insurance { get { return m_Insurance; } set { m_Insurance = value; } }
        String m_BOECharges;
        public string cl_BOECharges { get { return m_BOECharges; } set { m_BOECharges = value; } }
        String m_RemoteCharges;
        public string cl_RemoteCharges { get { return m_RemoteCharges; } set { m_RemoteCharges = value; } }
        String m_AdAreaCharges;
        public string cl_AdAreaCharges { get { return m_AdAreaCharges; } set { m_AdAreaCharges = value; } }
        String m_ExAreaCharges;
        public string cl_ExAreaCharges { get { return m_ExAreaCharges; } set { m_ExAreaCharges = value; } }
        String m_EleDestCharges;
        public string cl_EleDestCharges { get { return m_EleDestCharges; } set { m_EleDestCharges = value; } }
        String m_RestrDestCharges;
        public string cl_RestrDestCharges { get { return m_RestrDestCharges; } set { m_RestrDestCharges = value; } }
        String m_OGCharges;
        public string cl_OGCharges { get { return m_OGCharges; } set { m_OGCharges = value; } }
        String m_OSCharges;
        public string cl_OSCharges { get { return m_OSCharges; } set { m_OSCharges = value; } }
        String m_OWCharges;
        public string cl_OWCharges { get { return m_OWCharges; } set { m_OWCharges = value; } }
        String m_NCPCharges;
        public string cl_NCPCharges { get { return m_NCPCharges; } set { m_NCPCharges = value; } }
        String m_OthCharges;
        public string cl_OthCharges { get { return m_OthCharges; } set { m_OthCharges = value; } }
        String m_Vat;
        public string cl_Vat { get { return m_Vat; } set { m_Vat = value; } }
        String m_Disc;
        public string cl_Disc { get { return m_Disc; } set { m_Disc = value; } }
        String m_Amount;
        /// <summary>
        /// Holds the total as text; summing cl_ values needs each one parsed first, since adding
        /// two strings concatenates them, for example "5" + "3" gives "53".
        /// </summary>
        public string cl_Amount { get { return m_Amount; } set { m_Amount = value; } }
        String m_AcWeight;
        public string cl_AcWeight { get { return m_AcWeight; } set { m_AcWeight = value; } }
        String m_FreightAc;
        public string cl_FreightAc { get { return m_FreightAc; } set { m_FreightAc = value; } }
        String m_PackingAc;
        public string cl_PackingAc { get { return m_PackingAc; } set { m_PackingAc = value; } }
        String m_InsuranceAc;
        public string cl_InsuranceAc { get { return m_InsuranceAc; } set { m_InsuranceAc = value; } }
        String m_BOEChargesAc;
        public string cl_BOEChargesAc { get { return m_BOEChargesAc; } set { m_BOEChargesAc = value; } }
        String m_RemoteChargesAc;
        public string cl_RemoteChargesAc { get { return m_RemoteChargesAc; } set { m_RemoteChargesAc = value; } }
        String m_AdAreaChargesAc;
        public string cl_AdAreaChargesAc { get { return m_AdAreaChargesAc; } set { m_AdAreaChargesAc = value; } }
        String m_ExAreaChargesAc;
        public string cl_ExAreaChargesAc { get { return m_ExAreaChargesAc; } set { m_ExAreaChargesAc = value; } }
        String m_EleDestChargesAc;
        public string cl_EleDestChargesAc { get { return m_EleDestChargesAc; } set { m_EleDestChargesAc = value; } }
        String m_RestrDestChargesAc;
        public string cl_RestrDestChargesAc { get { return m_RestrDestChargesAc; } set { m_RestrDestChargesAc = value; } }
        String m_OGChargesAc;
        public string cl_OGChargesAc { get { return m_OGChargesAc; } set { m_OGChargesAc = value; } }
        String m_OSChargesAc;
        public string cl_OSChargesAc { get { return m_OSChargesAc; } set { m_OSChargesAc = value; } }
        String m_OWChargesAc;
        public string cl_OWChargesAc { get { return m_OWChargesAc; } set { m_OWChargesAc = value; } }
        String m_NCPChargesAc;
        public string cl_NCPChargesAc { get { return m_NCPChargesAc; } set { m_NCPChargesAc = value; } }
        String m_FcRte;
        public string cl_FcRte { get { return m_FcRte; } set { m_FcRte = value; } }
        String m_AmountFc;
        public string cl_AmountFc { get { return m_AmountFc; } set { m_AmountFc = value; } }
        String m_Pay;
        public string cl_Pay { get { return m_Pay; } set { m_Pay = value; } }
        String m_VerifiedBy;
        public string cl_VerifiedBy { get { return m_VerifiedBy; } set { m_VerifiedBy = value; } }
        String m_ApprovedDate;
        public string cl_ApprovedDate { get { return m_ApprovedDate; } set { m_ApprovedDate = value; } }
        String m_ApprovedBy;
        public string cl_ApprovedBy { get { return m_ApprovedBy; } set { m_ApprovedBy = value; } }
        String m_CDt;
        public string cl_CDt { get { return m_CDt; } set { m_CDt = value; } }
        String m_ORemarks;
        public string cl_ORemarks { get { return m_ORemarks; } set { m_ORemarks = value; } }
        String m_PCharges;
        public string cl_PCharges { get { return m_PCharges; } set { m_PCharges = value; } }
        String m_ANotes;
        public string cl_ANotes { get { return m_ANotes; } set { m_ANotes = value; } }
        String m_DDC;
        public string cl_DDC { get { return m_DDC; } set { m_DDC = value; } }
        String m_SP;
        public string cl_SP { get { return m_SP; } set { m_SP = value; } }
        String m_AFSC;
        public string cl_AFSC { get { return m_AFSC; } set { m_AFSC = value; } }
        String m_AFSCPer;
        public string cl_AFSCPer { get { return m_AFSCPer; } set { m_AFSCPer = value; } }
        String m_CAWght;
        /// <summary>
        /// Last field of the row; as with the others, it is null until assigned.
        /// </summary>
        public string cl_CAWght { get { return m_CAWght; } set { m_CAWght = value; } }
    }
}
