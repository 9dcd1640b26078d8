/*
 * Holds plain data for ledger lines, for cheque and bill-matching entries, and for three tables
 * named by their TableName constants (AccMst, AcGroup, AcSpecialDim). Every stored value is a
 * string, including amounts, rates, dates and flags, so parsing and checking are left to whoever
 * reads or writes these objects. Each table class pairs a ct_ constant, which holds a full CLR
 * type name as text, with a cl_ property of the same suffix that only stores and returns its
 * value. No member runs logic, touches shared or static state, or depends on call order, so fields
 * can be filled in any sequence.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;





namespace SeldaRix
{
    /// <summary>
    /// One ledger line carried as public string fields with no initialisers, so every field is null
    /// until assigned and nothing checks a value's format, sign or length when it is set.
    /// </summary>
    public class MLedger
    {
        public string yrcd;

        public string trcd;

        public string trno;

        public string trno1;

        /// <summary>
        /// The date is kept as text with no format enforced, so a DateTime.Parse by a reader
        /// follows the current culture's day and month order unless it passes an explicit format.
        /// </summary>
        public string trdt;

        public string accode;

        public string acName;

        public string acPostingType;

        public string grpcd;

        public string ccode;

        public string subdiv;

        public string cccode;

        public string refno;

        public string refdt;

        public string chqno;

        public string chqdt;

        public string mautag;

        public string descr;

        public string curcode;

        /// <summary>
        /// Amounts are text, so totals need a numeric parse first: "150.00" and "" are both
        /// accepted here, but decimal.Parse("") throws FormatException and decimal.Parse(null)
        /// throws ArgumentNullException.
        /// </summary>
        public string dramt;

        public string fdamt;

        public string cramt;

        public string fcamt;

        /// <summary>
        /// Rates share the text rule of the amounts above: a value such as "3.6725" is stored
        /// exactly as written, and no rounding or range check is applied.
        /// </summary>
        public string fcrte;

        public string bkrte;

        public string Xcode;

        public string Xgrpcd;

        public string duedate;

        public string recondate;

        public string adjamt;

        public string slno;

        public string trntype;

        /// <summary>
        /// Any string is accepted here; no set of allowed values is defined in this class.
        /// </summary>
        public string cancelled;

        public string refslno;

        public string LCNo;

        public string INVREF;

        public string KEYNO;

        public string jbcode;

        public string EmpCode;

        public string VehCode;

        public string MchCode;

        public string ItemCode;

        public string Add2Asset;

        public string DeptCode;

        public string BranchCode;

        /// <summary>
        /// Shares its name with tbl_AccMst.cl_ReferenceGRPCD, and grpcd, dramt, fdamt, cramt and
        /// fcamt likewise share names with AccMst members; the fields are independent, so copying
        /// between the two types is done field by field by the caller.
        /// </summary>
        public string ReferenceGRPCD;

        public string xReferenceGRPCD;

        public string PurchaseVoucherNo;

        /// <summary>
        /// The audit fields below hold users and timestamps as plain strings, with no automatic
        /// stamping when the object is created or changed.
        /// </summary>
        public string createdby;

        public string modifiedby;

        public string createdon;

        public string modifiedon;

        public string compcode;

        public string facode;

        public string addvalue;

        public string advcode;

        public string BILLNO;

        public string BILLDT;

        public string BCode;

        public string grsamt;

        public string vatamt;

        public string vattype;

        /// <summary>
        /// An explicit empty constructor that leaves every field null; because it is declared, new
        /// MLedger() still compiles if a constructor with parameters is added later.
        /// </summary>
        public MLedger()
        {
        }

    }

    /// <summary>
    /// A cheque-related adjustment entry as five string fields; trno, trcd, slno and adjamt reuse
    /// MLedger's field names, but no link between the types is enforced.
    /// </summary>
    public class CheqDisArray
    {
        public string trno;

        public string trcd;

        public string slno;

        /// <summary>
        /// A second serial kept apart from slno, so an entry can carry two different serial values
        /// at once.
        /// </summary>
        public string GridSlno;

        /// <summary>
        /// Held as text like MLedger.adjamt, so summing entries needs a decimal parse, and an empty
        /// or null value fails that parse.
        /// </summary>
        public string adjamt;

        /// <summary>
        /// Leaves all five fields null; callers set them after construction.
        /// </summary>
        public CheqDisArray()
        {
        }
    }

    /// <summary>
    /// One bill-matching entry: the matched document (year, code, number, serial), this voucher's
    /// line serial (gdxSLNO), the amounts and the tag OB (loaded), NE (new) or DD (deleted).
    /// </summary>
    public class DueArray
    {
        /// <summary>
        /// The four fields from gdYRCD to gdSLNO together identify the matched document; a lookup
        /// that uses fewer of them can hit more than one row.
        /// </summary>
        public string gdYRCD;
        public string gdTRCD;
        public string gdTRNO;
        public string gdSLNO;
        /// <summary>
        /// Kept apart from gdSLNO so the matched document's serial and this voucher's line serial
        /// can differ.
        /// </summary>
        public string gdxSLNO;
        /// <summary>
        /// The three amount fields are separate strings and nothing keeps them in step; changing
        /// one does not update the others.
        /// </summary>
        public string gdADJAMT;
        public string gdADJAMTF;
        public string gdCurADJAMT;
        /// <summary>
        /// Any string is stored; the OB, NE and DD tags named above are not checked, so a misspelt
        /// tag is kept unchanged.
        /// </summary>
        public string gdRECTAG;

        /// <summary>
        /// Leaves every field null, including the tag, so an entry built this way has no tag until
        /// one is assigned.
        /// </summary>
        public DueArray()
        {
        }
    }

    /// <summary>
    /// Describes AccMst: each ct_ constant names a column's CLR type as text, and each cl_ property
    /// of the same suffix holds that column's value as a string whatever type the constant names.
    /// </summary>
    public class tbl_AccMst
    {
        /// <summary>
        /// A compile-time constant, so assemblies that reference it bake the value in and must be
        /// rebuilt if it changes.
        /// </summary>
        public const string TableName = "AccMst";

        /// <summary>
        /// The ct_ constants only hold type names as text; none of the properties below use them,
        /// so a conversion to the named type happens in the caller or not at all.
        /// </summary>
        public const string ct_accode = "System.String";

        public const string ct_grpcd = "System.String";

        public const string ct_ccode = "System.String";

        public const string ct_name = "System.String";

        public const string ct_curcode = "System.String";

        /// <summary>
        /// Names System.Decimal while cl_buyrate stores a string; a caller converting with
        /// decimal.Parse must handle culture, since "1,5" reads differently under cultures with a
        /// comma or a dot as the decimal separator.
        /// </summary>
        public const string ct_buyrate = "System.Decimal";

        public const string ct_sellrate = "System.Decimal";

        public const string ct_budget = "System.String";

        public const string ct_slman = "System.String";

        public const string ct_slloc = "System.String";

        public const string ct_bdgval = "System.String";

        public const string ct_cperson = "System.String";

        public const string ct_cdesg = "System.String";

        public const string ct_add1 = "System.String";

        public const string ct_tel = "System.String";

        public const string ct_tel1 = "System.String";

        public const string ct_tel2 = "System.String";

        public const string ct_faX = "System.String";

        public const string ct_crdays = "System.Decimal";

        public const string ct_crlimit = "System.Decimal";

        public const string ct_lcused = "System.Decimal";

        public const string ct_adjmtd = "System.Decimal";

        public const string ct_bmatch = "System.String";

        public const string ct_stmac = "System.Decimal";

        public const string ct_dramt = "System.Decimal";

        public const string ct_fdamt = "System.Decimal";

        public const string ct_cramt = "System.Decimal";

        public const string ct_fcamt = "System.Decimal";

        public const string ct_email = "System.String";

        public const string ct_notes = "System.String";

        public const string ct_REFAC = "System.String";

        /// <summary>
        /// The first DateTime column; its value is still stored as a string in cl_PRUPDDT, and an
        /// empty string does not parse as a date.
        /// </summary>
        public const string ct_PRUPDDT = "System.DateTime";

        public const string ct_acperson = "System.String";

        public const string ct_mobile = "System.String";

        public const string ct_website = "System.String";

        public const string ct_activedt = "System.DateTime";

        public const string ct_lastupd = "System.DateTime";

        /// <summary>
        /// Names System.Boolean; a caller converting with bool.Parse accepts "True" or "false" in
        /// any case, but "1" or "Y" throws FormatException.
        /// </summary>
        public const string ct_regular = "System.Boolean";

        public const string ct_cperson1 = "System.String";

        public const string ct_cdesg1 = "System.String";

        public const string ct_email1 = "System.String";

        public const string ct_faX1 = "System.String";

        public const string ct_tel3 = "System.String";

        public const string ct_referececode = "System.String";

        public const string ct_ReferenceGRPCD = "System.String";

        public const string ct_IndusType = "System.String";

        public const string ct_CustSuppType = "System.String";

        public const string ct_Rating = "System.String";

        public const string ct_Area = "System.String";

        public const string ct_Country = "System.String";

        public const string ct_DrCrLink = "System.String";

        public const string ct_LdgrGrpCode = "System.String";

        /// <summary>
        /// Names System.Int32; int.Parse on the stored text rejects "2.5" and any value above
        /// Int32.MaxValue.
        /// </summary>
        public const string ct_blocked = "System.Int32";

        public const string ct_ALERT = "System.String";

        public const string ct_halert = "System.Boolean";

        public const string ct_newadd = "System.String";

        public const string ct_exporder = "System.String";

        public const string ct_PostingType = "System.String";

        /// <summary>
        /// The seven ratio constants from here to ct_HS_Ratio all name System.Int32, so a
        /// fractional ratio such as "12.5" cannot be converted to that type without losing the
        /// fraction.
        /// </summary>
        public const string ct_CL_Ratio = "System.Int32";

        public const string ct_ZU_Ratio = "System.Int32";

        public const string ct_HK_Ratio = "System.Int32";

        public const string ct_PL_Ratio = "System.Int32";

        public const string ct_EV_Ratio = "System.Int32";

        public const string ct_SD_Ratio = "System.Int32";

        public const string ct_HS_Ratio = "System.Int32";

        public const string ct_LicenseNo = "System.String";

        public const string ct_LicenseDt = "System.DateTime";

        public const string ct_TaxRegNo = "System.String";

        public const string ct_Emirate = "System.String";

        public const string ct_UpdtUser = "System.String";

        /// <summary>
        /// Each private backing field is reached only through its cl_ property, and none is
        /// initialised, so every property returns null until set.
        /// </summary>
        private string _accode;
        /// <summary>
        /// The setter stores the value as given, with no trimming, case change or null check, and
        /// the getter returns the same string reference.
        /// </summary>
        public string cl_accode
        {
            get
            {
                return this._accode;
            }
            set
            {
                this._accode = value;
            }
        }

        private string _grpcd;
        public string cl_grpcd
        {
            get
            {
                return this._grpcd;
            }
            set
            {
                this._grpcd = value;
            }
        }

        private string _ccode;
        public string cl_ccode
        {
            get
            {
                return this._ccode;
            }
            set
            {
                this._ccode = value;
            }
        }

        private string _name;
        public string cl_name
        {
            get
            {
                return this._name;
            }
            set
            {
                this._name = value;
            }
        }

        private string _curcode;
        public string cl_curcode
        {
            get
            {
                return this._curcode;
            }
            set
            {
                this._curcode = value;
            }
        }

        private string _buyrate;
        /// <summary>
        /// Stored as text although ct_buyrate names System.Decimal: setting "3.6725" returns
        /// "3.6725", and setting "abc" is also accepted without error.
        /// </summary>
        public string cl_buyrate
        {
            get
            {
                return this._buyrate;
            }
            set
            {
                this._buyrate = value;
            }
        }

        private string _sellrate;
        public string cl_sellrate
        {
            get
            {
                return this._sellrate;
            }
            set
            {
                this._sellrate = value;
            }
        }

        private string _budget;
        public string cl_budget
        {
            get
            {
                return this._budget;
            }
            set
            {
                this._budget = value;
            }
        }

        private string _slman;
        public string cl_slman
        {
            get
            {
                return this._slman;
            }
            set
            {
                this._slman = value;
            }
        }

        private string _slloc;
        public string cl_slloc
        {
            get
            {
                return this._slloc;
            }
            set
            {
                this._slloc = value;
            }
        }

        private string _bdgval;
        public string cl_bdgval
        {
            get
            {
                return this._bdgval;
            }
            set
            {
                this._bdgval = value;
            }
        }

        private string _cperson;
        public string cl_cperson
        {
            get
            {
                return this._cperson;
            }
            set
            {
                this._cperson = value;
            }
        }

        private string _cdesg;
        public string cl_cdesg
        {
            get
            {
                return this._cdesg;
            }
            set
            {
                this._cdesg = value;
            }
        }

        private string _add1;
        public string cl_add1
        {
            get
            {
                return this._add1;
            }
            set
            {
                this._add1 = value;
            }
        }

        private string _tel;
        public string cl_tel
        {
            get
            {
                return this._tel;
            }
            set
            {
                this._tel = value;
            }
        }

        private string _tel1;
        public string cl_tel1
        {
            get
            {
                return this._tel1;
            }
            set
            {
                this._tel1 = value;
            }
        }

        private string _tel2;
        public string cl_tel2
        {
            get
            {
                return this._tel2;
            }
            set
            {
                this._tel2 = value;
            }
        }

        private string _faX;
        public string cl_faX
        {
            get
            {
                return this._faX;
            }
            set
            {
                this._faX = value;
            }
        }

        private string _crdays;
        public string cl_crdays
        {
            get
            {
                return this._crdays;
            }
            set
            {
                this._crdays = value;
            }
        }

        private string _crlimit;
        public string cl_crlimit
        {
            get
            {
                return this._crlimit;
            }
            set
            {
                this._crlimit = value;
            }
        }

        private string _lcused;
        public string cl_lcused
        {
            get
            {
                return this._lcused;
            }
            set
            {
                this._lcused = value;
            }
        }

        private string _adjmtd;
        public string cl_adjmtd
        {
            get
            {
                return this._adjmtd;
            }
            set
            {
                this._adjmtd = value;
            }
        }

        private string _bmatch;
        public string cl_bmatch
        {
            get
            {
                return this._bmatch;
            }
            set
            {
                this._bmatch = value;
            }
        }

        private string _stmac;
        public string cl_stmac
        {
            get
            {
                return this._stmac;
            }
            set
            {
                this._stmac = value;
            }
        }

        private string _dramt;
        public string cl_dramt
        {
            get
            {
                return this._dramt;
            }
            set
            {
                this._dramt = value;
            }
        }

        private string _fdamt;
        public string cl_fdamt
        {
            get
            {
                return this._fdamt;
            }
            set
            {
                this._fdamt = value;
            }
        }

        private string _cramt;
        public string cl_cramt
        {
            get
            {
                return this._cramt;
            }
            set
            {
                this._cramt = value;
            }
        }

        private string _fcamt;
        public string cl_fcamt
        {
            get
            {
                return this._fcamt;
            }
            set
            {
                this._fcamt = value;
            }
        }

        private string _email;
        public string cl_email
        {
            get
            {
                return this._email;
            }
            set
            {
                this._email = value;
            }
        }

        private string _notes;
        public string cl_notes
        {
            get
            {
                return this._notes;
            }
            set
            {
                this._notes = value;
            }
        }

        private string _refac;
        public string cl_REFAC
        {
            get
            {
                return this._refac;
            }
            set
            {
                this._refac = value;
            }
        }

        private string _prupddt;
        /// <summary>
        /// Holds a DateTime column as a string; no format is enforced, so two writers using
        /// different date formats can leave values that sort or compare differently as text.
        /// </summary>
        public string cl_PRUPDDT
        {
            get
            {
                return this._prupddt;
            }
            set
            {
                this._prupddt = value;
            }
        }

        private string _acperson;
        public string cl_acperson
        {
            get
            {
                return this._acperson;
            }
            set
            {
                this._acperson = value;
            }
        }

        private string _mobile;
        public string cl_mobile
        {
            get
            {
                return this._mobile;
            }
            set
            {
                this._mobile = value;
            }
        }

        private string _website;
        public string cl_website
        {
            get
            {
                return this._website;
            }
            set
            {
                this._website = value;
            }
        }

        private string _activedt;
        public string cl_activedt
        {
            get
            {
                return this._activedt;
            }
            set
            {
                this._activedt = value;
            }
        }

        private string _lastupd;
        public string cl_lastupd
        {
            get
            {
                return this._lastupd;
            }
            set
            {
                this._lastupd = value;
            }
        }

        private string _regular;
        /// <summary>
        /// A Boolean column held as text: "True", "true" and "1" are stored as three distinct
        /// strings, though only the first two would pass bool.Parse.
        /// </summary>
        public string cl_regular
        {
            get
            {
                return this._regular;
            }
            set
            {
                this._regular = value;
            }
        }

        private string _cperson1;
        public string cl_cperson1
        {
            get
            {
                return this._cperson1;
            }
            set
            {
                this._cperson1 = value;
            }
        }

        private string _cdesg1;
        public string cl_cdesg1
        {
            get
            {
                return this._cdesg1;
            }
            set
            {
                this._cdesg1 = value;
            }
        }

        private string _email1;
        public string cl_email1
        {
            get
            {
                return this._email1;
            }
            set
            {
                this._email1 = value;
            }
        }

        private string _faX1;
        public string cl_faX1
        {
            get
            {
                return this._faX1;
            }
            set
            {
                this._faX1 = value;
            }
        }

        private string _tel3;
        public string cl_tel3
        {
            get
            {
                return this._tel3;
            }
            set
            {
                this._tel3 = value;
            }
        }

        private string _referececode;
        /// <summary>
        /// The property name keeps the spelling of its ct_referececode constant, so code that
        /// matches constants to properties by suffix still pairs them.
        /// </summary>
        public string cl_referececode
        {
            get
            {
                return this._referececode;
            }
            set
            {
                this._referececode = value;
            }
        }

        private string _referenceGrpcd;
        public string cl_ReferenceGRPCD
        {
            get
            {
                return this._referenceGrpcd;
            }
            set
            {
                this._referenceGrpcd = value;
            }
        }

        private string _indusType;
        public string cl_IndusType
        {
            get
            {
                return this._indusType;
            }
            set
            {
                this._indusType = value;
            }
        }

        private string _custSuppType;
        public string cl_CustSuppType
        {
            get
            {
                return this._custSuppType;
            }
            set
            {
                this._custSuppType = value;
            }
        }

        private string _rating;
        public string cl_Rating
        {
            get
            {
                return this._rating;
            }
            set
            {
                this._rating = value;
            }
        }

        private string _area;
        public string cl_Area
        {
            get
            {
                return this._area;
            }
            set
            {
                this._area = value;
            }
        }

        private string _country;
        public string cl_Country
        {
            get
            {
                return this._country;
            }
            set
            {
                this._country = value;
            }
        }

        private string _drCrLink;
        public string cl_DrCrLink
        {
            get
            {
                return this._drCrLink;
            }
            set
            {
                this._drCrLink = value;
            }
        }

        private string _ldgrGrpCode;
        public string cl_LdgrGrpCode
        {
            get
            {
                return this._ldgrGrpCode;
            }
            set
            {
                this._ldgrGrpCode = value;
            }
        }

        private string _blocked;
        /// <summary>
        /// An Int32 column held as text; a caller testing it as a number must parse it first, and
        /// null or "" fails int.Parse.
        /// </summary>
        public string cl_blocked
        {
            get
            {
                return this._blocked;
            }
            set
            {
                this._blocked = value;
            }
        }

        private string _alert;
        /// <summary>
        /// cl_ALERT and cl_halert are separate columns of different named types, String and
        /// Boolean, and setting one never changes the other.
        /// </summary>
        public string cl_ALERT
        {
            get
            {
                return this._alert;
            }
            set
            {
                this._alert = value;
            }
        }

        private string _halert;
        public string cl_halert
        {
            get
            {
                return this._halert;
            }
            set
            {
                this._halert = value;
            }
        }

        private string _newadd;
        public string cl_newadd
        {
            get
            {
                return this._newadd;
            }
            set
            {
                this._newadd = value;
            }
        }

        private string _exporder;
        public string cl_exporder
        {
            get
            {
                return this._exporder;
            }
            set
            {
                this._exporder = value;
            }
        }

        private string _postingType;
        public string cl_PostingType
        {
            get
            {
                return this._postingType;
            }
            set
            {
                this._postingType = value;
            }
        }

        private string _clRatio;
        /// <summary>
        /// The ratio properties each store their own string and are never summed or checked against
        /// one another here.
        /// </summary>
        public string cl_CL_Ratio
        {
            get
            {
                return this._clRatio;
            }
            set
            {
                this._clRatio = value;
            }
        }

        private string _zuRatio;
        public string cl_ZU_Ratio
        {
            get
            {
                return this._zuRatio;
            }
            set
            {
                this._zuRatio = value;
            }
        }

        private string _hkRatio;
        public string cl_HK_Ratio
        {
            get
            {
                return this._hkRatio;
            }
            set
            {
                this._hkRatio = value;
            }
        }

        private string _plRatio;
        public string cl_PL_Ratio
        {
            get
            {
                return this._plRatio;
            }
            set
            {
                this._plRatio = value;
            }
        }

        private string _evRatio;
        public string cl_EV_Ratio
        {
            get
            {
                return this._evRatio;
            }
            set
            {
                this._evRatio = value;
            }
        }

        private string _sdRatio;
        public string cl_SD_Ratio
        {
            get
            {
                return this._sdRatio;
            }
            set
            {
                this._sdRatio = value;
            }
        }

        private string _hsRatio;
        public string cl_HS_Ratio
        {
            get
            {
                return this._hsRatio;
            }
            set
            {
                this._hsRatio = value;
            }
        }

        private string _licenseNo;
        public string cl_LicenseNo
        {
            get
            {
                return this._licenseNo;
            }
            set
            {
                this._licenseNo = value;
            }
        }

        private string _licenseDt;
        /// <summary>
        /// A DateTime column held as text, under the same parsing rule as cl_PRUPDDT.
        /// </summary>
        public string cl_LicenseDt
        {
            get
            {
                return this._licenseDt;
            }
            set
            {
                this._licenseDt = value;
            }
        }

        private string _taxRegNo;
        public string cl_TaxRegNo
        {
            get
            {
                return this._taxRegNo;
            }
            set
            {
                this._taxRegNo = value;
            }
        }

        private string _emirate;
        public string cl_Emirate
        {
            get
            {
                return this._emirate;
            }
            set
            {
                this._emirate = value;
            }
        }

        private string _updtUser;
        /// <summary>
        /// Stored as given; nothing in this class fills it in automatically when another property
        /// changes.
        /// </summary>
        public string cl_UpdtUser
        {
            get
            {
                return this._updtUser;
            }
            set
            {
                this._updtUser = value;
            }
        }
    }

    /// <summary>
    /// Describes AcGroup with the same pattern as tbl_AccMst: ct_ constants naming CLR types as
    /// text, and string-backed cl_ properties with the same suffixes.
    /// </summary>
    public class tbl_AcGroup
    {
        /// <summary>
        /// A const value, compiled into callers in the same way as tbl_AccMst.TableName.
        /// </summary>
        public const string TableName = "AcGroup";

        public const string ct_GRPCD = "System.String";

        public const string ct_GPSNM = "System.String";

        public const string ct_BUDGSH = "System.String";

        public const string ct_DIVISH = "System.String";

        public const string ct_FCODE = "System.String";

        public const string ct_TCODE = "System.String";

        /// <summary>
        /// OPBAL, CRAMT and DBAMT name System.Decimal, while their properties hold strings that
        /// need parsing before any arithmetic.
        /// </summary>
        public const string ct_OPBAL = "System.Decimal";

        public const string ct_BLTYPE = "System.String";

        public const string ct_CRAMT = "System.Decimal";

        public const string ct_DBAMT = "System.Decimal";

        /// <summary>
        /// grporder and BSPLORDER name System.Int32; as strings they sort as text, so "10" comes
        /// before "9" unless they are parsed first.
        /// </summary>
        public const string ct_grporder = "System.Int32";

        public const string ct_trbalgrp = "System.String";

        public const string ct_BSPLORDER = "System.Int32";

        public const string ct_BSPLDESC = "System.String";

        public const string ct_BSPLGRP = "System.String";

        public const string ct_BSPLTYPE = "System.String";

        private string _grpcd;
        /// <summary>
        /// Stored unchanged, like every cl_ property in these classes, with no trimming or
        /// validation.
        /// </summary>
        public string cl_GRPCD
        {
            get
            {
                return this._grpcd;
            }
            set
            {
                this._grpcd = value;
            }
        }

        private string _gpsnm;
        public string cl_GPSNM
        {
            get
            {
                return this._gpsnm;
            }
            set
            {
                this._gpsnm = value;
            }
        }

        private string _budgsh;
        public string cl_BUDGSH
        {
            get
            {
                return this._budgsh;
            }
            set
            {
                this._budgsh = value;
            }
        }

        private string _divish;
        public string cl_DIVISH
        {
            get
            {
                return this._divish;
            }
            set
            {
                this._divish = value;
            }
        }

        private string _fcode;
        public string cl_FCODE
        {
            get
            {
                return this._fcode;
            }
            set
            {
                this._fcode = value;
            }
        }

        private string _tcode;
        public string cl_TCODE
        {
            get
            {
                return this._tcode;
            }
            set
            {
                this._tcode = value;
            }
        }

        private string _opbal;
        /// <summary>
        /// A decimal column held as text; for example, adding "100" and "50" as strings yields
        /// "10050", not 150, unless both are parsed first.
        /// </summary>
        public string cl_OPBAL
        {
            get
            {
                return this._opbal;
            }
            set
            {
                this._opbal = value;
            }
        }

        private string _bltype;
        public string cl_BLTYPE
        {
            get
            {
                return this._bltype;
            }
            set
            {
                this._bltype = value;
            }
        }

        private string _cramt;
        public string cl_CRAMT
        {
            get
            {
                return this._cramt;
            }
            set
            {
                this._cramt = value;
            }
        }

        private string _dbamt;
        public string cl_DBAMT
        {
            get
            {
                return this._dbamt;
            }
            set
            {
                this._dbamt = value;
            }
        }

        private string _grporder;
        /// <summary>
        /// Returns the raw text; ordering by this property without parsing gives the text order
        /// described at ct_grporder.
        /// </summary>
        public string cl_grporder
        {
            get
            {
                return this._grporder;
            }
            set
            {
                this._grporder = value;
            }
        }

        private string _trbalgrp;
        public string cl_trbalgrp
        {
            get
            {
                return this._trbalgrp;
            }
            set
            {
                this._trbalgrp = value;
            }
        }

        private string _bsplorder;
        /// <summary>
        /// Held as text like cl_grporder, with the same ordering rule.
        /// </summary>
        public string cl_BSPLORDER
        {
            get
            {
                return this._bsplorder;
            }
            set
            {
                this._bsplorder = value;
            }
        }

        private string _bspldesc;
        public string cl_BSPLDESC
        {
            get
            {
                return this._bspldesc;
            }
            set
            {
                this._bspldesc = value;
            }
        }

        private string _bsplgrp;
        public string cl_BSPLGRP
        {
            get
            {
                return this._bsplgrp;
            }
            set
            {
                this._bsplgrp = value;
            }
        }

        private string _bspltype;
        public string cl_BSPLTYPE
        {
            get
            {
                return this._bspltype;
            }
            set
            {
                this._bspltype = value;
            }
        }
    }

    /// <summary>
    /// Describes AcSpecialDim, four columns in the same constant-and-property pattern as the other
    /// table classes.
    /// </summary>
    public class tbl_AcSpecialDim
    {
        public const string TableName = "AcSpecialDim";

        public const string ct_Acc = "System.String";

        /// <summary>
        /// Names System.Decimal while cl_Dim stores a string, so the value needs a decimal parse
        /// before numeric use.
        /// </summary>
        public const string ct_Dim = "System.Decimal";

        public const string ct_Sector = "System.String";

        public const string ct_Acname = "System.String";

        private string _acc;
        public string cl_Acc
        {
            get
            {
                return this._acc;
            }
            set
            {
                this._acc = value;
            }
        }

        private string _dim;
        /// <summary>
        /// Stores any text, for example "2.50", exactly as given; trailing zeros and spacing are
        /// kept as written.
        /// </summary>
        public string cl_Dim
        {
            get
            {
                return this._dim;
            }
            set
            {
                this._dim = value;
            }
        }

        private string _sector;
        public string cl_Sector
        {
            get
            {
                return this._sector;
            }
            set
            {
                this._sector = value;
            }
        }

        private string _acname;
        /// <summary>
        /// Kept apart from tbl_AccMst.cl_name; nothing here keeps the two names in step when one of
        /// them changes.
        /// </summary>
        public string cl_Acname
        {
            get
            {
                return this._acname;
            }
            set
            {
                this._acname = value;
            }
        }
    }
}
