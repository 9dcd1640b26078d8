namespace SeldaRix {
	// Represents the TariffMastATA rows.
	public class tbl_TariffMastATA {

		/// <summary>The store table name.</summary>
		public const string TableName = "TariffMastATA";

		/// <summary>The store type for the TariffID column that represents System.Decimal.</summary>
		public const string ct_TariffID = "System.Decimal";

		/// <summary>The store type for the AcCode column that represents System.String.</summary>
		public const string ct_AcCode = "System.String";

		/// <summary>The store type for the Descr column that represents System.String.</summary>
		public const string ct_Descr = "System.String";

		/// <summary>The store type for the ToCountry column that represents System.String.</summary>
		public const string ct_ToCountry = "System.String";

		/// <summary>The store type for the Wtfrom column that represents System.Decimal.</summary>
		public const string ct_Wtfrom = "System.Decimal";

		/// <summary>The store type for the wtto column that represents System.Decimal.</summary>
		public const string ct_wtto = "System.Decimal";

		/// <summary>The store type for the RateType column that represents System.String.</summary>
		public const string ct_RateType = "System.String";

		/// <summary>The store type for the amount column that represents System.Decimal.</summary>
		public const string ct_amount = "System.Decimal";

		/// <summary>The store type for the Sacc column that represents System.String.</summary>
		public const string ct_Sacc = "System.String";

		/// <summary>The store type for the MinAmount column that represents System.Decimal.</summary>
		public const string ct_MinAmount = "System.Decimal";

		/// <summary>The store type for the FromCountry column that represents System.String.</summary>
		public const string ct_FromCountry = "System.String";

		/// <summary>
		/// In this table TariffID has store type System.Decimal, not System.Int32 as in the other
		/// tariff tables. Code shared across these tables should not assume an integer ID.
		/// </summary>
		private string tariffID;
		public string cl_TariffID {
			get {
				return tariffID;
			} set {
				tariffID = value;
			}
		}

		private string acCode;
		public string cl_AcCode {
			get {
				return acCode;
			} set {
				acCode = value;
			}
		}

		private string descr;
		public string cl_Descr {
			get {
				return descr;
			} set {
				descr = value;
			}
		}

		private string toCountry;
		public string cl_ToCountry {
			get {
				return toCountry;
			} set {
				toCountry = value;
			}
		}

		/// <summary>
		/// The property name cl_Wtfrom follows the column name Wtfrom as spelled in the store,
		/// while the field uses wtFrom. Renaming the property would break any code that matches on
		/// cl_ plus the column name.
		/// </summary>
		private string wtFrom;
		public string cl_Wtfrom {
			get {
				return wtFrom;
			} set {
				wtFrom = value;
			}
		}

		/// <summary>
		/// cl_wtto keeps the lower-case column name wtto for the same reason, and cl_amount does
		/// the same below.
		/// </summary>
		private string wtTo;
		public string cl_wtto {
			get {
				return wtTo;
			} set {
				wtTo = value;
			}
		}

		private string rateType;
		public string cl_RateType {
			get {
				return rateType;
			} set {
				rateType = value;
			}
		}

		private string amount;
		public string cl_amount {
			get {
				return amount;
			} set {
				amount = value;
			}
		}

		private string sacc;
		public string cl_Sacc {
			get {
				return sacc;
			} set {
				sacc = value;
			}
		}

		/// <summary>
		/// MinAmount is System.Decimal in the store and is held here as unvalidated text, like
		/// amount.
		/// </summary>
		private string minAmount;
		public string cl_MinAmount {
			get {
				return minAmount;
			} set {
				minAmount = value;
			}
		}

		private string fromCountry;
		public string cl_FromCountry {
			get {
				return fromCountry;
			} set {
				fromCountry = value;
			}
		}

	}

}
