/*
 * Holds one row of the OrHead table as a plain object: the TableName constant names the table, and
 * each ct_ constant gives a column's .NET type as a full type name. Each column also has a private
 * string field with a cl_ property that reads and writes it. Every column value is kept as a
 * string, whatever type its ct_ constant declares. Any conversion between those strings and the
 * declared types happens outside this class. No state is shared between instances, and nothing
 * here enforces an order of calls.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

/// <summary>
/// Summary description for tbl_OrHead
/// </summary>
namespace SeldaRix
{
    /// <summary>
    /// Pairs a ct_ constant with a cl_ property for each column, with the same suffix on both, for
    /// example ct_ORDNO and cl_ORDNO. If you add a column, add the constant, the backing field and
    /// the property together, or code that matches columns by suffix will find one without the
    /// others.
    /// </summary>
    public class tbl_OrHead
    {
        /// <summary>
        /// Compile-time constant, so its value is copied into any assembly that references it;
        /// changing it means rebuilding those assemblies as well as this one.
        /// </summary>
        public const string TableName = "OrHead";
        /// <summary>
        /// Every ct_ value is a full .NET type name such as "System.String", which Type.GetType can
        /// resolve for core library types. A misspelled name would not be caught at compile time,
        /// only when a caller tries to resolve it.
        /// </summary>
        public const string ct_ORTYP = "System.String";
        public const string ct_ORDNO = "System.String";
        /// <summary>
        /// Date columns are declared as System.DateTime here, but their cl_ properties hold
        /// strings, so a caller must format and parse dates itself. The default DateTime.ToString
        /// output depends on the current culture, so a value written under one culture may not
        /// parse the same way under another.
        /// </summary>
        public const string ct_ORDTE = "System.DateTime";
        public const string ct_CCODE = "System.String";
        public const string ct_CCCode = "System.String";
        public const string ct_REFNO = "System.String";
        public const string ct_REFDT = "System.DateTime";
        public const string ct_FORWARDER = "System.String";
        public const string ct_PORT = "System.String";
        public const string ct_DUEDATE = "System.DateTime";
        public const string ct_PRICING = "System.String";
        public const string ct_TRANSPORT = "System.String";
        public const string ct_DeliveryDate = "System.DateTime";
        public const string ct_PMT_TERMS = "System.String";
        public const string ct_CLSUP = "System.String";
        public const string ct_CURCODE = "System.String";
        /// <summary>
        /// Decimal columns such as the exchange rate and amounts are also stored as strings by the
        /// matching cl_ property. A value like 1.5 becomes "1.5" only under a culture that uses a
        /// dot as decimal separator; decimal.Parse with the current culture reads it back the same
        /// way only under a matching separator.
        /// </summary>
        public const string ct_EXRTE = "System.Decimal";
        public const string ct_TRAMNT = "System.Decimal";
        public const string ct_BCAMNT = "System.Decimal";
        public const string ct_ATTN = "System.String";
        public const string ct_CC = "System.String";
        public const string ct_FAX = "System.String";
        public const string ct_SLMAN = "System.String";
        public const string ct_REMARKS = "System.String";
        public const string ct_TRNTAG = "System.String";
        /// <summary>
        /// Boolean column; the matching string holds whatever text the caller set. bool.Parse
        /// accepts "True" or "False" in any letter case but throws on "1" or "0", so use one form
        /// consistently when writing these values.
        /// </summary>
        public const string ct_REQDTAG = "System.Boolean";
        public const string ct_ETD = "System.DateTime";
        public const string ct_ETA = "System.DateTime";
        public const string ct_LCNO = "System.String";
        public const string ct_LCDT = "System.DateTime";
        public const string ct_LCREF = "System.String";
        public const string ct_LCREFDT = "System.DateTime";
        public const string ct_LCTYP = "System.String";
        public const string ct_LCAMT = "System.Decimal";
        /// <summary>
        /// The lowercase suffix is separate from ct_ORDNO. Both constants and both properties exist
        /// independently and hold unrelated values.
        /// </summary>
        public const string ct_ordno1 = "System.String";
        public const string ct_jbcode = "System.String";
        public const string ct_AcruAcCode = "System.String";
        public const string ct_lh = "System.Decimal";
        public const string ct_sndcd = "System.String";
        public const string ct_tel = "System.String";
        public const string ct_email = "System.String";
        public const string ct_shdul = "System.String";
        public const string ct_orval = "System.Decimal";
        public const string ct_shamt = "System.Decimal";
        public const string ct_SUBTDESC = "System.String";
        public const string ct_ADDES1 = "System.String";
        public const string ct_ADDAMT1 = "System.Decimal";
        public const string ct_TOTDES = "System.String";
        public const string ct_DISCDESC = "System.String";
        public const string ct_DISCAMT = "System.Decimal";
        public const string ct_NOTPARTY = "System.String";
        public const string ct_NOTES = "System.String";
        public const string ct_SUPREF = "System.String";
        public const string ct_QREFDET = "System.String";
        public const string ct_RTTDET = "System.String";
        public const string ct_SHPDET = "System.String";
        public const string ct_PAYDET = "System.String";
        public const string ct_REV = "System.String";
        /// <summary>
        /// CONFIRMED and ISCLOSED are declared Boolean, while Cancelled further down is declared
        /// System.String. Code reading these flags must handle each by its own declared type rather
        /// than treating them alike.
        /// </summary>
        public const string ct_CONFIRMED = "System.Boolean";
        public const string ct_ISCLOSED = "System.Boolean";
        public const string ct_VESSEL = "System.String";
        public const string ct_supadd = "System.String";
        public const string ct_CONSIGNEE = "System.String";
        public const string ct_locode = "System.String";
        public const string ct_qty1 = "System.Decimal";
        public const string ct_qty2 = "System.Decimal";
        public const string ct_qty3 = "System.Decimal";
        public const string ct_qty4 = "System.Decimal";
        public const string ct_DLoc = "System.String";
        public const string ct_CompCode = "System.String";
        public const string ct_CrUpDate = "System.DateTime";
        public const string ct_createdby = "System.String";
        public const string ct_Cancelled = "System.String";
        public const string ct_APPBY = "System.String";
        /// <summary>
        /// The only column declared as System.Int32. Its string is parsed by the caller; int.Parse
        /// throws on an empty string or on text outside the Int32 range, for example "2147483648".
        /// </summary>
        public const string ct_PrintCnt = "System.Int32";
        public const string ct_RefAcc = "System.String";
        public const string ct_SQNO = "System.String";
        public const string ct_BOrigin = "System.String";
        public const string ct_BDest = "System.String";
        public const string ct_SendersName = "System.String";
        public const string ct_SendersAddress1 = "System.String";
        public const string ct_SendersAddress2 = "System.String";
        public const string ct_SendersCPerson = "System.String";
        public const string ct_SendersCity = "System.String";
        public const string ct_VATRatio = "System.Decimal";
        public const string ct_VATAmount = "System.Decimal";
        public const string ct_VATType = "System.String";

        /// <summary>
        /// Backing fields, all of type string whatever the column type. Each starts as null until
        /// its property is set, so a freshly created object holds null in every column. Callers
        /// must handle null before parsing a value or writing it anywhere.
        /// </summary>
        private string _ORTYP;
        private string _ORDNO;
        /// <summary>
        /// Holds the order date as text; nothing here checks that it is a valid date.
        /// </summary>
        private string _ORDTE;
        private string _CCODE;
        private string _CCCode;
        private string _REFNO;
        private string _REFDT;
        private string _FORWARDER;
        private string _PORT;
        private string _DUEDATE;
        private string _PRICING;
        private string _TRANSPORT;
        private string _DeliveryDate;
        private string _PMT_TERMS;
        private string _CLSUP;
        private string _CURCODE;
        /// <summary>
        /// Exchange-rate text; an empty or non-numeric string is kept as is and only fails when
        /// someone parses it.
        /// </summary>
        private string _EXRTE;
        private string _TRAMNT;
        private string _BCAMNT;
        private string _ATTN;
        private string _CC;
        private string _FAX;
        private string _SLMAN;
        private string _REMARKS;
        private string _TRNTAG;
        /// <summary>
        /// Flag stored as text; see the note on ct_REQDTAG for which strings bool.Parse accepts.
        /// </summary>
        private string _REQDTAG;
        private string _ETD;
        private string _ETA;
        private string _LCNO;
        private string _LCDT;
        private string _LCREF;
        private string _LCREFDT;
        private string _LCTYP;
        private string _LCAMT;
        private string _ordno1;
        private string _jbcode;
        private string _AcruAcCode;
        private string _lh;
        private string _sndcd;
        private string _tel;
        private string _email;
        private string _shdul;
        private string _orval;
        private string _shamt;
        private string _SUBTDESC;
        private string _ADDES1;
        private string _ADDAMT1;
        private string _TOTDES;
        private string _DISCDESC;
        private string _DISCAMT;
        private string _NOTPARTY;
        private string _NOTES;
        private string _SUPREF;
        private string _QREFDET;
        private string _RTTDET;
        private string _SHPDET;
        private string _PAYDET;
        private string _REV;
        private string _CONFIRMED;
        private string _ISCLOSED;
        private string _VESSEL;
        private string _supadd;
        private string _CONSIGNEE;
        private string _locode;
        private string _qty1;
        private string _qty2;
        private string _qty3;
        private string _qty4;
        private string _DLoc;
        private string _CompCode;
        private string _CrUpDate;
        private string _createdby;
        private string _Cancelled;
        private string _APPBY;
        /// <summary>
        /// Count stored as text; incrementing it means parsing, adding one and writing the result
        /// back.
        /// </summary>
        private string _PrintCnt;
        private string _RefAcc;
        private string _SQNO;
        private string _BOrigin;
        private string _BDest;
        private string _SendersName;
        private string _SendersAddress1;
        private string _SendersAddress2;
        private string _SendersCPerson;
        private string _SendersCity;
        private string _VATRatio;
        private string _VATAmount;
        private string _VATType;

        /// <summary>
        /// Every cl_ property reads or writes its field directly, with no validation, trimming or
        /// conversion. Null, empty and duplicate values are stored exactly as given, and the last
        /// assignment wins.
        /// </summary>
        public string cl_ORTYP { get => _ORTYP; set => _ORTYP = value; }

        public string cl_ORDNO { get => _ORDNO; set => _ORDNO = value; }

        /// <summary>
        /// Returns the stored text unchanged; a caller wanting a DateTime must parse it and handle
        /// null or bad input.
        /// </summary>
        public string cl_ORDTE { get => _ORDTE; set => _ORDTE = value; }

        public string cl_CCODE { get => _CCODE; set => _CCODE = value; }

        public string cl_CCCode { get => _CCCode; set => _CCCode = value; }

        public string cl_REFNO { get => _REFNO; set => _REFNO = value; }

        public string cl_REFDT { get => _REFDT; set => _REFDT = value; }

        public string cl_FORWARDER { get => _FORWARDER; set => _FORWARDER = value; }

        public string cl_PORT { get => _PORT; set => _PORT = value; }

        public string cl_DUEDATE { get => _DUEDATE; set => _DUEDATE = value; }

        public string cl_PRICING { get => _PRICING; set => _PRICING = value; }

        public string cl_TRANSPORT { get => _TRANSPORT; set => _TRANSPORT = value; }

        public string cl_DeliveryDate { get => _DeliveryDate; set => _DeliveryDate = value; }

        public string cl_PMT_TERMS { get => _PMT_TERMS; set => _PMT_TERMS = value; }

        public string cl_CLSUP { get => _CLSUP; set => _CLSUP = value; }

        public string cl_CURCODE { get => _CURCODE; set => _CURCODE = value; }

        /// <summary>
        /// Setting "0" or "" is accepted alike; which one means "no rate" is up to the callers.
        /// </summary>
        public string cl_EXRTE { get => _EXRTE; set => _EXRTE = value; }

        public string cl_TRAMNT { get => _TRAMNT; set => _TRAMNT = value; }

        public string cl_BCAMNT { get => _BCAMNT; set => _BCAMNT = value; }

        public string cl_ATTN { get => _ATTN; set => _ATTN = value; }

        public string cl_CC { get => _CC; set => _CC = value; }

        public string cl_FAX { get => _FAX; set => _FAX = value; }

        public string cl_SLMAN { get => _SLMAN; set => _SLMAN = value; }

        public string cl_REMARKS { get => _REMARKS; set => _REMARKS = value; }

        public string cl_TRNTAG { get => _TRNTAG; set => _TRNTAG = value; }

        /// <summary>
        /// Holds text for a Boolean column, so values like "true", "True" and "Y" are all stored
        /// without complaint.
        /// </summary>
        public string cl_REQDTAG { get => _REQDTAG; set => _REQDTAG = value; }

        public string cl_ETD { get => _ETD; set => _ETD = value; }

        public string cl_ETA { get => _ETA; set => _ETA = value; }

        public string cl_LCNO { get => _LCNO; set => _LCNO = value; }

        public string cl_LCDT { get => _LCDT; set => _LCDT = value; }

        public string cl_LCREF { get => _LCREF; set => _LCREF = value; }

        public string cl_LCREFDT { get => _LCREFDT; set => _LCREFDT = value; }

        public string cl_LCTYP { get => _LCTYP; set => _LCTYP = value; }

        public string cl_LCAMT { get => _LCAMT; set => _LCAMT = value; }

        public string cl_ordno1 { get => _ordno1; set => _ordno1 = value; }

        public string cl_jbcode { get => _jbcode; set => _jbcode = value; }

        public string cl_AcruAcCode { get => _AcruAcCode; set => _AcruAcCode = value; }

        public string cl_lh { get => _lh; set => _lh = value; }

        public string cl_sndcd { get => _sndcd; set => _sndcd = value; }

        public string cl_tel { get => _tel; set => _tel = value; }

        public string cl_email { get => _email; set => _email = value; }

        public string cl_shdul { get => _shdul; set => _shdul = value; }

        public string cl_orval { get => _orval; set => _orval = value; }

        public string cl_shamt { get => _shamt; set => _shamt = value; }

        public string cl_SUBTDESC { get => _SUBTDESC; set => _SUBTDESC = value; }

        public string cl_ADDES1 { get => _ADDES1; set => _ADDES1 = value; }

        public string cl_ADDAMT1 { get => _ADDAMT1; set => _ADDAMT1 = value; }

        public string cl_TOTDES { get => _TOTDES; set => _TOTDES = value; }

        public string cl_DISCDESC { get => _DISCDESC; set => _DISCDESC = value; }

        public string cl_DISCAMT { get => _DISCAMT; set => _DISCAMT = value; }

        public string cl_NOTPARTY { get => _NOTPARTY; set => _NOTPARTY = value; }

        public string cl_NOTES { get => _NOTES; set => _NOTES = value; }

        public string cl_SUPREF { get => _SUPREF; set => _SUPREF = value; }

        public string cl_QREFDET { get => _QREFDET; set => _QREFDET = value; }

        public string cl_RTTDET { get => _RTTDET; set => _RTTDET = value; }

        public string cl_SHPDET { get => _SHPDET; set => _SHPDET = value; }

        public string cl_PAYDET { get => _PAYDET; set => _PAYDET = value; }

        public string cl_REV { get => _REV; set => _REV = value; }

        /// <summary>
        /// Paired with cl_ISCLOSED below; both are free text for Boolean columns, and setting one
        /// does not change the other.
        /// </summary>
        public string cl_CONFIRMED { get => _CONFIRMED; set => _CONFIRMED = value; }

        public string cl_ISCLOSED { get => _ISCLOSED; set => _ISCLOSED = value; }

        public string cl_VESSEL { get => _VESSEL; set => _VESSEL = value; }

        public string cl_supadd { get => _supadd; set => _supadd = value; }

        public string cl_CONSIGNEE { get => _CONSIGNEE; set => _CONSIGNEE = value; }

        public string cl_locode { get => _locode; set => _locode = value; }

        public string cl_qty1 { get => _qty1; set => _qty1 = value; }

        public string cl_qty2 { get => _qty2; set => _qty2 = value; }

        public string cl_qty3 { get => _qty3; set => _qty3 = value; }

        public string cl_qty4 { get => _qty4; set => _qty4 = value; }

        public string cl_DLoc { get => _DLoc; set => _DLoc = value; }

        public string cl_CompCode { get => _CompCode; set => _CompCode = value; }

        public string cl_CrUpDate { get => _CrUpDate; set => _CrUpDate = value; }

        public string cl_createdby { get => _createdby; set => _createdby = value; }

        /// <summary>
        /// Declared as a string column by ct_Cancelled, so unlike the two flags above its text is
        /// not expected to parse as a Boolean.
        /// </summary>
        public string cl_Cancelled { get => _Cancelled; set => _Cancelled = value; }

        public string cl_APPBY { get => _APPBY; set => _APPBY = value; }

        /// <summary>
        /// Holds text for the Int32 column; "" and null both pass through the setter.
        /// </summary>
        public string cl_PrintCnt { get => _PrintCnt; set => _PrintCnt = value; }

        public string cl_RefAcc { get => _RefAcc; set => _RefAcc = value; }

        public string cl_SQNO { get => _SQNO; set => _SQNO = value; }

        public string cl_BOrigin { get => _BOrigin; set => _BOrigin = value; }

        public string cl_BDest { get => _BDest; set => _BDest = value; }

        public string cl_SendersName { get => _SendersName; set => _SendersName = value; }

        public string cl_SendersAddress1 { get => _SendersAddress1; set => _SendersAddress1 = value; }

        public string cl_SendersAddress2 { get => _SendersAddress2; set => _SendersAddress2 = value; }

        public string cl_SendersCPerson { get => _SendersCPerson; set => _SendersCPerson = value; }

        public string cl_SendersCity { get => _SendersCity; set => _SendersCity = value; }

        /// <summary>
        /// Ratio and amount are stored independently; setting the ratio does not recompute
        /// cl_VATAmount, so callers must keep the two consistent themselves.
        /// </summary>
        public string cl_VATRatio { get => _VATRatio; set => _VATRatio = value; }

        public string cl_VATAmount { get => _VATAmount; set => _VATAmount = value; }

        /// <summary>
        /// Last column; a new column appended after it needs a constant, a field and a property in
        /// the same style.
        /// </summary>
        public string cl_VATType { get => _VATType; set => _VATType = value; }
    }

}
