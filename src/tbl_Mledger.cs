/*
 * Describes one row of the Mledger table as plain strings. TableName holds the table name, each
 * ct_ constant records the .NET type name of a column, and each cl_ property reads and writes a
 * private string field for that column. The three parts for one column share a suffix, as in
 * ct_dramt, _dramt and cl_dramt, and that match is case-sensitive. The properties hold text only.
 * Nothing here converts a value to the type its ct_ constant names, checks it, or ties one
 * property to another, so callers can set them in any order.
 */
using System;

namespace SeldaRix {
    /// <summary>
    /// Every column value is kept as a string whatever its ct_ type. A new instance therefore
    /// starts with all cl_ properties null, and each column that no caller sets stays null.
    /// </summary>
    public class tbl_Mledger {
        /// <summary>
        /// This is a const, so its value is copied into any code compiled against it, and changing
        /// it means rebuilding that code too.
        /// </summary>
        public const string TableName = "Mledger";

        /// <summary>
        /// The ct_ values use the full-name form of a framework type, such as System.String, which
        /// is the form Type.GetType accepts. A misspelt value would still compile, since these are
        /// plain strings.
        /// </summary>
        public const string ct_yrcd = "System.String";

        public const string ct_trcd = "System.String";

        public const string ct_trno = "System.String";

        public const string ct_trno1 = "System.String";

        /// <summary>
        /// ct_trdt names DateTime, but cl_trdt holds text, so the date format is whatever the
        /// caller put in. Two rows for the same day written differently compare unequal as strings.
        /// </summary>
        public const string ct_trdt = "System.DateTime";

        public const string ct_accode = "System.String";

        public const string ct_grpcd = "System.String";

        public const string ct_ccode = "System.String";

        public const string ct_subdiv = "System.String";

        public const string ct_cccode = "System.String";

        public const string ct_refno = "System.String";

        public const string ct_refdt = "System.DateTime";

        public const string ct_chqno = "System.String";

        public const string ct_chqdt = "System.DateTime";

        public const string ct_mautag = "System.String";

        public const string ct_descr = "System.String";

        public const string ct_curcode = "System.String";

        /// <summary>
        /// The amount and rate columns in this class, from dramt through bkrte and also adjamt,
        /// addvalue, grsamt, vatamt and VatPer, are all typed Decimal, while tbl_OpBal types its
        /// amounts Double. Text such as 0.1 parses exactly to Decimal but only approximately to
        /// Double.
        /// </summary>
        public const string ct_dramt = "System.Decimal";

        public const string ct_fdamt = "System.Decimal";

        public const string ct_cramt = "System.Decimal";

        public const string ct_fcamt = "System.Decimal";

        public const string ct_fcrte = "System.Decimal";

        public const string ct_bkrte = "System.Decimal";

        public const string ct_Xcode = "System.String";

        public const string ct_Xgrpcd = "System.String";

        public const string ct_duedate = "System.DateTime";

        public const string ct_recondate = "System.DateTime";

        public const string ct_adjamt = "System.Decimal";

        /// <summary>
        /// ct_slno is Decimal while ct_refslno is Int32, so a value copied between the two as text
        /// parses as Int32 only if it has no fractional part: 3 parses, but 3.5 fails.
        /// </summary>
        public const string ct_slno = "System.Decimal";

        public const string ct_trntype = "System.String";

        public const string ct_cancelled = "System.String";

        public const string ct_refslno = "System.Int32";

        public const string ct_LCNo = "System.String";

        public const string ct_INVREF = "System.String";

        public const string ct_KEYNO = "System.String";

        public const string ct_jbcode = "System.String";

        public const string ct_EmpCode = "System.String";

        public const string ct_VehCode = "System.String";

        public const string ct_MchCode = "System.String";

        public const string ct_ItemCode = "System.String";

        public const string ct_Add2Asset = "System.String";

        public const string ct_DeptCode = "System.String";

        public const string ct_BranchCode = "System.String";

        public const string ct_ReferenceGRPCD = "System.String";

        public const string ct_xReferenceGRPCD = "System.String";

        public const string ct_PurchaseVoucherNo = "System.String";

        public const string ct_createdby = "System.String";

        public const string ct_modifiedby = "System.String";

        public const string ct_createdon = "System.DateTime";

        public const string ct_modifiedon = "System.DateTime";

        public const string ct_compcode = "System.String";

        public const string ct_facode = "System.String";

        public const string ct_addvalue = "System.Decimal";

        public const string ct_advcode = "System.String";

        public const string ct_BILLNO = "System.String";

        public const string ct_BILLDT = "System.DateTime";

        /// <summary>
        /// ct_BCode and ct_refslno are the only two Int32 columns in this table; the rest are
        /// String, DateTime or Decimal.
        /// </summary>
        public const string ct_BCode = "System.Int32";

