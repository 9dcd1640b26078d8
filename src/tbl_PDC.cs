/*
 * Holds one row of the PDC table as a plain data object. TableName gives the table name, each ct_
 * constant gives the .NET type name of one column, and each cl_ property stores that column's
 * value. A ct_ constant and its cl_ property share the same suffix, for example ct_dramt and
 * cl_dramt, so a column's declared type can be found by name. Every property is typed string and
 * only reads or writes its private backing field, whatever type the matching ct_ constant names.
 * Nothing converts, validates or links values, so no call order is needed, and a new instance
 * starts with every property null.
 */
namespace SeldaRix
{
    using System;
    using System.Xml.Serialization;

	/// <summary>
	/// Instances have no behaviour beyond storage. Any number can be created and filled
	/// independently, since no field is static and the only shared members are compile-time
	/// constants.
	/// </summary>
	public class tbl_PDC
	{
		/// <summary>
		/// TableName is a const, so its value is copied into any assembly compiled against it.
		/// Changing it means those callers must also be recompiled to see the new name.
		/// </summary>
		public const string TableName = "PDC";
		/// <summary>
		/// Each ct_ value is a fully qualified CLR type name such as System.String, in the form
		/// Type.GetType accepts for core types. A caller can therefore turn it into a System.Type
		/// when building a typed column, but this class never does so.
		/// </summary>
		public const string ct_yrcd = "System.String";
		public const string ct_trcd = "System.String";
		public const string ct_trno = "System.String";
		/// <summary>
		/// Date columns such as trdt are declared System.DateTime here, but cl_trdt holds a string.
		/// The text format of the date is whatever the writer supplied, and nothing here applies a
		/// culture or parses it.
		/// </summary>
		public const string ct_trdt = "System.DateTime";
		public const string ct_accode = "System.String";
		public const string ct_grpcd = "System.String";
		public const string ct_ccode = "System.String";
		public const string ct_subdiv = "System.String";
		public const string ct_cccode = "System.String";
		public const string ct_jbcode = "System.String";
		public const string ct_empcode = "System.String";
		public const string ct_vehcode = "System.String";
		public const string ct_mchcode = "System.String";
		public const string ct_add2asset = "System.String";
		public const string ct_refno = "System.String";
		public const string ct_refdt = "System.DateTime";
		public const string ct_retdt = "System.DateTime";
		public const string ct_chqno = "System.String";
		public const string ct_chqdt = "System.DateTime";
		public const string ct_mautag = "System.String";
		public const string ct_descr = "System.String";
		public const string ct_curcode = "System.String";
		/// <summary>
		/// The amount columns from dramt onward are declared System.Decimal, but their cl_
		/// properties still keep text. A value such as "1,250.50" stays exactly as written, and any
		/// numeric parsing, with its culture and overflow rules, happens outside this class.
		/// </summary>
		public const string ct_dramt = "System.Decimal";
		public const string ct_fdamt = "System.Decimal";
		public const string ct_cramt = "System.Decimal";
		public const string ct_fcamt = "System.Decimal";
		public const string ct_fcrte = "System.Decimal";
		public const string ct_adjamt = "System.Decimal";
		public const string ct_slno = "System.Decimal";
		public const string ct_BKRTE = "System.Decimal";
		/// <summary>
		/// ct_refslno names System.String, although the neighbouring slno and dslno name
		/// System.Decimal. Code that types columns from these constants gets a text column for
		/// refslno.
		/// </summary>
		public const string ct_refslno = "System.String";
		public const string ct_dtrno = "System.String";
		public const string ct_dslno = "System.Decimal";
		public const string ct_KEYNO = "System.String";
		public const string ct_MAUDT = "System.DateTime";
		public const string ct_ADJMTD = "System.Decimal";
		public const string ct_XCODE = "System.String";
		/// <summary>
		/// MATCHED and visible are the Boolean columns. Their properties store strings, so "True",
		/// "1" or an empty string are all kept verbatim with no normalisation.
		/// </summary>
		public const string ct_MATCHED = "System.Boolean";
		public const string ct_visible = "System.Boolean";
		public const string ct_PDCCODE = "System.String";
		public const string ct_PDCGRP = "System.String";
		public const string ct_yrcd1 = "System.String";
		public const string ct_trcd1 = "System.String";
		public const string ct_trno1 = "System.String";
		/// <summary>
		/// typ is the only column declared System.Int32.
		/// </summary>
		public const string ct_typ = "System.Int32";
		public const string ct_coll = "System.String";
		public const string ct_compcode = "System.String";
		/// <summary>
		/// The six-slot groups service, samt, fine, famt, exptype and eamt each use suffixes 1 to
		/// 6. The service, fine and exptype slots are declared System.String, and the samt, famt
		/// and eamt slots are declared System.Decimal.
		/// </summary>
		public const string ct_service1 = "System.String";
		public const string ct_service2 = "System.String";
		public const string ct_service3 = "System.String";
		public const string ct_service4 = "System.String";
		public const string ct_service5 = "System.String";
		public const string ct_service6 = "System.String";
		public const string ct_samt1 = "System.Decimal";
		public const string ct_samt2 = "System.Decimal";
		public const string ct_samt3 = "System.Decimal";
		public const string ct_samt4 = "System.Decimal";
		public const string ct_samt5 = "System.Decimal";
		public const string ct_samt6 = "System.Decimal";
		public const string ct_fine1 = "System.String";
		public const string ct_fine2 = "System.String";
		public const string ct_fine3 = "System.String";
		public const string ct_fine4 = "System.String";
		public const string ct_fine5 = "System.String";
		public const string ct_fine6 = "System.String";
		public const string ct_famt1 = "System.Decimal";
		public const string ct_famt2 = "System.Decimal";
		public const string ct_famt3 = "System.Decimal";
		public const string ct_famt4 = "System.Decimal";
		public const string ct_famt5 = "System.Decimal";
		public const string ct_famt6 = "System.Decimal";
		public const string ct_exptype1 = "System.String";
		public const string ct_exptype2 = "System.String";
		public const string ct_exptype3 = "System.String";
		public const string ct_exptype4 = "System.String";
		public const string ct_exptype5 = "System.String";
		public const string ct_exptype6 = "System.String";
		public const string ct_eamt1 = "System.Decimal";
		public const string ct_eamt2 = "System.Decimal";
		public const string ct_eamt3 = "System.Decimal";
		public const string ct_eamt4 = "System.Decimal";
		public const string ct_eamt5 = "System.Decimal";
		public const string ct_eamt6 = "System.Decimal";
		public const string ct_veh = "System.String";
		public const string ct_time = "System.String";
		/// <summary>
		/// expiry is declared System.DateTime while time and timeout are System.String. Code that
		/// types columns from these constants treats only expiry as a date in this group, and time
		/// and timeout stay text.
		/// </summary>
		public const string ct_expiry = "System.DateTime";
		public const string ct_km = "System.Decimal";
		public const string ct_timeout = "System.String";
		public const string ct_facode = "System.String";
		public const string ct_addvalue = "System.Decimal";
		public const string ct_advcode = "System.String";
        /// <summary>
        /// Backing fields all start null, and each is reached only through its cl_ property. The
        /// field name is the lower-case suffix plus Field, so BKRTE maps to bkrteField and KEYNO
        /// maps to keynoField.
        /// </summary>
        private string yrcdField;

