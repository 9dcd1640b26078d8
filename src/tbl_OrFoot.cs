using System;

namespace SeldaRix
{
    /// <summary>
    /// Record for one row of the OrFoot table. All 46 columns are exposed as string properties,
    /// whatever type their ct_ constant declares, so quantities, rates, flags and dates travel as
    /// text. Nothing here converts a value, checks a range or enforces any relation between
    /// columns. For example, cl_ITAMNT is stored as given and is not worked out from cl_ITQTY and
    /// cl_ITRTE. Any property never set reads back as null.
    /// </summary>
    public class tbl_OrFoot
    {
        /// <summary>
        /// Table name for this record. It is a const, so its value is copied into the assemblies
        /// that use it at compile time, and changing it means rebuilding them.
        /// </summary>
        public const string TableName = "OrFoot";

        /// <summary>
        /// Each ct_ constant holds the .NET type name of its same-named column, so it can be passed
        /// to Type.GetType. For example, Type.GetType(ct_ITQTY) gives typeof(Decimal). These are
        /// consts too, and their values are copied into the assemblies that use them.
        /// </summary>
        public const string ct_ORTYP = "System.String";
        public const string ct_ORDNO = "System.String";
        public const string ct_CCODE = "System.String";
        public const string ct_ITCODE = "System.String";
        public const string ct_ITUNIT = "System.String";
        public const string ct_PACK1 = "System.String";
        /// <summary>
        /// The quantity, rate and amount columns declared Decimal keep exact decimal digits once
        /// converted. For example, "0.1" + "0.2" gives exactly 0.3 as Decimal, where Double would
        /// not.
        /// </summary>
        public const string ct_FACTOR = "System.Decimal";
        public const string ct_ITQTY = "System.Decimal";
        public const string ct_ITRTE = "System.Decimal";
        public const string ct_ITAMNT = "System.Decimal";
        public const string ct_BCAMNT = "System.Decimal";
        public const string ct_OPQTY = "System.Decimal";
        public const string ct_RCQTY = "System.Decimal";
        public const string ct_CNQTY = "System.Decimal";
        /// <summary>
        /// ct_Slno is Int32 here, while ct_mslno and ct_Refslno are String, so the three cannot be
        /// treated as one type without conversion.
        /// </summary>
        public const string ct_Slno = "System.Int32";
        public const string ct_ITEMDESC = "System.String";
        public const string ct_GITQTY = "System.Decimal";
        /// <summary>
        /// ct_BOOKING is Boolean, but cl_BOOKING holds text. Only text that Boolean.Parse accepts,
        /// such as "True" or "false", converts directly. Text such as "1" or "Y" does not.
        /// </summary>
        public const string ct_BOOKING = "System.Boolean";
        public const string ct_BOOKQTY = "System.Decimal";
        public const string ct_TRCQTY = "System.Decimal";
        public const string ct_SIZEPRINT = "System.String";
        public const string ct_tmpqty = "System.Decimal";
        /// <summary>
        /// Column name t is used as it stands. Its declared type is String.
        /// </summary>
        public const string ct_t = "System.String";
        public const string ct_PQTY = "System.Decimal";
        public const string ct_PAMT = "System.Decimal";
        public const string ct_IDESC = "System.String";
        public const string ct_COYES = "System.Decimal";
        public const string ct_MOYES = "System.Decimal";
        public const string ct_remarks = "System.String";
        public const string ct_LOCODE = "System.String";
        public const string ct_JBCODE = "System.String";
        public const string ct_EmpCode = "System.String";
        public const string ct_VehCode = "System.String";
        public const string ct_MchCode = "System.String";
        public const string ct_Add2Asset = "System.String";
        public const string ct_AcruExCode = "System.String";
        public const string ct_DLoc = "System.String";
        /// <summary>
        /// ct_Approved1 is Int32 and ct_approvedon1 is DateTime. Both still travel as text through
        /// cl_Approved1 and cl_approvedon1.
        /// </summary>
        public const string ct_Approved1 = "System.Int32";
        public const string ct_approvedon1 = "System.DateTime";
        public const string ct_approvedby1 = "System.String";
        public const string ct_mslno = "System.String";
        public const string ct_weight = "System.Decimal";
        public const string ct_dimension = "System.String";
        public const string ct_Refslno = "System.String";
        public const string ct_idesc1 = "System.String";
        public const string ct_orgin = "System.String";

        // Internal field for CL_ORTYP property
        string cl_ORTYPField;


        // Internal field for CL_ORDNO property
        string cl_ORDNOField;