        public const string ct_grsamt = "System.Decimal";

        public const string ct_vatamt = "System.Decimal";

        public const string ct_vattype = "System.String";

        public const string ct_VatPer = "System.Decimal";

        public const string ct_AWBRef = "System.String";

        public const string ct_RunRef = "System.String";

        /// <summary>
        /// adj is a public field with no ct_ constant, no private backing field and no cl_
        /// property, so it sits outside the ct_/cl_ naming pattern that every other column follows.
        /// It is null until assigned.
        /// </summary>
        public string adj;

        /// <summary>
        /// There is one private string per column, named with a leading underscore and the column
        /// suffix, and each is reachable only through its cl_ property.
        /// </summary>
        private string _yrcd;

        private string _trcd;

        private string _trno;

        private string _trno1;

        private string _trdt;

        private string _accode;

        private string _grpcd;

        private string _ccode;

        private string _subdiv;

        private string _cccode;

        private string _refno;

        private string _refdt;

        private string _chqno;

        private string _chqdt;

        private string _mautag;

        private string _descr;

        private string _curcode;

        /// <summary>
        /// _dramt and the other amount fields keep the caller's text as given. Formatting such as a
        /// thousands separator or a decimal comma survives here and only matters if the text is
        /// later parsed.
        /// </summary>
        private string _dramt;

        private string _fdamt;

        private string _cramt;

        private string _fcamt;

        private string _fcrte;

        private string _bkrte;

        private string _Xcode;

        private string _Xgrpcd;

        private string _duedate;

        private string _recondate;

        private string _adjamt;

        private string _slno;

        private string _trntype;

        private string _cancelled;

        private string _refslno;

        private string _LCNo;

        private string _INVREF;

        private string _KEYNO;

        private string _jbcode;

        private string _EmpCode;

        private string _VehCode;

        private string _MchCode;

        private string _ItemCode;

        private string _Add2Asset;

        private string _DeptCode;

        private string _BranchCode;

        private string _ReferenceGRPCD;

        private string _xReferenceGRPCD;

        private string _PurchaseVoucherNo;

        private string _createdby;

        private string _modifiedby;

        private string _createdon;

        private string _modifiedon;

        private string _compcode;

        private string _facode;

        private string _addvalue;

        private string _advcode;

        private string _BILLNO;

        private string _BILLDT;

        private string _BCode;

        private string _grsamt;

        private string _vatamt;

        private string _vattype;

        private string _VatPer;

        private string _AWBRef;

        private string _RunRef;

        /// <summary>
        /// Every cl_ property is a plain pass-through: get returns the backing field and set
        /// overwrites it. There is no trimming, null check, parsing or change notification, so
        /// setting the same value twice, or setting null, has no other effect.
        /// </summary>
        public string cl_yrcd {
            get => _yrcd;
            set => _yrcd = value;
        }

        public string cl_trcd {
            get => _trcd;
            set => _trcd = value;
        }

        public string cl_trno {
            get => _trno;
            set => _trno = value;
        }

        public string cl_trno1 {
            get => _trno1;
            set => _trno1 = value;
        }

        public string cl_trdt {
            get => _trdt;
            set => _trdt = value;
        }

        public string cl_accode {
            get => _accode;
            set => _accode = value;
        }

        public string cl_grpcd {
            get => _grpcd;
            set => _grpcd = value;
        }

        public string cl_ccode {
            get => _ccode;
            set => _ccode = value;
        }

        public string cl_subdiv {
            get => _subdiv;
            set => _subdiv = value;
        }

        public string cl_cccode {
            get => _cccode;
            set => _cccode = value;
        }

        public string cl_refno {
            get => _refno;
            set => _refno = value;
        }

        public string cl_refdt {
            get => _refdt;
            set => _refdt = value;
        }

        public string cl_chqno {
            get => _chqno;
            set => _chqno = value;
        }

        public string cl_chqdt {
            get => _chqdt;
            set => _chqdt = value;
        }

        public string cl_mautag {
            get => _mautag;
            set => _mautag = value;
        }

        public string cl_descr {
            get => _descr;
            set => _descr = value;
        }

        public string cl_curcode {
            get => _curcode;
            set => _curcode = value;
        }

        /// <summary>
        /// cl_dramt accepts any string. For example, cl_dramt = "1250.50" stores exactly that text,
        /// and "abc" is stored the same way, since no Decimal parse happens here.
        /// </summary>
        public string cl_dramt {
            get => _dramt;
            set => _dramt = value;
        }

        public string cl_fdamt {
            get => _fdamt;
            set => _fdamt = value;
        }