        private string trcdField;

        private string trnoField;

        private string trdtField;

        private string accodeField;

        private string grpcdField;

        private string ccodeField;

        private string subdivField;

        private string cccodeField;

        private string jbcodeField;

        private string empcodeField;

        private string vehcodeField;

        private string mchcodeField;

        private string add2assetField;

        private string refnoField;

        private string refdtField;

        private string retdtField;

        private string chqnoField;

        private string chqdtField;

        private string mautagField;

        private string descrField;

        private string curcodeField;

        private string dramtField;

        private string fdamtField;

        private string cramtField;

        private string fcamtField;

        private string fcrteField;

        private string adjamtField;

        private string slnoField;

        private string bkrteField;

        private string refslnoField;

        private string dtrnoField;

        private string dslnoField;

        private string keynoField;

        private string maudtField;

        private string adjmtdField;

        private string xcodeField;

        private string matchedField;

        private string visibleField;

        private string pdccodeField;

        private string pdcgrpField;

        private string yrcd1Field;

        private string trcd1Field;

        private string trno1Field;

        private string typField;

        private string collField;

        private string compcodeField;

        private string service1Field;

        private string service2Field;

        private string service3Field;

        private string service4Field;

        private string service5Field;

        private string service6Field;

        private string samt1Field;

        private string samt2Field;

