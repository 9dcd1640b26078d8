namespace SeldaRix {
	// Represents the TariffmastAgentCarrier rows.
	public class tbl_TariffmastAgentCarrier {

		/// <summary>The store table name.</summary>
		public const string TableName = "TariffmastAgentCarrier";

		/// <summary>The store type for the TariffID column that represents System.Int32.</summary>
		public const string ct_TariffID = "System.Int32";

		/// <summary>The store type for the AcCode column that represents System.String.</summary>
		public const string ct_AcCode = "System.String";

		/// <summary>The store type for the Origin column that represents System.String.</summary>
		public const string ct_Origin = "System.String";

		/// <summary>The store type for the Destination column that represents System.String.</summary>
		public const string ct_Destination = "System.String";

		/// <summary>The store type for the Zone1 column that represents System.String.</summary>
		public const string ct_Zone1 = "System.String";

		/// <summary>The store type for the Zone2 column that represents System.String.</summary>
		public const string ct_Zone2 = "System.String";

		/// <summary>The store type for the AgZone column that represents System.String.</summary>
		public const string ct_AgZone = "System.String";

		/// <summary>The store type for the ServiceType column that represents System.String.</summary>
		public const string ct_ServiceType = "System.String";

		/// <summary>The store type for the ProductType column that represents System.String.</summary>
		public const string ct_ProductType = "System.String";

		/// <summary>The store type for the TariffType column that represents System.String.</summary>
		public const string ct_TariffType = "System.String";

		/// <summary>The store type for the RateType column that represents System.String.</summary>
		public const string ct_RateType = "System.String";

		/// <summary>The store type for the ToCountry column that represents System.String.</summary>
		public const string ct_ToCountry = "System.String";

		/// <summary>The store type for the WtFrom column that represents System.Decimal.</summary>
		public const string ct_WtFrom = "System.Decimal";

		/// <summary>The store type for the WtTo column that represents System.Decimal.</summary>
		public const string ct_WtTo = "System.Decimal";

		/// <summary>The store type for the Amount column that represents System.Decimal.</summary>
		public const string ct_Amount = "System.Decimal";

		/// <summary>The store type for the AddWtTo column that represents System.Decimal.</summary>
		public const string ct_AddWtTo = "System.Decimal";

		/// <summary>The store type for the AddWtSlab column that represents System.Decimal.</summary>
		public const string ct_AddWtSlab = "System.Decimal";

		/// <summary>The store type for the AddWtAmt column that represents System.Decimal.</summary>
		public const string ct_AddWtAmt = "System.Decimal";

		/// <summary>The store type for the Discount column that represents System.Decimal.</summary>
		public const string ct_Discount = "System.Decimal";

		/// <summary>The store type for the Status column that represents System.String.</summary>
		public const string ct_Status = "System.String";

		/// <summary>The store type for the EffectiveDateFrom column that represents System.DateTime.</summary>
		public const string ct_EffectiveDateFrom = "System.DateTime";

		/// <summary>The store type for the EffectiveDateTo column that represents System.DateTime.</summary>
		public const string ct_EffectiveDateTo = "System.DateTime";

		/// <summary>
		/// Every column is held as text, whatever its store type. The matching ct_ constant names
		/// the type this text stands for, so code reading or writing the store has to convert
		/// between the two.
		/// </summary>
		private string tariffID;
		/// <summary>
		/// Store type is System.Int32 (ct_TariffID), but no check is made here. Any string,
		/// including null or non-numeric text, is accepted.
		/// </summary>
		public string cl_TariffID {
			get {
				return tariffID;
			} set {
				tariffID = value;
			}
		}

		/// <summary>
		/// Each property defaults to null until it is set, and a null here cannot be told apart
		/// from a column that was never filled.
		/// </summary>
		private string acCode;
		public string cl_AcCode {
			get {
				return acCode;
			} set {
				acCode = value;
			}
		}

		private string origin;
		public string cl_Origin {
			get {
				return origin;
			} set {
				origin = value;
			}
		}

		private string destination;
		public string cl_Destination {
			get {
				return destination;
			} set {
				destination = value;
			}
		}

		private string zone1;
		public string cl_Zone1 {
			get {
				return zone1;
			} set {
				zone1 = value;
			}
		}

		private string zone2;
		public string cl_Zone2 {
			get {
				return zone2;
			} set {
				zone2 = value;
			}
		}

		private string agZone;
		public string cl_AgZone {
			get {
				return agZone;
			} set {
				agZone = value;
			}
		}

		private string serviceType;
		public string cl_ServiceType {
			get {
				return serviceType;
			} set {
				serviceType = value;
			}
		}

		private string productType;
		public string cl_ProductType {
			get {
				return productType;
			} set {
				productType = value;
			}
		}

		private string tariffType;
		public string cl_TariffType {
			get {
				return tariffType;
			} set {
				tariffType = value;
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

		private string toCountry;
		public string cl_ToCountry {
			get {
				return toCountry;
			} set {
				toCountry = value;
			}
		}

		/// <summary>
		/// WtFrom and WtTo bound a weight range and are stored as System.Decimal. This class does
		/// not check that the text parses or that WtFrom is not above WtTo.
		/// </summary>
		private string wtFrom;
		public string cl_WtFrom {
			get {
				return wtFrom;
			} set {
				wtFrom = value;
			}
		}

		private string wtTo;
		public string cl_WtTo {
			get {
				return wtTo;
			} set {
				wtTo = value;
			}
		}

		/// <summary>
		/// Amount, the AddWt columns and Discount are System.Decimal in the store. Kept as text,
		/// they are compared as strings unless parsed first, so "10" sorts before "9".
		/// </summary>
		private string amount;
		public string cl_Amount {
			get {
				return amount;
			} set {
				amount = value;
			}
		}

		private string addWtTo;
		public string cl_AddWtTo {
			get {
				return addWtTo;
			} set {
				addWtTo = value;
			}
		}

		private string addWtSlab;
		public string cl_AddWtSlab {
			get {
				return addWtSlab;
			} set {
				addWtSlab = value;
			}
		}

		private string addWtAmt;
		public string cl_AddWtAmt {
			get {
				return addWtAmt;
			} set {
				addWtAmt = value;
			}
		}

		private string discount;
		public string cl_Discount {
			get {
				return discount;
			} set {
				discount = value;
			}
		}

		/// <summary>
		/// Status is a plain string, and no set of allowed values is enforced here.
		/// </summary>
		private string status;
		public string cl_Status {
			get {
				return status;
			} set {
				status = value;
			}
		}

		/// <summary>
		/// EffectiveDateFrom and EffectiveDateTo are System.DateTime in the store. The text format
		/// is not fixed by this class, so any parsing depends on the culture or format the caller
		/// uses.
		/// </summary>
		private string effectiveDateFrom;
		public string cl_EffectiveDateFrom {
			get {
				return effectiveDateFrom;
			} set {
				effectiveDateFrom = value;
			}
		}

		private string effectiveDateTo;
		public string cl_EffectiveDateTo {
			get {
				return effectiveDateTo;
			} set {
				effectiveDateTo = value;
			}
		}

	}

}
