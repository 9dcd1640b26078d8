/*
 * Defines a row holder for the BeldetraChargeDetails table with eight columns. Each column is
 * matched by a ct_ type-name constant, a private field and a cl_ property with the same suffix.
 * Reading a property gives back the last assigned string, or null, with no conversion in between.
 */
namespace SeldaRix {
    /// <summary>
    /// One row of the BeldetraChargeDetails table, carried entirely as strings. The ct_ constants
    /// record the real types: Int32 for slno and Decimal for the three value columns.
    /// </summary>
    public class tbl_BeldetraChargeDetails {
        public const string TableName = "BeldetraChargeDetails";

        #region Getters
        /// <summary>
        /// Each constant is a full .NET type name, and the suffix after ct_ matches the column's
        /// field and property names exactly, including the lower-case slno and dvalue.
        /// </summary>
        public const string ct_COREG = "System.String";
        public const string ct_Descr = "System.String";
        public const string ct_DRCR = "System.String";
        /// <summary>
        /// As text, slno compares by characters, so "10" orders before "2" unless it is converted
        /// to Int32 first.
        /// </summary>
        public const string ct_slno = "System.Int32";
        /// <summary>
        /// dvalue, AValue and NValue are independent strings, and nothing here relates them, so any
        /// one can be set without the others.
        /// </summary>
        public const string ct_dvalue = "System.Decimal";
        public const string ct_AValue = "System.Decimal";
        public const string ct_NValue = "System.Decimal";
        public const string ct_Remarks = "System.String";
        #endregion

        #region PrivateVariables
        /// <summary>
        /// Every field stays null until its property is assigned.
        /// </summary>
        private string m_COREG;
        private string m_Descr;
        private string m_DRCR;
        private string m_slno;
        private string m_dvalue;
        private string m_AValue;
        private string m_NValue;
        private string m_Remarks;
        #endregion

        #region Setters
        public string cl_COREG {
            get { return this.m_COREG; }
            set { this.m_COREG = value; }
        }

        public string cl_Descr {
            get { return this.m_Descr; }
            set { this.m_Descr = value; }
        }

        public string cl_DRCR {
            get { return this.m_DRCR; }
            set { this.m_DRCR = value; }
        }

        public string cl_slno {
            get { return this.m_slno; }
            set { this.m_slno = value; }
        }

        public string cl_dvalue {
            get { return this.m_dvalue; }
            set { this.m_dvalue = value; }
        }

        public string cl_AValue {
            get { return this.m_AValue; }
            set { this.m_AValue = value; }
        }

        public string cl_NValue {
            get { return this.m_NValue; }
            set { this.m_NValue = value; }
        }

        public string cl_Remarks {
            get { return this.m_Remarks; }
            set { this.m_Remarks = value; }
        }
        #endregion
    }
}
