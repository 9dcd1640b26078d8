using System;

namespace SeldaRix
{
    /// <summary>
    /// Record for one row of the OpBlSub table. Every column is held as a string, whatever its
    /// database type, so any parsing or formatting of dates and numbers has to be done by whoever
    /// fills or reads this record. Nothing here checks a value, and a column never set reads back
    /// as null.
    /// </summary>
    public class tbl_OpBlSub
    {
        /// <summary>
        /// Table name for this record. It is a const, so its value is copied into every assembly
        /// that uses it at compile time, and changing it means rebuilding those assemblies too.
        /// </summary>
        public const string TableName = "OpBlSub";

        /// <summary>
        /// Each ct_ constant holds the .NET type name of the column that has the same name as the
        /// text after the prefix. These names can be passed to Type.GetType, for example
        /// Type.GetType(ct_trdt) gives typeof(DateTime). Like TableName, they are consts and are
        /// copied into the assemblies that use them.
        /// </summary>
        public const string ct_accode = "System.String";
        public const string ct_ccode = "System.String";
        public const string ct_rp = "System.String";
        public const string ct_yrcd = "System.String";
        public const string ct_trno = "System.String";
        public const string ct_trcd = "System.String";
        /// <summary>
        /// The three DateTime columns, ct_trdt, ct_duedate and ct_refdt, are still stored as
        /// strings in this record. The text has to match the culture and format used to parse it
        /// back, or conversion to DateTime will fail.
        /// </summary>
        public const string ct_trdt = "System.DateTime";
        public const string ct_duedate = "System.DateTime";
        /// <summary>
        /// The Double columns, from ct_ddys to ct_pdcamt, are binary floating point in their
        /// declared type. Text such as "0.1" may not round-trip exactly once it is converted,
        /// unlike the Decimal columns.
        /// </summary>
        public const string ct_ddys = "System.Double";
        public const string ct_dramt = "System.Double";
        public const string ct_cramt = "System.Double";
        public const string ct_fcrate = "System.Double";
        public const string ct_amtf = "System.Double";
        public const string ct_pdcamt = "System.Double";
        public const string ct_curcode = "System.String";
        public const string ct_refno = "System.String";
        public const string ct_refdt = "System.DateTime";
        public const string ct_desc1 = "System.String";
        public const string ct_desc2 = "System.String";
        public const string ct_jbcode = "System.String";
        public const string ct_cccode = "System.String";
        public const string ct_refdiv = "System.String";
        public const string ct_mccode = "System.String";
        /// <summary>
        /// ct_BCode is declared Int32, so cl_BCode text such as "12.5" or "3000000000" would not
        /// convert to that type.
        /// </summary>
        public const string ct_BCode = "System.Int32";
        /// <summary>
        /// ct_slno is declared Decimal, not Int32 as the serial column is in OrFoot. Keep this in
        /// mind when the two are compared or copied.
        /// </summary>
        public const string ct_slno = "System.Decimal";
        public const string ct_compcode = "System.String";


        // Internal field for CL_ACCODE property
        string cl_accodeField;


        // Internal field for CL_CCODE property
        string cl_ccodeField;


        // Internal field for CL_RP property
        string cl_rpField;


        // Internal field for CL_YRCD property
        string cl_yrcdField;


        // Internal field for CL_TRNO property
        string cl_trnoField;


        // Internal field for CL_TRCD property
        string cl_trcdField;


        // Internal field for CL_TRDT property
        string cl_trdtField;


        // Internal field for CL_DUEDATE property
        string cl_duedateField;


        // Internal field for CL_DDYS property
        string cl_ddysField;


        // Internal field for CL_DRAMT property
        string cl_dramtField;


        // Internal field for CL_CRAMT property
        string cl_cramtField;


        // Internal field for CL_FCRATE property
        string cl_fcrateField;


        // Internal field for CL_AMTF property
        string cl_amtfField;


        // Internal field for CL_PDCAMT property
        string cl_pdcamtField;


        // Internal field for CL_CURCODE property
        string cl_curcodeField;


        // Internal field for CL_REFNO property
        string cl_refnoField;


        // Internal field for CL_REFDT property
        string cl_refdtField;


        // Internal field for CL_DESC1 property
        string cl_desc1Field;


        // Internal field for CL_DESC2 property
        string cl_desc2Field;


        // Internal field for CL_JBCODE property
        string cl_jbcodeField;


        // Internal field for CL_CCCODE property
        string cl_cccodeField;


        // Internal field for CL_REFDIV property
        string cl_refdivField;


        // Internal field for CL_MCCODE property
        string cl_mccodeField;


        // Internal field for CL_BCODE property
        string cl_BCodeField;


        // Internal field for CL_SLNO property
        string cl_slnoField;


        // Internal field for CL_COMPCODE property
        string cl_compcodeField;

        /// <summary>
        /// Gets or sets cl_accode
        /// </summary>

        public string cl_accode
        {
            // Returns the stored text unchanged. It is null until a value is assigned.
            get
            {
                return cl_accodeField;
            }
            // Stores the value as given, with no trimming, null check or length check.
            set
            {
                // Set cl_accode 
                cl_accodeField = value;
            }
        }