        // Internal field for CL_CCODE property
        string cl_CCODEField;


        // Internal field for CL_ITCODE property
        string cl_ITCODEField;


        // Internal field for CL_ITUNIT property
        string cl_ITUNITField;


        // Internal field for CL_PACK1 property
        string cl_PACK1Field;


        // Internal field for CL_FACTOR property
        string cl_FACTORField;


        // Internal field for CL_ITQTY property
        string cl_ITQTYField;


        // Internal field for CL_ITRTE property
        string cl_ITRTEField;


        // Internal field for CL_ITAMNT property
        string cl_ITAMNTField;


        // Internal field for CL_BCAMNT property
        string cl_BCAMNTField;


        // Internal field for CL_OPQTY property
        string cl_OPQTYField;


        // Internal field for CL_RCQTY property
        string cl_RCQTYField;


        // Internal field for CL_CNQTY property
        string cl_CNQTYField;


        // Internal field for CL_Slno property
        string cl_SlnoField;


        // Internal field for CL_ITEMDESC property
        string cl_ITEMDESCField;


        // Internal field for CL_GITQTY property
        string cl_GITQTYField;


        // Internal field for CL_BOOKING property
        string cl_BOOKINGField;


        // Internal field for CL_BOOKQTY property
        string cl_BOOKQTYField;


        // Internal field for CL_TRCQTY property
        string cl_TRCQTYField;


        // Internal field for CL_SIZEPRINT property
        string cl_SIZEPRINTField;


        // Internal field for CL_tmpqty property
        string cl_tmpqtyField;


        // Internal field for CL_t property
        string cl_tField;


        // Internal field for CL_PQTY property
        string cl_PQTYField;


        // Internal field for CL_PAMT property
        string cl_PAMTField;


        // Internal field for CL_IDESC property
        string cl_IDESCField;


        // Internal field for CL_COYES property
        string cl_COYESField;


        // Internal field for CL_MOYES property
        string cl_MOYESField;


        // Internal field for CL_remarks property
        string cl_remarksField;


        // Internal field for CL_LOCODE property
        string cl_LOCODEField;


        // Internal field for CL_JBCODE property
        string cl_JBCODEField;


        // Internal field for CL_EmpCode property
        string cl_EmpCodeField;


        // Internal field for CL_VehCode property
        string cl_VehCodeField;


        // Internal field for CL_MchCode property
        string cl_MchCodeField;


        // Internal field for CL_Add2Asset property
        string cl_Add2AssetField;


        // Internal field for CL_AcruExCode property
        string cl_AcruExCodeField;


        // Internal field for CL_DLoc property
        string cl_DLocField;


        // Internal field for CL_Approved1 property
        string cl_Approved1Field;


        // Internal field for CL_approvedon1 property
        string cl_approvedon1Field;


        // Internal field for CL_approvedby1 property
        string cl_approvedby1Field;


        // Internal field for CL_mslno property
        string cl_mslnoField;


        // Internal field for CL_weight property
        string cl_weightField;


        // Internal field for CL_dimension property
        string cl_dimensionField;


        // Internal field for CL_Refslno property
        string cl_RefslnoField;


        // Internal field for CL_idesc1 property
        string cl_idesc1Field;


        // Internal field for CL_orgin property
        string cl_orginField;

        /// <summary>
        /// Gets or sets cl_ORTYP
        /// </summary>

