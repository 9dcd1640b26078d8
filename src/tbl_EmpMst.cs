/*
 * Describes one row of the EmpMst table as a flat record: public constants give the table name
 * and, for each column suffix, the full name of a .NET type, while private string fields behind
 * cl_ properties hold the row's values. The constants and the stored values are independent of
 * each other. Each value is kept as text whatever type its ct_ constant names, so conversion to
 * DateTime, Int32, Decimal or Boolean has to happen in the calling code. No member here reads or
 * writes a database, converts, validates or checks anything; the class only stores the text
 * callers set and returns it unchanged.
 */
using System;
using Microsoft.VisualBasic;
using System.Data.SqlClient;
using Microsoft.VisualBasic.CompilerServices;

namespace SeldaRix
{
	/// <summary>
	/// A new instance starts with every field null, because no constructor or initializer assigns
	/// them; a caller that fills only some properties leaves the rest null, not empty. The class
	/// has no methods besides its property accessors, so Equals is the inherited reference
	/// comparison, and copying or comparing two rows by content is left to callers.
	/// </summary>
	public class tbl_EmpMst
	{
		/// <summary>
		/// A const string is copied into each assembly that reads it when that assembly is
		/// compiled, so changing "EmpMst" here reaches other assemblies only after they are
		/// rebuilt; the same holds for every ct_ constant below.
		/// </summary>
		public const string TableName = "EmpMst";
		/// <summary>
		/// Each ct_ value is a full CLR type name as text, not a Type object.
		/// Type.GetType("System.String") resolves it to typeof(string), while a mistyped name makes
		/// that call return null instead of failing at compile time. The suffix after ct_ matches
		/// the suffix of a field and a cl_ property further down, and that shared suffix is the
		/// only link between them here.
		/// </summary>
		public const string ct_EMPCODE = "System.String";
		public const string ct_REFCODE = "System.String";
		public const string ct_NAME1 = "System.String";
		public const string ct_NAME2 = "System.String";
		public const string ct_NAME3 = "System.String";
		/// <summary>
		/// First DateTime column; its value still lives in the string field _DOB, so a caller must
		/// parse it, and DateTime.Parse without an explicit culture takes day and month order from
		/// the current thread culture.
		/// </summary>
		public const string ct_DOB = "System.DateTime";
		/// <summary>
		/// Int32 columns such as this one need whole-number text: int.Parse accepts "2" but throws
		/// FormatException on "2.0", so code writing numbers into Int32-backed properties should
		/// format them without decimals.
		/// </summary>
		public const string ct_SEX = "System.Int32";
		public const string ct_MARITAL = "System.Int32";
		public const string ct_BLOOD = "System.String";
		public const string ct_FATHER = "System.String";
		public const string ct_RELIGION = "System.String";
		public const string ct_NATION = "System.String";
		public const string ct_CCODE = "System.String";
		public const string ct_ECCODE = "System.String";
		public const string ct_DPCODE = "System.String";
		public const string ct_CONTRACTTYPE = "System.String";
		public const string ct_BKCODE = "System.String";
		public const string ct_BKACNO = "System.String";
		public const string ct_BKBRANCH = "System.String";
		public const string ct_BKTEL = "System.String";
		public const string ct_BKADD = "System.String";
		public const string ct_BKPACNO = "System.String";
		public const string ct_DOJ = "System.DateTime";
		public const string ct_DOC = "System.DateTime";
		public const string ct_DOT = "System.DateTime";
		public const string ct_EQCODE = "System.String";
		public const string ct_VICODE = "System.String";
		public const string ct_LVPRD = "System.Int32";
		/// <summary>
		/// Near-identical suffixes carry different types: LVDYS is Int32 and LVDYS1 is Decimal. So
		/// "7.5" parses for cl_LVDYS1 with decimal.Parse but makes int.Parse throw for cl_LVDYS.
		/// </summary>
		public const string ct_LVDYS = "System.Int32";
		public const string ct_LVDYS1 = "System.Decimal";
		/// <summary>
		/// Once parsed, Decimal columns keep exact base-10 values, but decimal.Parse without a
		/// culture reads the decimal separator from the current culture, so text written under one
		/// culture can be misread or rejected under another.
		/// </summary>
		public const string ct_LVAMT = "System.Decimal";
		public const string ct_TICKET = "System.Decimal";
		public const string ct_TKTPRD = "System.Int32";
		public const string ct_TKTDED = "System.Decimal";
		public const string ct_TKTROUTE = "System.String";
		public const string ct_TKTCHARGE = "System.Decimal";
		/// <summary>
		/// Suffix casing varies between constants, as with TktOpQty beside TKTCHARGE. C# names are
		/// case-sensitive, so the exact casing must be used for a constant or its cl_ property, and
		/// so must any code that builds these names as strings.
		/// </summary>
		public const string ct_TktOpQty = "System.Decimal";
		public const string ct_TktOpAmt = "System.Decimal";
		public const string ct_ACGRAU = "System.Decimal";
		public const string ct_VIGRPD1 = "System.Int32";
		public const string ct_VIGRDY1 = "System.Int32";
		public const string ct_VIGRDY2 = "System.Int32";
		public const string ct_MAXSAL = "System.Int32";
		public const string ct_LSTLVDT = "System.DateTime";
		public const string ct_ACUMLV = "System.Int32";
		public const string ct_LSTKTDT = "System.DateTime";
		public const string ct_REJOINDT = "System.DateTime";
		public const string ct_EMPID = "System.String";
		public const string ct_ADDP = "System.String";
		public const string ct_ADDC = "System.String";
		public const string ct_ADDE = "System.String";
		public const string ct_GRADE = "System.String";
		public const string ct_PHOTO = "System.String";
		public const string ct_EMAIL = "System.String";
		public const string ct_PEMAIL = "System.String";
		public const string ct_TELNO = "System.String";
		public const string ct_PTELNO = "System.String";
		public const string ct_MOBNO = "System.String";
		public const string ct_PMOBNO = "System.String";
		public const string ct_REFNO = "System.String";
		public const string ct_MANAGER = "System.String";
		public const string ct_OHRNO = "System.String";
		public const string ct_BRANCH = "System.String";
		public const string ct_PFACNO = "System.String";
		/// <summary>
		/// Boolean columns are stored as text as well. bool.Parse accepts "True" or "false" in any
		/// letter case, with surrounding white space, but throws FormatException on "1" or "0".
		/// </summary>
		public const string ct_food = "System.Boolean";
		public const string ct_tshirt = "System.String";
		public const string ct_pant = "System.String";
		public const string ct_shirt = "System.String";
		public const string ct_mdate = "System.DateTime";
		public const string ct_quali1 = "System.String";
		public const string ct_quali2 = "System.String";
		public const string ct_quali3 = "System.String";
		public const string ct_othexp = "System.String";
		public const string ct_indexp = "System.String";
		public const string ct_expdetail = "System.String";
		public const string ct_VisaFee = "System.Decimal";
		public const string ct_VisaAgFee = "System.Decimal";
		public const string ct_VisaAgCode = "System.String";
		public const string ct_Vloc = "System.String";
		public const string ct_SName = "System.String";
		public const string ct_repdesg = "System.String";
		public const string ct_NAirport = "System.String";
		public const string ct_HTown = "System.String";
		public const string ct_SPDFB = "System.DateTime";
		/// <summary>
		/// NoChild is Int32, and the groups after it (ChName, chd and chs with suffixes 1 to 3) are
		/// separate fixed columns. Nothing in this class ties how many of them are filled to the
		/// value held for NoChild, so keeping the two consistent falls to the callers.
		/// </summary>
		public const string ct_NoChild = "System.Int32";
		public const string ct_ChName1 = "System.String";
		public const string ct_ChName2 = "System.String";
		public const string ct_ChName3 = "System.String";
		public const string ct_chd1 = "System.DateTime";
		public const string ct_chd2 = "System.DateTime";
		public const string ct_chd3 = "System.DateTime";
		public const string ct_chs1 = "System.Boolean";
		public const string ct_chs2 = "System.Boolean";
		public const string ct_chs3 = "System.Boolean";
		public const string ct_IBANNo = "System.String";
		public const string ct_Dewa = "System.String";
		public const string ct_OpAnLeave = "System.Decimal";
		public const string ct_AnLeaveOld = "System.Decimal";
		public const string ct_AbstDysOld = "System.Decimal";
		public const string ct_NoTicket = "System.Decimal";
		public const string ct_TicketDed = "System.Decimal";
		public const string ct_TktUsedOld = "System.Decimal";
		public const string ct_TrDate = "System.DateTime";
		public const string ct_TrDays = "System.Decimal";
		public const string ct_TrAbsent = "System.Decimal";
		public const string ct_CompCode = "System.String";
		public const string ct_JobCode = "System.String";
		public const string ct_Remarks = "System.String";
		public const string ct_Alert = "System.String";
		public const string ct_Note = "System.String";
		public const string ct_WorkHrs = "System.Decimal";
		public const string ct_Incentive = "System.String";
		public const string ct_OTApplicable = "System.String";
		/// <summary>
		/// Incentive, OTApplicable and Active are declared System.String rather than
		/// System.Boolean, so the text they hold is not fixed by this class, and bool.Parse cannot
		/// be assumed to accept it.
		/// </summary>
		public const string ct_Active = "System.String";
		/// <summary>
		/// ID and IDC are Int32 like the other whole-number columns; int.Parse throws
		/// OverflowException for text above 2147483647, and nothing here checks range when such
		/// text is set.
		/// </summary>
		public const string ct_ID = "System.Int32";
		public const string ct_IDC = "System.Int32";
		public const string ct_VechNo = "System.String";
		public const string ct_VAlloteDate = "System.DateTime";
		public const string ct_RunSep = "System.Int32";
		public const string ct_Dependents = "System.Int32";
		public const string ct_Child = "System.Int32";
		public const string ct_CaseDetails = "System.String";
		/// <summary>
		/// Every backing field is a string, whatever type its ct_ constant names, and starts as
		/// null; keeping the declared type and the text actually held in agreement is the job of
		/// whoever sets the property.
		/// </summary>
		private string _EMPCODE;
		private string _REFCODE;
		private string _NAME1;
		private string _NAME2;
		private string _NAME3;
		/// <summary>
		/// Holds DateTime data as text, where null and an empty string are different states.
		/// DateTime.Parse throws on both: ArgumentNullException for null and FormatException for an
		/// empty string.
		/// </summary>
		private string _DOB;
		private string _SEX;
		private string _MARITAL;
		private string _BLOOD;
		private string _FATHER;
		private string _RELIGION;
		private string _NATION;
		private string _CCODE;
		private string _ECCODE;
		private string _DPCODE;
		private string _CONTRACTTYPE;
		private string _BKCODE;
		private string _BKACNO;
		private string _BKBRANCH;
		private string _BKTEL;
		private string _BKADD;
		private string _BKPACNO;
		private string _DOJ;
		private string _DOC;
		private string _DOT;
		private string _EQCODE;
		private string _VICODE;
		private string _LVPRD;
		private string _LVDYS;
		private string _LVDYS1;
		private string _LVAMT;
		private string _TICKET;
		private string _TKTPRD;
		private string _TKTDED;
		private string _TKTROUTE;
		private string _TKTCHARGE;
		private string _TktOpQty;
		private string _TktOpAmt;
		private string _ACGRAU;
		private string _VIGRPD1;
		private string _VIGRDY1;
		private string _VIGRDY2;
		private string _MAXSAL;
		private string _LSTLVDT;
		private string _ACUMLV;
		private string _LSTKTDT;
		private string _REJOINDT;
		private string _EMPID;
		private string _ADDP;
		private string _ADDC;
		private string _ADDE;
		private string _GRADE;
		private string _PHOTO;
		private string _EMAIL;
		private string _PEMAIL;
		private string _TELNO;
		private string _PTELNO;
		private string _MOBNO;
		private string _PMOBNO;
		private string _REFNO;
		private string _MANAGER;
		private string _OHRNO;
		private string _BRANCH;
		private string _PFACNO;
		/// <summary>
		/// Text for a Boolean column. The stored value is whatever string was last assigned, for
		/// example "True" or "true", and it is not normalised to one spelling.
		/// </summary>
		private string _food;
		private string _tshirt;
		private string _pant;
		private string _shirt;
		private string _mdate;
		private string _quali1;
		private string _quali2;
		private string _quali3;
		private string _othexp;
		private string _indexp;
		private string _expdetail;
		private string _VisaFee;
		private string _VisaAgFee;
		private string _VisaAgCode;
		private string _Vloc;
		private string _SName;
		private string _repdesg;
		private string _NAirport;
		private string _HTown;
		private string _SPDFB;
		private string _NoChild;
		private string _ChName1;
		private string _ChName2;
		private string _ChName3;
		private string _chd1;
		private string _chd2;
		private string _chd3;
		private string _chs1;
		private string _chs2;
		private string _chs3;
		private string _IBANNo;
		private string _Dewa;
		private string _OpAnLeave;
		private string _AnLeaveOld;
		private string _AbstDysOld;
		private string _NoTicket;
		private string _TicketDed;
		private string _TktUsedOld;
		private string _TrDate;
		private string _TrDays;
		private string _TrAbsent;
		private string _CompCode;
		private string _JobCode;
		private string _Remarks;
		private string _Alert;
		private string _Note;
		private string _WorkHrs;
		private string _Incentive;
		private string _OTApplicable;
		private string _Active;
		private string _ID;
		private string _IDC;
		private string _VechNo;
		private string _VAlloteDate;
		private string _RunSep;
		private string _Dependents;
		private string _Child;
		private string _CaseDetails;
		/// <summary>
		/// Each cl_ property is a plain pass-through: the setter stores the given reference without
		/// trimming, parsing or null checks, and the getter returns it as is. Setting cl_EMPCODE to
		/// " A1 " therefore reads back as " A1 ", spaces included.
		/// </summary>
		public string cl_EMPCODE
		{
			get { return this._EMPCODE; }
			set { this._EMPCODE = value; }
		}
		public string cl_REFCODE
		{
			get { return this._REFCODE; }
			set { this._REFCODE = value; }
		}
		public string cl_NAME1
		{
			get { return this._NAME1; }
			set { this._NAME1 = value; }
		}
		public string cl_NAME2
		{
			get { return this._NAME2; }
			set { this._NAME2 = value; }
		}
		public string cl_NAME3
		{
			get { return this._NAME3; }
			set { this._NAME3 = value; }
		}
		/// <summary>
		/// Assigning formatted text here and reading it back yields the same text; any round trip
		/// through DateTime depends on the format the writer used and the parse method and culture
		/// the reader picks.
		/// </summary>
		public string cl_DOB
		{
			get { return this._DOB; }
			set { this._DOB = value; }
		}
		/// <summary>
		/// ct_SEX names System.Int32, yet this property takes any string. Text such as "M" is
		/// therefore stored without error and fails only later, when some caller parses it as an
		/// integer.
		/// </summary>
		public string cl_SEX
		{
			get { return this._SEX; }
			set { this._SEX = value; }
		}
		public string cl_MARITAL
		{
			get { return this._MARITAL; }
			set { this._MARITAL = value; }
		}
		public string cl_BLOOD
		{
			get { return this._BLOOD; }
			set { this._BLOOD = value; }
		}
		public string cl_FATHER
		{
			get { return this._FATHER; }
			set { this._FATHER = value; }
		}
		public string cl_RELIGION
		{
			get { return this._RELIGION; }
			set { this._RELIGION = value; }
		}
		public string cl_NATION
		{
			get { return this._NATION; }
			set { this._NATION = value; }
		}
		public string cl_CCODE
		{
			get { return this._CCODE; }
			set { this._CCODE = value; }
		}
		public string cl_ECCODE
		{
			get { return this._ECCODE; }
			set { this._ECCODE = value; }
		}
		public string cl_DPCODE
		{
			get { return this._DPCODE; }
			set { this._DPCODE = value; }
		}
		public string cl_CONTRACTTYPE
		{
			get { return this._CONTRACTTYPE; }
			set { this._CONTRACTTYPE = value; }
		}
		public string cl_BKCODE
		{
			get { return this._BKCODE; }
			set { this._BKCODE = value; }
		}
		public string cl_BKACNO
		{
			get { return this._BKACNO; }
			set { this._BKACNO = value; }
		}
		public string cl_BKBRANCH
		{
			get { return this._BKBRANCH; }
			set { this._BKBRANCH = value; }
		}
		public string cl_BKTEL
		{
			get { return this._BKTEL; }
			set { this._BKTEL = value; }
		}
		public string cl_BKADD
		{
			get { return this._BKADD; }
			set { this._BKADD = value; }
		}
		public string cl_BKPACNO
		{
			get { return this._BKPACNO; }
			set { this._BKPACNO = value; }
		}
		public string cl_DOJ
		{
			get { return this._DOJ; }
			set { this._DOJ = value; }
		}
		public string cl_DOC
		{
			get { return this._DOC; }
			set { this._DOC = value; }
		}
		public string cl_DOT
		{
			get { return this._DOT; }
			set { this._DOT = value; }
		}
		public string cl_EQCODE
		{
			get { return this._EQCODE; }
			set { this._EQCODE = value; }
		}
		public string cl_VICODE
		{
			get { return this._VICODE; }
			set { this._VICODE = value; }
		}
		public string cl_LVPRD
		{
			get { return this._LVPRD; }
			set { this._LVPRD = value; }
		}
		public string cl_LVDYS
		{
			get { return this._LVDYS; }
			set { this._LVDYS = value; }
		}
		/// <summary>
		/// Decimal counterpart of cl_LVDYS, so code reading both must parse them differently:
		/// decimal.Parse here and int.Parse for cl_LVDYS.
		/// </summary>
		public string cl_LVDYS1
		{
			get { return this._LVDYS1; }
			set { this._LVDYS1 = value; }
		}
		public string cl_LVAMT
		{
			get { return this._LVAMT; }
			set { this._LVAMT = value; }
		}
		public string cl_TICKET
		{
			get { return this._TICKET; }
			set { this._TICKET = value; }
		}
		public string cl_TKTPRD
		{
			get { return this._TKTPRD; }
			set { this._TKTPRD = value; }
		}
		public string cl_TKTDED
		{
			get { return this._TKTDED; }
			set { this._TKTDED = value; }
		}
		public string cl_TKTROUTE
		{
			get { return this._TKTROUTE; }
			set { this._TKTROUTE = value; }
		}
		public string cl_TKTCHARGE
		{
			get { return this._TKTCHARGE; }
			set { this._TKTCHARGE = value; }
		}
		public string cl_TktOpQty
		{
			get { return this._TktOpQty; }
			set { this._TktOpQty = value; }
		}
		public string cl_TktOpAmt
		{
			get { return this._TktOpAmt; }
			set { this._TktOpAmt = value; }
		}
		public string cl_ACGRAU
		{
			get { return this._ACGRAU; }
			set { this._ACGRAU = value; }
		}
		public string cl_VIGRPD1
		{
			get { return this._VIGRPD1; }
			set { this._VIGRPD1 = value; }
		}
		public string cl_VIGRDY1
		{
			get { return this._VIGRDY1; }
			set { this._VIGRDY1 = value; }
		}
		public string cl_VIGRDY2
		{
			get { return this._VIGRDY2; }
			set { this._VIGRDY2 = value; }
		}
		public string cl_MAXSAL
		{
			get { return this._MAXSAL; }
			set { this._MAXSAL = value; }
		}
		public string cl_LSTLVDT
		{
			get { return this._LSTLVDT; }
			set { this._LSTLVDT = value; }
		}
		public string cl_ACUMLV
		{
			get { return this._ACUMLV; }
			set { this._ACUMLV = value; }
		}
		public string cl_LSTKTDT
		{
			get { return this._LSTKTDT; }
			set { this._LSTKTDT = value; }
		}
		public string cl_REJOINDT
		{
			get { return this._REJOINDT; }
			set { this._REJOINDT = value; }
		}
		public string cl_EMPID
		{
			get { return this._EMPID; }
			set { this._EMPID = value; }
		}
		public string cl_ADDP
		{
			get { return this._ADDP; }
			set { this._ADDP = value; }
		}
		public string cl_ADDC
		{
			get { return this._ADDC; }
			set { this._ADDC = value; }
		}
		public string cl_ADDE
		{
			get { return this._ADDE; }
			set { this._ADDE = value; }
		}
		public string cl_GRADE
		{
			get { return this._GRADE; }
			set { this._GRADE = value; }
		}
		public string cl_PHOTO
		{
			get { return this._PHOTO; }
			set { this._PHOTO = value; }
		}
		public string cl_EMAIL
		{
			get { return this._EMAIL; }
			set { this._EMAIL = value; }
		}
		public string cl_PEMAIL
		{
			get { return this._PEMAIL; }
			set { this._PEMAIL = value; }
		}
		public string cl_TELNO
		{
			get { return this._TELNO; }
			set { this._TELNO = value; }
		}
		public string cl_PTELNO
		{
			get { return this._PTELNO; }
			set { this._PTELNO = value; }
		}
		public string cl_MOBNO
		{
			get { return this._MOBNO; }
			set { this._MOBNO = value; }
		}
		public string cl_PMOBNO
		{
			get { return this._PMOBNO; }
			set { this._PMOBNO = value; }
		}
		public string cl_REFNO
		{
			get { return this._REFNO; }
			set { this._REFNO = value; }
		}
		public string cl_MANAGER
		{
			get { return this._MANAGER; }
			set { this._MANAGER = value; }
		}
		public string cl_OHRNO
		{
			get { return this._OHRNO; }
			set { this._OHRNO = value; }
		}
		public string cl_BRANCH
		{
			get { return this._BRANCH; }
			set { this._BRANCH = value; }
		}
		public string cl_PFACNO
		{
			get { return this._PFACNO; }
			set { this._PFACNO = value; }
		}
		/// <summary>
		/// ct_food names System.Boolean, but "1" stored here fails bool.Parse, and
		/// Convert.ToBoolean on the string "1" throws too. Callers that store digits need their own
		/// mapping.
		/// </summary>
		public string cl_food
		{
			get { return this._food; }
			set { this._food = value; }
		}
		public string cl_tshirt
		{
			get { return this._tshirt; }
			set { this._tshirt = value; }
		}
		public string cl_pant
		{
			get { return this._pant; }
			set { this._pant = value; }
		}
		public string cl_shirt
		{
			get { return this._shirt; }
			set { this._shirt = value; }
		}
		public string cl_mdate
		{
			get { return this._mdate; }
			set { this._mdate = value; }
		}
		public string cl_quali1
		{
			get { return this._quali1; }
			set { this._quali1 = value; }
		}
		public string cl_quali2
		{
			get { return this._quali2; }
			set { this._quali2 = value; }
		}
		public string cl_quali3
		{
			get { return this._quali3; }
			set { this._quali3 = value; }
		}
		public string cl_othexp
		{
			get { return this._othexp; }
			set { this._othexp = value; }
		}
		public string cl_indexp
		{
			get { return this._indexp; }
			set { this._indexp = value; }
		}
		public string cl_expdetail
		{
			get { return this._expdetail; }
			set { this._expdetail = value; }
		}
		public string cl_VisaFee
		{
			get { return this._VisaFee; }
			set { this._VisaFee = value; }
		}
		public string cl_VisaAgFee
		{
			get { return this._VisaAgFee; }
			set { this._VisaAgFee = value; }
		}
		public string cl_VisaAgCode
		{
			get { return this._VisaAgCode; }
			set { this._VisaAgCode = value; }
		}
		public string cl_Vloc
		{
			get { return this._Vloc; }
			set { this._Vloc = value; }
		}
		public string cl_SName
		{
			get { return this._SName; }
			set { this._SName = value; }
		}
		public string cl_repdesg
		{
			get { return this._repdesg; }
			set { this._repdesg = value; }
		}
		public string cl_NAirport
		{
			get { return this._NAirport; }
			set { this._NAirport = value; }
		}
		public string cl_HTown
		{
			get { return this._HTown; }
			set { this._HTown = value; }
		}
		public string cl_SPDFB
		{
			get { return this._SPDFB; }
			set { this._SPDFB = value; }
		}
		/// <summary>
		/// Int32 by ct_NoChild, but the setter accepts negative or non-numeric text alike, since no
		/// range or count check is made here.
		/// </summary>
		public string cl_NoChild
		{
			get { return this._NoChild; }
			set { this._NoChild = value; }
		}
		public string cl_ChName1
		{
			get { return this._ChName1; }
			set { this._ChName1 = value; }
		}
		public string cl_ChName2
		{
			get { return this._ChName2; }
			set { this._ChName2 = value; }
		}
		public string cl_ChName3
		{
			get { return this._ChName3; }
			set { this._ChName3 = value; }
		}
		public string cl_chd1
		{
			get { return this._chd1; }
			set { this._chd1 = value; }
		}
		public string cl_chd2
		{
			get { return this._chd2; }
			set { this._chd2 = value; }
		}
		public string cl_chd3
		{
			get { return this._chd3; }
			set { this._chd3 = value; }
		}
		public string cl_chs1
		{
			get { return this._chs1; }
			set { this._chs1 = value; }
		}
		public string cl_chs2
		{
			get { return this._chs2; }
			set { this._chs2 = value; }
		}
		public string cl_chs3
		{
			get { return this._chs3; }
			set { this._chs3 = value; }
		}
		public string cl_IBANNo
		{
			get { return this._IBANNo; }
			set { this._IBANNo = value; }
		}
		public string cl_Dewa
		{
			get { return this._Dewa; }
			set { this._Dewa = value; }
		}
		public string cl_OpAnLeave
		{
			get { return this._OpAnLeave; }
			set { this._OpAnLeave = value; }
		}
		public string cl_AnLeaveOld
		{
			get { return this._AnLeaveOld; }
			set { this._AnLeaveOld = value; }
		}
		public string cl_AbstDysOld
		{
			get { return this._AbstDysOld; }
			set { this._AbstDysOld = value; }
		}
		public string cl_NoTicket
		{
			get { return this._NoTicket; }
			set { this._NoTicket = value; }
		}
		public string cl_TicketDed
		{
			get { return this._TicketDed; }
			set { this._TicketDed = value; }
		}
		public string cl_TktUsedOld
		{
			get { return this._TktUsedOld; }
			set { this._TktUsedOld = value; }
		}
		public string cl_TrDate
		{
			get { return this._TrDate; }
			set { this._TrDate = value; }
		}
		public string cl_TrDays
		{
			get { return this._TrDays; }
			set { this._TrDays = value; }
		}
		public string cl_TrAbsent
		{
			get { return this._TrAbsent; }
			set { this._TrAbsent = value; }
		}
		public string cl_CompCode
		{
			get { return this._CompCode; }
			set { this._CompCode = value; }
		}
		public string cl_JobCode
		{
			get { return this._JobCode; }
			set { this._JobCode = value; }
		}
		public string cl_Remarks
		{
			get { return this._Remarks; }
			set { this._Remarks = value; }
		}
		public string cl_Alert
		{
			get { return this._Alert; }
			set { this._Alert = value; }
		}
		public string cl_Note
		{
			get { return this._Note; }
			set { this._Note = value; }
		}
		public string cl_WorkHrs
		{
			get { return this._WorkHrs; }
			set { this._WorkHrs = value; }
		}
		public string cl_Incentive
		{
			get { return this._Incentive; }
			set { this._Incentive = value; }
		}
		public string cl_OTApplicable
		{
			get { return this._OTApplicable; }
			set { this._OTApplicable = value; }
		}
		/// <summary>
		/// Any text can be stored here, and string equality in C# is case- and space-sensitive by
		/// default, so comparing "Y" with "y " gives false unless the caller normalises first.
		/// </summary>
		public string cl_Active
		{
			get { return this._Active; }
			set { this._Active = value; }
		}
		/// <summary>
		/// Held as text although ct_ID is Int32. Comparing two IDs as strings orders "10" before
		/// "9" because '1' sorts before '9', so numeric ordering needs parsing first.
		/// </summary>
		public string cl_ID
		{
			get { return this._ID; }
			set { this._ID = value; }
		}
		public string cl_IDC
		{
			get { return this._IDC; }
			set { this._IDC = value; }
		}
		public string cl_VechNo
		{
			get { return this._VechNo; }
			set { this._VechNo = value; }
		}
		public string cl_VAlloteDate
		{
			get { return this._VAlloteDate; }
			set { this._VAlloteDate = value; }
		}
		public string cl_RunSep
		{
			get { return this._RunSep; }
			set { this._RunSep = value; }
		}
		public string cl_Dependents
		{
			get { return this._Dependents; }
			set { this._Dependents = value; }
		}
		public string cl_Child
		{
			get { return this._Child; }
			set { this._Child = value; }
		}
		/// <summary>
		/// Adding a column means adding a ct_ constant, a backing field and a cl_ property with the
		/// same suffix by hand, because nothing in this class derives one from another.
		/// </summary>
		public string cl_CaseDetails
		{
			get { return this._CaseDetails; }
			set { this._CaseDetails = value; }
		}
	}
}