        /// <summary>
        /// Gets or sets cl_ccode
        /// </summary>

        public string cl_ccode
        {
            get
            {
                return cl_ccodeField;
            }
            set
            {
                // Set cl_ccode 
                cl_ccodeField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_rp
        /// </summary>

        public string cl_rp
        {
            get
            {
                return cl_rpField;
            }
            set
            {
                // Set cl_rp 
                cl_rpField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_yrcd
        /// </summary>

        public string cl_yrcd
        {
            get
            {
                return cl_yrcdField;
            }
            set
            {
                // Set cl_yrcd 
                cl_yrcdField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_trno
        /// </summary>

        public string cl_trno
        {
            get
            {
                return cl_trnoField;
            }
            set
            {
                // Set cl_trno 
                cl_trnoField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_trcd
        /// </summary>

        public string cl_trcd
        {
            get
            {
                return cl_trcdField;
            }
            set
            {
                // Set cl_trcd 
                cl_trcdField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_trdt
        /// </summary>

        public string cl_trdt
        {
            // The text is returned as stored. It is not parsed to match ct_trdt.
            get
            {
                return cl_trdtField;
            }
            set
            {
                // Set cl_trdt 
                cl_trdtField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_duedate
        /// </summary>

        public string cl_duedate
        {
            get
            {
                return cl_duedateField;
            }
            set
            {
                // Set cl_duedate 
                cl_duedateField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_ddys
        /// </summary>

        public string cl_ddys
        {
            get
            {
                return cl_ddysField;
            }
            set
            {
                // Set cl_ddys 
                cl_ddysField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_dramt
        /// </summary>

        public string cl_dramt
        {
            // Both the debit text and the credit text are kept, and neither is checked against the
            // other or against zero.
            get
            {
                return cl_dramtField;
            }
            set
            {
                // Set cl_dramt 
                cl_dramtField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_cramt
        /// </summary>

        public string cl_cramt
        {
            get
            {
                return cl_cramtField;
            }
            set
            {
                // Set cl_cramt 
                cl_cramtField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_fcrate
        /// </summary>

        public string cl_fcrate
        {
            get
            {
                return cl_fcrateField;
            }
            set
            {
                // Set cl_fcrate 
                cl_fcrateField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_amtf
        /// </summary>

        public string cl_amtf
        {
            get
            {
                return cl_amtfField;
            }
            set
            {
                // Set cl_amtf 
                cl_amtfField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_pdcamt
        /// </summary>

        public string cl_pdcamt
        {
            get
            {
                return cl_pdcamtField;
            }
            set
            {
                // Set cl_pdcamt 
                cl_pdcamtField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_curcode
        /// </summary>

        public string cl_curcode
        {
            get
            {
                return cl_curcodeField;
            }
            set
            {
                // Set cl_curcode 
                cl_curcodeField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_refno
        /// </summary>

        public string cl_refno
        {
            get
            {
                return cl_refnoField;
            }
            set
            {
                // Set cl_refno 
                cl_refnoField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_refdt
        /// </summary>

        public string cl_refdt
        {
            get
            {
                return cl_refdtField;
            }
            set
            {
                // Set cl_refdt 
                cl_refdtField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_desc1
        /// </summary>

        public string cl_desc1
        {
            get
            {
                return cl_desc1Field;
            }
            set
            {
                // Set cl_desc1 
                cl_desc1Field = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_desc2
        /// </summary>

        public string cl_desc2
        {
            get
            {
                return cl_desc2Field;
            }
            set
            {
                // Set cl_desc2 
                cl_desc2Field = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_jbcode
        /// </summary>

        public string cl_jbcode
        {
            get
            {
                return cl_jbcodeField;
            }
            set
            {
                // Set cl_jbcode 
                cl_jbcodeField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_cccode
        /// </summary>

        public string cl_cccode
        {
            get
            {
                return cl_cccodeField;
            }
            set
            {
                // Set cl_cccode 
                cl_cccodeField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_refdiv
        /// </summary>

        public string cl_refdiv
        {
            get
            {
                return cl_refdivField;
            }
            set
            {
                // Set cl_refdiv 
                cl_refdivField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_mccode
        /// </summary>

        public string cl_mccode
        {
            get
            {
                return cl_mccodeField;
            }
            set
            {
                // Set cl_mccode 
                cl_mccodeField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_BCode
        /// </summary>

        public string cl_BCode
        {
            // The value is passed through as text even though its column type is System.Int32.
            get
            {
                return cl_BCodeField;
            }
            set
            {
                // Set cl_BCode 
                cl_BCodeField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_slno
        /// </summary>

        public string cl_slno
        {
            // The value is passed through as text even though its column type is System.Decimal.
            get
            {
                return cl_slnoField;
            }
            set
            {
                // Set cl_slno 
                cl_slnoField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_compcode
        /// </summary>

        public string cl_compcode
        {
            get
            {
                return cl_compcodeField;
            }
            set
            {
                // Set cl_compcode 
                cl_compcodeField = value;
            }
        }

    }
}
