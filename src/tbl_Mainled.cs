/*
 * Describes one row of the Mainled table as a plain data holder: a table-name constant, one
 * type-name constant per column, and a string-backed property per column. The ct_ constants give
 * each column's .NET type as a full type-name string. The matching cl_ property and its private
 * field always carry the value as text, so any conversion to DateTime, Decimal, Double, Boolean or
 * Int32 happens outside this class. A ct_ constant and a cl_ property pair up only by sharing the
 * suffix after their prefix.
 */
using System;

namespace SeldaRix
{
    /// <summary>
    /// Has no constructor and no logic, so a new instance starts with every property null until a
    /// caller assigns it, and assigning one property never affects another.
    /// </summary>
    public class tbl_Mainled
    {
        /// <summary>
        /// Table name shared by every instance; because it is const, its value is compiled into any
        /// code that references it, so changing it means rebuilding those callers too.
        /// </summary>
        public const string TableName = "Mainled";
        /// <summary>
        /// Each ct_ constant names a column by its suffix and holds that column's type as a full
        /// .NET type name string such as System.String, not as a Type object.
        /// </summary>
        public const string ct_yrcd = "System.String";
        public const string ct_trcd = "System.String";
        public const string ct_trno = "System.String";
        /// <summary>
        /// Declared as System.DateTime, yet cl_trdt stores a string, so a date held here keeps
        /// whatever text format the caller wrote, and an unparsable or empty value is accepted as
        /// is.
        /// </summary>
        public const string ct_trdt = "System.DateTime";
        public const string ct_accode = "System.String";
        public const string ct_ccode = "System.String";
        public const string ct_subdiv = "System.String";
        public const string ct_jccode = "System.String";
        public const string ct_refno = "System.String";
        public const string ct_refdt = "System.DateTime";
        public const string ct_rcptdate = "System.DateTime";
        public const string ct_rcpy = "System.String";
        public const string ct_descp = "System.String";
        public const string ct_curcode = "System.String";
        /// <summary>
        /// Declared as System.Decimal like the amount and rate columns that follow, but the
        /// matching cl_ property still takes text: a value of 1250.50 is stored as the string
        /// "1250.50", and its decimal separator is not checked.
        /// </summary>
        public const string ct_dramt = "System.Decimal";
        public const string ct_cramt = "System.Decimal";
        public const string ct_fcrte = "System.Decimal";
        public const string ct_fcamt = "System.Decimal";
        public const string ct_lslno = "System.Decimal";
        public const string ct_duedate = "System.DateTime";
        public const string ct_cancelled = "System.String";
        public const string ct_notes = "System.String";
        public const string ct_bank = "System.String";
        /// <summary>
        /// The only Boolean column here; cl_CONFIRMED passes through any text, so values such as
        /// True, 1 or an empty string are all kept as given.
        /// </summary>
        public const string ct_CONFIRMED = "System.Boolean";
        public const string ct_DESCX = "System.String";
        public const string ct_REMARKS = "System.String";
        public const string ct_reftrno = "System.String";
        public const string ct_dono = "System.String";
        public const string ct_dono1 = "System.String";
        public const string ct_dono2 = "System.String";
        public const string ct_dono3 = "System.String";
        public const string ct_jbcode = "System.String";
        public const string ct_compcode = "System.String";
        public const string ct_jbcurr = "System.String";
        /// <summary>
        /// Declared as System.Double, unlike the System.Decimal used for the other rate columns
        /// such as ct_fcrte and ct_VATRatio.
        /// </summary>
        public const string ct_bkrte = "System.Double";
        public const string ct_location = "System.String";
        public const string ct_vehicle = "System.String";
        public const string ct_jinvhead = "System.String";
        public const string ct_jinvfoot = "System.String";
        public const string ct_address = "System.String";
        public const string ct_VATRatio = "System.Decimal";
        public const string ct_VATAmount = "System.Decimal";
        public const string ct_VATType = "System.String";
        public const string ct_VType = "System.String";
        /// <summary>
        /// Declared as System.Int32, while cl_ID holds it as a string, like every other column.
        /// </summary>
        public const string ct_ID = "System.Int32";
        /// <summary>
        /// Every backing field is a string that starts null. Field names do not always match the
        /// property casing: _confirmed backs cl_CONFIRMED and _vatRatio backs cl_VATRatio.
        /// </summary>
        private string _yrcd;
        private string _trcd;
        private string _trno;
        private string _trdt;
        private string _accode;
        private string _ccode;
        private string _subdiv;
        private string _jccode;
        private string _refno;
        private string _refdt;
        private string _rcptdate;
        private string _rcpy;