        public string cl_ORTYP
        {
            // Returns the stored text unchanged. It is null until a value is assigned.
            get
            {
                return cl_ORTYPField;
            }
            // Stores the value as given, with no trimming, null check or length check.
            set
            {
                // Set cl_ORTYP 
                cl_ORTYPField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_ORDNO
        /// </summary>

        public string cl_ORDNO
        {
            get
            {
                return cl_ORDNOField;
            }
            set
            {
                // Set cl_ORDNO 
                cl_ORDNOField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_CCODE
        /// </summary>

        public string cl_CCODE
        {
            get
            {
                return cl_CCODEField;
            }
            set
            {
                // Set cl_CCODE 
                cl_CCODEField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_ITCODE
        /// </summary>

        public string cl_ITCODE
        {
            get
            {
                return cl_ITCODEField;
            }
            set
            {
                // Set cl_ITCODE 
                cl_ITCODEField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_ITUNIT
        /// </summary>

        public string cl_ITUNIT
        {
            get
            {
                return cl_ITUNITField;
            }
            set
            {
                // Set cl_ITUNIT 
                cl_ITUNITField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_PACK1
        /// </summary>

        public string cl_PACK1
        {
            get
            {
                return cl_PACK1Field;
            }
            set
            {
                // Set cl_PACK1 
                cl_PACK1Field = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_FACTOR
        /// </summary>

        public string cl_FACTOR
        {
            // The text is kept as given, so a value like "" or "abc" is accepted here even though
            // the column is Decimal.
            get
            {
                return cl_FACTORField;
            }
            set
            {
                // Set cl_FACTOR 
                cl_FACTORField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_ITQTY
        /// </summary>

        public string cl_ITQTY
        {
            get
            {
                return cl_ITQTYField;
            }
            // Quantity text is not checked for sign or scale when it is set.
            set
            {
                // Set cl_ITQTY 
                cl_ITQTYField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_ITRTE
        /// </summary>

        public string cl_ITRTE
        {
            get
            {
                return cl_ITRTEField;
            }
            set
            {
                // Set cl_ITRTE 
                cl_ITRTEField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_ITAMNT
        /// </summary>

        public string cl_ITAMNT
        {
            get
            {
                return cl_ITAMNTField;
            }
            // The stored text is independent of cl_ITQTY and cl_ITRTE. Setting one does not update
            // the others.
            set
            {
                // Set cl_ITAMNT 
                cl_ITAMNTField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_BCAMNT
        /// </summary>

        public string cl_BCAMNT
        {
            get
            {
                return cl_BCAMNTField;
            }
            set
            {
                // Set cl_BCAMNT 
                cl_BCAMNTField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_OPQTY
        /// </summary>

        public string cl_OPQTY
        {
            get
            {
                return cl_OPQTYField;
            }
            set
            {
                // Set cl_OPQTY 
                cl_OPQTYField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_RCQTY
        /// </summary>

        public string cl_RCQTY
        {
            get
            {
                return cl_RCQTYField;
            }
            set
            {
                // Set cl_RCQTY 
                cl_RCQTYField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_CNQTY
        /// </summary>

        public string cl_CNQTY
        {
            get
            {
                return cl_CNQTYField;
            }
            set
            {
                // Set cl_CNQTY 
                cl_CNQTYField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_Slno
        /// </summary>

        public string cl_Slno
        {
            get
            {
                return cl_SlnoField;
            }
            // The value is passed through as text even though its column type is System.Int32.
            set
            {
                // Set cl_Slno 
                cl_SlnoField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_ITEMDESC
        /// </summary>

        public string cl_ITEMDESC
        {
            get
            {
                return cl_ITEMDESCField;
            }
            set
            {
                // Set cl_ITEMDESC 
                cl_ITEMDESCField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_GITQTY
        /// </summary>

        public string cl_GITQTY
        {
            get
            {
                return cl_GITQTYField;
            }
            set
            {
                // Set cl_GITQTY 
                cl_GITQTYField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_BOOKING
        /// </summary>

        public string cl_BOOKING
        {
            get
            {
                return cl_BOOKINGField;
            }
            // Any text is accepted here, so a later Boolean conversion can fail on values that
            // Boolean.Parse rejects.
            set
            {
                // Set cl_BOOKING 
                cl_BOOKINGField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_BOOKQTY
        /// </summary>

        public string cl_BOOKQTY
        {
            get
            {
                return cl_BOOKQTYField;
            }
            set
            {
                // Set cl_BOOKQTY 
                cl_BOOKQTYField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_TRCQTY
        /// </summary>

        public string cl_TRCQTY
        {
            get
            {
                return cl_TRCQTYField;
            }
            set
            {
                // Set cl_TRCQTY 
                cl_TRCQTYField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_SIZEPRINT
        /// </summary>

        public string cl_SIZEPRINT
        {
            get
            {
                return cl_SIZEPRINTField;
            }
            set
            {
                // Set cl_SIZEPRINT 
                cl_SIZEPRINTField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_tmpqty
        /// </summary>

        public string cl_tmpqty
        {
            get
            {
                return cl_tmpqtyField;
            }
            set
            {
                // Set cl_tmpqty 
                cl_tmpqtyField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_t
        /// </summary>

        public string cl_t
        {
            get
            {
                return cl_tField;
            }
            // Property for column t, used as it stands.
            set
            {
                // Set cl_t 
                cl_tField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_PQTY
        /// </summary>

        public string cl_PQTY
        {
            get
            {
                return cl_PQTYField;
            }
            set
            {
                // Set cl_PQTY 
                cl_PQTYField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_PAMT
        /// </summary>

        public string cl_PAMT
        {
            get
            {
                return cl_PAMTField;
            }
            set
            {
                // Set cl_PAMT 
                cl_PAMTField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_IDESC
        /// </summary>

        public string cl_IDESC
        {
            get
            {
                return cl_IDESCField;
            }
            set
            {
                // Set cl_IDESC 
                cl_IDESCField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_COYES
        /// </summary>

        public string cl_COYES
        {
            get
            {
                return cl_COYESField;
            }
            set
            {
                // Set cl_COYES 
                cl_COYESField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_MOYES
        /// </summary>

        public string cl_MOYES
        {
            get
            {
                return cl_MOYESField;
            }
            set
            {
                // Set cl_MOYES 
                cl_MOYESField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_remarks
        /// </summary>

        public string cl_remarks
        {
            get
            {
                return cl_remarksField;
            }
            set
            {
                // Set cl_remarks 
                cl_remarksField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_LOCODE
        /// </summary>

        public string cl_LOCODE
        {
            get
            {
                return cl_LOCODEField;
            }
            set
            {
                // Set cl_LOCODE 
                cl_LOCODEField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_JBCODE
        /// </summary>

        public string cl_JBCODE
        {
            get
            {
                return cl_JBCODEField;
            }
            set
            {
                // Set cl_JBCODE 
                cl_JBCODEField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_EmpCode
        /// </summary>

        public string cl_EmpCode
        {
            get
            {
                return cl_EmpCodeField;
            }
            set
            {
                // Set cl_EmpCode 
                cl_EmpCodeField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_VehCode
        /// </summary>

        public string cl_VehCode
        {
            get
            {
                return cl_VehCodeField;
            }
            set
            {
                // Set cl_VehCode 
                cl_VehCodeField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_MchCode
        /// </summary>

        public string cl_MchCode
        {
            get
            {
                return cl_MchCodeField;
            }
            set
            {
                // Set cl_MchCode 
                cl_MchCodeField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_Add2Asset
        /// </summary>

        public string cl_Add2Asset
        {
            get
            {
                return cl_Add2AssetField;
            }
            set
            {
                // Set cl_Add2Asset 
                cl_Add2AssetField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_AcruExCode
        /// </summary>

        public string cl_AcruExCode
        {
            get
            {
                return cl_AcruExCodeField;
            }
            set
            {
                // Set cl_AcruExCode 
                cl_AcruExCodeField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_DLoc
        /// </summary>

        public string cl_DLoc
        {
            get
            {
                return cl_DLocField;
            }
            set
            {
                // Set cl_DLoc 
                cl_DLocField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_Approved1
        /// </summary>

        public string cl_Approved1
        {
            get
            {
                return cl_Approved1Field;
            }
            // The value is kept as text. Conversion to the column's Int32 type fails on empty or
            // non-numeric values.
            set
            {
                // Set cl_Approved1 
                cl_Approved1Field = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_approvedon1
        /// </summary>

        public string cl_approvedon1
        {
            get
            {
                return cl_approvedon1Field;
            }
            // Date text is kept as given. It has to be in a format the reader can parse back to
            // System.DateTime.
            set
            {
                // Set cl_approvedon1 
                cl_approvedon1Field = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_approvedby1
        /// </summary>

        public string cl_approvedby1
        {
            get
            {
                return cl_approvedby1Field;
            }
            set
            {
                // Set cl_approvedby1 
                cl_approvedby1Field = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_mslno
        /// </summary>

        public string cl_mslno
        {
            get
            {
                return cl_mslnoField;
            }
            set
            {
                // Set cl_mslno 
                cl_mslnoField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_weight
        /// </summary>

        public string cl_weight
        {
            get
            {
                return cl_weightField;
            }
            // Weight is declared Decimal, while cl_dimension stays as text in its String column.
            set
            {
                // Set cl_weight 
                cl_weightField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_dimension
        /// </summary>

        public string cl_dimension
        {
            get
            {
                return cl_dimensionField;
            }
            set
            {
                // Set cl_dimension 
                cl_dimensionField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_Refslno
        /// </summary>

        public string cl_Refslno
        {
            get
            {
                return cl_RefslnoField;
            }
            set
            {
                // Set cl_Refslno 
                cl_RefslnoField = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_idesc1
        /// </summary>

        public string cl_idesc1
        {
            get
            {
                return cl_idesc1Field;
            }
            set
            {
                // Set cl_idesc1 
                cl_idesc1Field = value;
            }
        }

        /// <summary>
        /// Gets or sets cl_orgin
        /// </summary>

        public string cl_orgin
        {
            get
            {
                return cl_orginField;
            }
            set
            {
                // Set cl_orgin 
                cl_orginField = value;
            }
        }

    }
}