        private string samt3Field;

        private string samt4Field;

        private string samt5Field;

        private string samt6Field;

        private string fine1Field;

        private string fine2Field;

        private string fine3Field;

        private string fine4Field;

        private string fine5Field;

        private string fine6Field;

        private string famt1Field;

        private string famt2Field;

        private string famt3Field;

        private string famt4Field;

        private string famt5Field;

        private string famt6Field;

        private string exptype1Field;

        private string exptype2Field;

        private string exptype3Field;

        private string exptype4Field;

        private string exptype5Field;

        private string exptype6Field;

        private string eamt1Field;

        private string eamt2Field;

        private string eamt3Field;

        private string eamt4Field;

        private string eamt5Field;

        private string eamt6Field;

        private string vehField;

        private string timeField;

        private string expiryField;

        private string kmField;

        private string timeoutField;

        private string facodeField;

        private string addvalueField;

        private string advcodeField;
        /// <summary>
        /// Each cl_ property is a plain pass-through: the getter returns the backing field and the
        /// setter stores the given value unchanged. Null and empty strings are stored as given,
        /// with no trimming or length check.
        /// </summary>
        public string cl_yrcd
        {
            get => yrcdField;
            set => yrcdField = value;
        }
        public string cl_trcd
        {
            get => trcdField;
            set => trcdField = value;
        }
        public string cl_trno
        {
            get => trnoField;
            set => trnoField = value;
        }
        /// <summary>
        /// cl_trdt is text even though ct_trdt names System.DateTime. Reading it back gives the
        /// exact string stored, not a normalised date.
        /// </summary>
        public string cl_trdt
        {
            get => trdtField;
            set => trdtField = value;
        }
        public string cl_accode
        {
            get => accodeField;
            set => accodeField = value;
        }
        public string cl_grpcd
        {
            get => grpcdField;
            set => grpcdField = value;
        }
        public string cl_ccode
        {
            get => ccodeField;
            set => ccodeField = value;
        }
        public string cl_subdiv
        {
            get => subdivField;
            set => subdivField = value;
        }
        public string cl_cccode
        {
            get => cccodeField;
            set => cccodeField = value;
        }
        public string cl_jbcode
        {
            get => jbcodeField;
            set => jbcodeField = value;
        }
        public string cl_empcode
        {
            get => empcodeField;
            set => empcodeField = value;
        }
        public string cl_vehcode
        {
            get => vehcodeField;
            set => vehcodeField = value;
        }
        public string cl_mchcode
        {
            get => mchcodeField;
            set => mchcodeField = value;
        }
        public string cl_add2asset
        {
            get => add2assetField;
            set => add2assetField = value;
        }
        public string cl_refno
        {
            get => refnoField;
            set => refnoField = value;
        }
        public string cl_refdt
        {
            get => refdtField;
            set => refdtField = value;
        }
        public string cl_retdt
        {
            get => retdtField;
            set => retdtField = value;
        }
        public string cl_chqno
        {
            get => chqnoField;
            set => chqnoField = value;
        }
        public string cl_chqdt
        {
            get => chqdtField;
            set => chqdtField = value;
        }
        public string cl_mautag
        {
            get => mautagField;
            set => mautagField = value;
        }
        public string cl_descr
        {
            get => descrField;
            set => descrField = value;
        }
        public string cl_curcode
        {
            get => curcodeField;
            set => curcodeField = value;
        }
        /// <summary>
        /// cl_dramt and cl_cramt are separate strings. Nothing here checks that only one is set or
        /// balances one against the other.
        /// </summary>
        public string cl_dramt
        {
            get => dramtField;
            set => dramtField = value;
        }
        public string cl_fdamt
        {
            get => fdamtField;
            set => fdamtField = value;
        }
        public string cl_cramt
        {
            get => cramtField;
            set => cramtField = value;
        }
        public string cl_fcamt
        {
            get => fcamtField;
            set => fcamtField = value;
        }
        public string cl_fcrte
        {
            get => fcrteField;
            set => fcrteField = value;
        }
        public string cl_adjamt
        {
            get => adjamtField;
            set => adjamtField = value;
        }
        /// <summary>
        /// The serial number is stored as text, so two serial numbers compare as strings here. For
        /// example, "10" sorts before "9" unless a caller converts them to decimal first.
        /// </summary>
        public string cl_slno
        {
            get => slnoField;
            set => slnoField = value;
        }
        public string cl_BKRTE
        {
            get => bkrteField;
            set => bkrteField = value;
        }
        public string cl_refslno
        {
            get => refslnoField;
            set => refslnoField = value;
        }
        public string cl_dtrno
        {
            get => dtrnoField;
            set => dtrnoField = value;
        }
        public string cl_dslno
        {
            get => dslnoField;
            set => dslnoField = value;
        }
        public string cl_KEYNO
        {
            get => keynoField;
            set => keynoField = value;
        }
        public string cl_MAUDT
        {
            get => maudtField;
            set => maudtField = value;
        }
        public string cl_ADJMTD
        {
            get => adjmtdField;
            set => adjmtdField = value;
        }
        public string cl_XCODE
        {
            get => xcodeField;
            set => xcodeField = value;
        }
        /// <summary>
        /// cl_MATCHED and cl_visible keep whatever text is set, and reading a value never yields a
        /// bool. A caller must parse it; bool.Parse accepts "True" or "false" but throws on "1".
        /// </summary>
        public string cl_MATCHED
        {
            get => matchedField;
            set => matchedField = value;
        }
        public string cl_visible
        {
            get => visibleField;
            set => visibleField = value;
        }
        public string cl_PDCCODE
        {
            get => pdccodeField;
            set => pdccodeField = value;
        }
        public string cl_PDCGRP
        {
            get => pdcgrpField;
            set => pdcgrpField = value;
        }
        /// <summary>
        /// cl_yrcd1, cl_trcd1 and cl_trno1 have their own backing fields, so setting cl_yrcd does
        /// not change cl_yrcd1, or the reverse. Any copying between them happens outside this
        /// class.
        /// </summary>
        public string cl_yrcd1
        {
            get => yrcd1Field;
            set => yrcd1Field = value;
        }
        public string cl_trcd1
        {
            get => trcd1Field;
            set => trcd1Field = value;
        }
        public string cl_trno1
        {
            get => trno1Field;
            set => trno1Field = value;
        }
        /// <summary>
        /// cl_typ is a string while ct_typ names System.Int32. A value like "2" converts with
        /// int.Parse, while "2.5" or an empty string would throw there.
        /// </summary>
        public string cl_typ
        {
            get => typField;
            set => typField = value;
        }
        public string cl_coll
        {
            get => collField;
            set => collField = value;
        }
        public string cl_compcode
        {
            get => compcodeField;
            set => compcodeField = value;
        }
        /// <summary>
        /// Slot n of one group is not tied to slot n of another in this class. Setting cl_service1
        /// leaves cl_samt1 as it was.
        /// </summary>
        public string cl_service1
        {
            get => service1Field;
            set => service1Field = value;
        }
        public string cl_service2
        {
            get => service2Field;
            set => service2Field = value;
        }
        public string cl_service3
        {
            get => service3Field;
            set => service3Field = value;
        }
        public string cl_service4
        {
            get => service4Field;
            set => service4Field = value;
        }
        public string cl_service5
        {
            get => service5Field;
            set => service5Field = value;
        }
        public string cl_service6
        {
            get => service6Field;
            set => service6Field = value;
        }
        /// <summary>
        /// The Decimal-declared slots samt1 to samt6 store text. Summing them needs a conversion
        /// per slot, and a null slot must be handled before parsing, since decimal.Parse throws on
        /// null.
        /// </summary>
        public string cl_samt1
        {
            get => samt1Field;
            set => samt1Field = value;
        }
        public string cl_samt2
        {
            get => samt2Field;
            set => samt2Field = value;
        }
        public string cl_samt3
        {
            get => samt3Field;
            set => samt3Field = value;
        }
        public string cl_samt4
        {
            get => samt4Field;
            set => samt4Field = value;
        }
        public string cl_samt5
        {
            get => samt5Field;
            set => samt5Field = value;
        }
        public string cl_samt6
        {
            get => samt6Field;
            set => samt6Field = value;
        }
        public string cl_fine1
        {
            get => fine1Field;
            set => fine1Field = value;
        }
        public string cl_fine2
        {
            get => fine2Field;
            set => fine2Field = value;
        }
        public string cl_fine3
        {
            get => fine3Field;
            set => fine3Field = value;
        }
        public string cl_fine4
        {
            get => fine4Field;
            set => fine4Field = value;
        }
        public string cl_fine5
        {
            get => fine5Field;
            set => fine5Field = value;
        }
        public string cl_fine6
        {
            get => fine6Field;
            set => fine6Field = value;
        }
        /// <summary>
        /// famt1 to famt6 follow the same rule as the samt slots: text in, text out, with no
        /// default of zero when unset.
        /// </summary>
        public string cl_famt1
        {
            get => famt1Field;
            set => famt1Field = value;
        }
        public string cl_famt2
        {
            get => famt2Field;
            set => famt2Field = value;
        }
        public string cl_famt3
        {
            get => famt3Field;
            set => famt3Field = value;
        }
        public string cl_famt4
        {
            get => famt4Field;
            set => famt4Field = value;
        }
        public string cl_famt5
        {
            get => famt5Field;
            set => famt5Field = value;
        }
        public string cl_famt6
        {
            get => famt6Field;
            set => famt6Field = value;
        }
        public string cl_exptype1
        {
            get => exptype1Field;
            set => exptype1Field = value;
        }
        public string cl_exptype2
        {
            get => exptype2Field;
            set => exptype2Field = value;
        }
        public string cl_exptype3
        {
            get => exptype3Field;
            set => exptype3Field = value;
        }
        public string cl_exptype4
        {
            get => exptype4Field;
            set => exptype4Field = value;
        }
        public string cl_exptype5
        {
            get => exptype5Field;
            set => exptype5Field = value;
        }
        public string cl_exptype6
        {
            get => exptype6Field;
            set => exptype6Field = value;
        }
        /// <summary>
        /// eamt1 to eamt6 likewise keep text, and an unset slot reads back as null rather than "0".
        /// </summary>
        public string cl_eamt1
        {
            get => eamt1Field;
            set => eamt1Field = value;
        }
        public string cl_eamt2
        {
            get => eamt2Field;
            set => eamt2Field = value;
        }
        public string cl_eamt3
        {
            get => eamt3Field;
            set => eamt3Field = value;
        }
        public string cl_eamt4
        {
            get => eamt4Field;
            set => eamt4Field = value;
        }
        public string cl_eamt5
        {
            get => eamt5Field;
            set => eamt5Field = value;
        }
        public string cl_eamt6
        {
            get => eamt6Field;
            set => eamt6Field = value;
        }
        public string cl_veh
        {
            get => vehField;
            set => vehField = value;
        }
        public string cl_time
        {
            get => timeField;
            set => timeField = value;
        }
        /// <summary>
        /// cl_expiry holds the text for the one date column in this last group. It is not compared
        /// with any other date here.
        /// </summary>
        public string cl_expiry
        {
            get => expiryField;
            set => expiryField = value;
        }
        /// <summary>
        /// ct_km declares this column System.Decimal, so a value like "12.5" fits that type, but
        /// this property accepts any text, including non-numeric input.
        /// </summary>
        public string cl_km
        {
            get => kmField;
            set => kmField = value;
        }
        public string cl_timeout
        {
            get => timeoutField;
            set => timeoutField = value;
        }
        public string cl_facode
        {
            get => facodeField;
            set => facodeField = value;
        }
        public string cl_addvalue
        {
            get => addvalueField;
            set => addvalueField = value;
        }
        /// <summary>
        /// cl_advcode ends the list. A new column needs a ct_ constant, a backing field and a cl_
        /// property with the same suffix, so that the ct_ and cl_ pairs keep matching suffixes as
        /// they do for every existing column.
        /// </summary>
        public string cl_advcode
        {
            get => advcodeField;
            set => advcodeField = value;
        }
    }
}