        private string _descp;
        private string _curcode;
        private string _dramt;
        private string _cramt;
        private string _fcrte;
        private string _fcamt;
        private string _lslno;
        private string _duedate;
        private string _cancelled;
        private string _notes;
        private string _bank;
        private string _confirmed;
        private string _descx;
        private string _remarks;
        private string _reftrno;
        private string _dono;
        private string _dono1;
        private string _dono2;
        private string _dono3;
        private string _jbcode;
        private string _compcode;
        private string _jbcurr;
        private string _bkrte;
        private string _location;
        private string _vehicle;
        private string _jinvhead;
        private string _jinvfoot;
        private string _address;
        private string _vatRatio;
        private string _vatAmount;
        private string _vatType;
        private string _vType;
        private string _id;

        /// <summary>
        /// Each property is a direct get and set over its field, with no trimming, validation or
        /// change notification. Its name is the matching ct_ constant's name with cl_ in place of
        /// ct_.
        /// </summary>
        public string cl_yrcd { get => _yrcd; set => _yrcd = value; }
        public string cl_trcd { get => _trcd; set => _trcd = value; }
        public string cl_trno { get => _trno; set => _trno = value; }
        public string cl_trdt { get => _trdt; set => _trdt = value; }
        public string cl_accode { get => _accode; set => _accode = value; }
        public string cl_ccode { get => _ccode; set => _ccode = value; }
        public string cl_subdiv { get => _subdiv; set => _subdiv = value; }
        public string cl_jccode { get => _jccode; set => _jccode = value; }
        public string cl_refno { get => _refno; set => _refno = value; }
        public string cl_refdt { get => _refdt; set => _refdt = value; }
        public string cl_rcptdate { get => _rcptdate; set => _rcptdate = value; }
        public string cl_rcpy { get => _rcpy; set => _rcpy = value; }
        public string cl_descp { get => _descp; set => _descp = value; }
        public string cl_curcode { get => _curcode; set => _curcode = value; }
        public string cl_dramt { get => _dramt; set => _dramt = value; }
        public string cl_cramt { get => _cramt; set => _cramt = value; }
        public string cl_fcrte { get => _fcrte; set => _fcrte = value; }
        public string cl_fcamt { get => _fcamt; set => _fcamt = value; }
        public string cl_lslno { get => _lslno; set => _lslno = value; }
        public string cl_duedate { get => _duedate; set => _duedate = value; }
        public string cl_cancelled { get => _cancelled; set => _cancelled = value; }
        public string cl_notes { get => _notes; set => _notes = value; }
        public string cl_bank { get => _bank; set => _bank = value; }
        public string cl_CONFIRMED { get => _confirmed; set => _confirmed = value; }
        public string cl_DESCX { get => _descx; set => _descx = value; }
        public string cl_REMARKS { get => _remarks; set => _remarks = value; }
        public string cl_reftrno { get => _reftrno; set => _reftrno = value; }
        public string cl_dono { get => _dono; set => _dono = value; }
        public string cl_dono1 { get => _dono1; set => _dono1 = value; }
        public string cl_dono2 { get => _dono2; set => _dono2 = value; }
        public string cl_dono3 { get => _dono3; set => _dono3 = value; }
        public string cl_jbcode { get => _jbcode; set => _jbcode = value; }
        public string cl_compcode { get => _compcode; set => _compcode = value; }
        public string cl_jbcurr { get => _jbcurr; set => _jbcurr = value; }
        public string cl_bkrte { get => _bkrte; set => _bkrte = value; }
        public string cl_location { get => _location; set => _location = value; }
        public string cl_vehicle { get => _vehicle; set => _vehicle = value; }
        public string cl_jinvhead { get => _jinvhead; set => _jinvhead = value; }
        public string cl_jinvfoot { get => _jinvfoot; set => _jinvfoot = value; }
        public string cl_address { get => _address; set => _address = value; }
        public string cl_VATRatio { get => _vatRatio; set => _vatRatio = value; }
        public string cl_VATAmount { get => _vatAmount; set => _vatAmount = value; }
        public string cl_VATType { get => _vatType; set => _vatType = value; }
        public string cl_VType { get => _vType; set => _vType = value; }
        public string cl_ID { get => _id; set => _id = value; }
    }
}