        public string cl_cramt {
            get => _cramt;
            set => _cramt = value;
        }

        public string cl_fcamt {
            get => _fcamt;
            set => _fcamt = value;
        }

        public string cl_fcrte {
            get => _fcrte;
            set => _fcrte = value;
        }

        public string cl_bkrte {
            get => _bkrte;
            set => _bkrte = value;
        }

        public string cl_Xcode {
            get => _Xcode;
            set => _Xcode = value;
        }

        public string cl_Xgrpcd {
            get => _Xgrpcd;
            set => _Xgrpcd = value;
        }

        public string cl_duedate {
            get => _duedate;
            set => _duedate = value;
        }

        public string cl_recondate {
            get => _recondate;
            set => _recondate = value;
        }

        public string cl_adjamt {
            get => _adjamt;
            set => _adjamt = value;
        }

        public string cl_slno {
            get => _slno;
            set => _slno = value;
        }

        public string cl_trntype {
            get => _trntype;
            set => _trntype = value;
        }

        public string cl_cancelled {
            get => _cancelled;
            set => _cancelled = value;
        }

        public string cl_refslno {
            get => _refslno;
            set => _refslno = value;
        }

        public string cl_LCNo {
            get => _LCNo;
            set => _LCNo = value;
        }

        public string cl_INVREF {
            get => _INVREF;
            set => _INVREF = value;
        }

        public string cl_KEYNO {
            get => _KEYNO;
            set => _KEYNO = value;
        }

        public string cl_jbcode {
            get => _jbcode;
            set => _jbcode = value;
        }

        public string cl_EmpCode {
            get => _EmpCode;
            set => _EmpCode = value;
        }

        public string cl_VehCode {
            get => _VehCode;
            set => _VehCode = value;
        }

        public string cl_MchCode {
            get => _MchCode;
            set => _MchCode = value;
        }

        public string cl_ItemCode {
            get => _ItemCode;
            set => _ItemCode = value;
        }

        public string cl_Add2Asset {
            get => _Add2Asset;
            set => _Add2Asset = value;
        }

        public string cl_DeptCode {
            get => _DeptCode;
            set => _DeptCode = value;
        }

        public string cl_BranchCode {
            get => _BranchCode;
            set => _BranchCode = value;
        }

        public string cl_ReferenceGRPCD {
            get => _ReferenceGRPCD;
            set => _ReferenceGRPCD = value;
        }

        public string cl_xReferenceGRPCD {
            get => _xReferenceGRPCD;
            set => _xReferenceGRPCD = value;
        }

        public string cl_PurchaseVoucherNo {
            get => _PurchaseVoucherNo;
            set => _PurchaseVoucherNo = value;
        }

        public string cl_createdby {
            get => _createdby;
            set => _createdby = value;
        }

        public string cl_modifiedby {
            get => _modifiedby;
            set => _modifiedby = value;
        }

        /// <summary>
        /// cl_createdon and cl_modifiedon are independent strings, and nothing here sets either one
        /// when another property changes.
        /// </summary>
        public string cl_createdon {
            get => _createdon;
            set => _createdon = value;
        }

        public string cl_modifiedon {
            get => _modifiedon;
            set => _modifiedon = value;
        }

        public string cl_compcode {
            get => _compcode;
            set => _compcode = value;
        }

        public string cl_facode {
            get => _facode;
            set => _facode = value;
        }

        public string cl_addvalue {
            get => _addvalue;
            set => _addvalue = value;
        }

        public string cl_advcode {
            get => _advcode;
            set => _advcode = value;
        }

        public string cl_BILLNO {
            get => _BILLNO;
            set => _BILLNO = value;
        }

        public string cl_BILLDT {
            get => _BILLDT;
            set => _BILLDT = value;
        }

        /// <summary>
        /// cl_BCode holds an Int32 column as text, so "007" and "7" are different strings here even
        /// though both parse to 7.
        /// </summary>
        public string cl_BCode {
            get => _BCode;
            set => _BCode = value;
        }

        public string cl_grsamt {
            get => _grsamt;
            set => _grsamt = value;
        }

        public string cl_vatamt {
            get => _vatamt;
            set => _vatamt = value;
        }

        public string cl_vattype {
            get => _vattype;
            set => _vattype = value;
        }

        public string cl_VatPer {
            get => _VatPer;
            set => _VatPer = value;
        }

        public string cl_AWBRef {
            get => _AWBRef;
            set => _AWBRef = value;
        }

        /// <summary>
        /// cl_RunRef is the last column. A new column needs all three parts, the ct_ constant, the
        /// private field and the cl_ property, with the same suffix to stay in the pattern.
        /// </summary>
        public string cl_RunRef {
            get => _RunRef;
            set => _RunRef = value;
        }
    }
}
