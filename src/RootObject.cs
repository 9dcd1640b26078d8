/*
 * Defines a tree of mutable data classes for shipment information, such as routing codes, rating
 * totals with surcharges and exchange rates, document requirements, completed packages with
 * tracking ids and barcodes, alerts and produced documents. Every class pairs private backing
 * fields with public get/set properties that store and return values unchanged, with no
 * validation, conversion or computed members. Parents reach children through typed fields and
 * arrays, for example Shipmentrating to Shipmentratedetail to Surcharge. No constructor creates
 * those children, so they stay null until a caller assigns them. Instances share no state, and no
 * call order is required.
 */
namespace SeldaRix
{
    /// <summary>
    /// Holds only scalar values, each property a plain pass-through to its field. The int and bool
    /// members read as 0 and false when never set, which looks the same as an explicit 0 or false.
    /// </summary>
    public class Operationaldetail

    {
        private string _ursaPrefixCode;

        /// <summary>
        /// Block-bodied accessors here behave exactly like the expression-bodied ones used for the
        /// other members. Either style may be used when adding a property.
        /// </summary>
        public string ursaPrefixCode
        {
            get { return _ursaPrefixCode; }
            set { _ursaPrefixCode = value; }
        }

        private string _ursaSuffixCode;
        private string _originLocationId;
        private int _originLocationNumber;
        private string _originServiceArea;
        private string _destinationLocationId;
        private int _destinationLocationNumber;
        private string _destinationServiceArea;
        private string _destinationLocationStateOrProvinceCode;
        /// <summary>
        /// Dates, days and times are kept as raw strings with no parsing. Two values such as
        /// deliveryDate and commitDate can only be compared by date after a caller parses them.
        /// </summary>
        private string _deliveryDate;
        private string _deliveryDay;
        private string _commitDate;
        private string _commitDay;
        /// <summary>
        /// A fresh instance reports false here until the value is assigned.
        /// </summary>
        private bool _ineligibleForMoneyBackGuarantee;
        private string _astraPlannedServiceLevel;
        private string _astraDescription;
        private string _postalCode;
        private string _stateOrProvinceCode;
        private string _countryCode;
        private string _airportId;
        private string _serviceCode;
        private string _packagingCode;
        private string _publishedDeliveryTime;
        private string _scac;

        public string ursaSuffixCode { get => _ursaSuffixCode; set => _ursaSuffixCode = value; }
        public string originLocationId { get => _originLocationId; set => _originLocationId = value; }
        public int originLocationNumber { get => _originLocationNumber; set => _originLocationNumber = value; }
        public string originServiceArea { get => _originServiceArea; set => _originServiceArea = value; }
        public string destinationLocationId { get => _destinationLocationId; set => _destinationLocationId = value; }
        public int destinationLocationNumber { get => _destinationLocationNumber; set => _destinationLocationNumber = value; }
        public string destinationServiceArea { get => _destinationServiceArea; set => _destinationServiceArea = value; }
        public string destinationLocationStateOrProvinceCode { get => _destinationLocationStateOrProvinceCode; set => _destinationLocationStateOrProvinceCode = value; }
        public string deliveryDate { get => _deliveryDate; set => _deliveryDate = value; }
        public string deliveryDay { get => _deliveryDay; set => _deliveryDay = value; }
        public string commitDate { get => _commitDate; set => _commitDate = value; }
        public string commitDay { get => _commitDay; set => _commitDay = value; }
        public bool ineligibleForMoneyBackGuarantee { get => _ineligibleForMoneyBackGuarantee; set => _ineligibleForMoneyBackGuarantee = value; }
        public string astraPlannedServiceLevel { get => _astraPlannedServiceLevel; set => _astraPlannedServiceLevel = value; }
        public string astraDescription { get => _astraDescription; set => _astraDescription = value; }
        public string postalCode { get => _postalCode; set => _postalCode = value; }
        public string stateOrProvinceCode { get => _stateOrProvinceCode; set => _stateOrProvinceCode = value; }
        public string countryCode { get => _countryCode; set => _countryCode = value; }
        public string airportId { get => _airportId; set => _airportId = value; }
        public string serviceCode { get => _serviceCode; set => _serviceCode = value; }
        public string packagingCode { get => _packagingCode; set => _packagingCode = value; }
        public string publishedDeliveryTime { get => _publishedDeliveryTime; set => _publishedDeliveryTime = value; }
        public string scac { get => _scac; set => _scac = value; }
    }

    /// <summary>
    /// Groups one actualRateType with an array of rate details. No member links actualRateType to
    /// any entry's rateType, so a caller must search shipmentRateDetails itself to find the
    /// matching detail.
    /// </summary>
    public class Shipmentrating
    {

        private string _actualRateType;

        public string actualRateType
        {
            get { return _actualRateType; }
            set { _actualRateType = value; }
        }

        /// <summary>
        /// The setter stores the array reference as given. Changing that array's elements later
        /// also changes what this getter returns.
        /// </summary>
        private Shipmentratedetail[] _shipmentRateDetails;

        public Shipmentratedetail[] shipmentRateDetails
        {
            get { return _shipmentRateDetails; }
            set { _shipmentRateDetails = value; }
        }
    }

    /// <summary>
    /// Each total is an independent float field, and none is computed from the others. For example,
    /// setting totalBaseCharge to 100 and totalSurcharges to 12.5 leaves totalNetCharge at 0 until
    /// it is assigned too. Changing one total never updates another.
    /// </summary>
    public class Shipmentratedetail
    {

        private string _rateType;

        public string rateType
        {
            get { return _rateType; }
            set { _rateType = value; }
        }

        private string _rateScale;
        private string _rateZone;
        private string _pricingCode;
        private string _ratedWeightMethod;
        /// <summary>
        /// Null until assigned. Reading currencyExchangeRate.rate on a new detail throws a
        /// NullReferenceException.
        /// </summary>
        private Currencyexchangerate _currencyExchangeRate;
        /// <summary>
        /// An int that defaults to 0 when never set, so any code that divides by it has to check
        /// for 0 first.
        /// </summary>
        private int _dimDivisor;
        private float _fuelSurchargePercent;
        private Totalbillingweight _totalBillingWeight;
        private float _totalBaseCharge;
        private float _totalFreightDiscounts;
        private float _totalNetFreight;
        private float _totalSurcharges;
        private float _totalNetFedExCharge;
        private float _totalTaxes;
        private float _totalNetCharge;
        private float _totalRebates;
        private float _totalDutiesAndTaxes;
        private float _totalAncillaryFeesAndTaxes;
        private float _totalDutiesTaxesAndFees;
        private float _totalNetChargeWithDutiesAndTaxes;
        /// <summary>
        /// surcharges is null on a new instance, so surcharges.Length throws until an array is
        /// assigned. An empty array is a different state from null.
        /// </summary>
        private Surcharge[] _surcharges;
        /// <summary>
        /// The elements of freightDiscounts and taxes are typed only as object. A consumer must
        /// check or cast each element's runtime type before it can read any fields.
        /// </summary>
        private object[] _freightDiscounts;
        private object[] _taxes;
        private string _currency;

        public string rateScale { get => _rateScale; set => _rateScale = value; }
        public string rateZone { get => _rateZone; set => _rateZone = value; }
        public string pricingCode { get => _pricingCode; set => _pricingCode = value; }
        public string ratedWeightMethod { get => _ratedWeightMethod; set => _ratedWeightMethod = value; }
        public Currencyexchangerate currencyExchangeRate { get => _currencyExchangeRate; set => _currencyExchangeRate = value; }
        public int dimDivisor { get => _dimDivisor; set => _dimDivisor = value; }
        public float fuelSurchargePercent { get => _fuelSurchargePercent; set => _fuelSurchargePercent = value; }
        public Totalbillingweight totalBillingWeight { get => _totalBillingWeight; set => _totalBillingWeight = value; }
        public float totalBaseCharge { get => _totalBaseCharge; set => _totalBaseCharge = value; }
        public float totalFreightDiscounts { get => _totalFreightDiscounts; set => _totalFreightDiscounts = value; }
        public float totalNetFreight { get => _totalNetFreight; set => _totalNetFreight = value; }
        public float totalSurcharges { get => _totalSurcharges; set => _totalSurcharges = value; }
        public float totalNetFedExCharge { get => _totalNetFedExCharge; set => _totalNetFedExCharge = value; }
        public float totalTaxes { get => _totalTaxes; set => _totalTaxes = value; }
        public float totalNetCharge { get => _totalNetCharge; set => _totalNetCharge = value; }
        public float totalRebates { get => _totalRebates; set => _totalRebates = value; }
        public float totalDutiesAndTaxes { get => _totalDutiesAndTaxes; set => _totalDutiesAndTaxes = value; }
        public float totalAncillaryFeesAndTaxes { get => _totalAncillaryFeesAndTaxes; set => _totalAncillaryFeesAndTaxes = value; }
        public float totalDutiesTaxesAndFees { get => _totalDutiesTaxesAndFees; set => _totalDutiesTaxesAndFees = value; }
        public float totalNetChargeWithDutiesAndTaxes { get => _totalNetChargeWithDutiesAndTaxes; set => _totalNetChargeWithDutiesAndTaxes = value; }
        public Surcharge[] surcharges { get => _surcharges; set => _surcharges = value; }
        public object[] freightDiscounts { get => _freightDiscounts; set => _freightDiscounts = value; }
        public object[] taxes { get => _taxes; set => _taxes = value; }
        public string currency { get => _currency; set => _currency = value; }
    }

    /// <summary>
    /// Only stores the two currency codes and a rate. Nothing here applies the rate to any amount
    /// or checks that it is non-zero.
    /// </summary>
    public class Currencyexchangerate
    {

        private string _fromCurrency;

        public string fromCurrency
        {
            get { return _fromCurrency; }
            set { _fromCurrency = value; }
        }

        private string _intoCurrency;
        private float _rate;

        public string intoCurrency { get => _intoCurrency; set => _intoCurrency = value; }
        public float rate { get => _rate; set => _rate = value; }
    }

    /// <summary>
    /// Pairs a weight with a units string. Nothing ties the number to the units, so two instances
    /// are only comparable when their units strings match.
    /// </summary>
    public class Totalbillingweight
    {

        private string _units;

        public string units
        {
            get { return _units; }
            set { _units = value; }
        }

        private float _value;

        /// <summary>
        /// Inside the setter, value is the C# accessor parameter, not this property. The assignment
        /// therefore stores the incoming float and does not read the property back recursively.
        /// </summary>
        public float value { get => _value; set => _value = value; }
    }

    public class Surcharge
    {

        private string _surchargeType;

        public string surchargeType
        {
            get { return _surchargeType; }
            set { _surchargeType = value; }
        }

        private string _description;
        private float _amount;

        public string description { get => _description; set => _description = value; }
        public float amount { get => _amount; set => _amount = value; }
    }

    /// <summary>
    /// The required and prohibited lists are independent arrays. Nothing here stops one name from
    /// appearing in both, and each list can be null.
    /// </summary>
    public class Documentrequirements
    {

        private string[] _requiredDocuments;

        public string[] requiredDocuments
        {
            get { return _requiredDocuments; }
            set { _requiredDocuments = value; }
        }

        private Generationdetail[] _generationDetails;
        private string[] _prohibitedDocuments;

        public Generationdetail[] generationDetails { get => _generationDetails; set => _generationDetails = value; }
        public string[] prohibitedDocuments { get => _prohibitedDocuments; set => _prohibitedDocuments = value; }
    }

    /// <summary>
    /// Describes one document type together with its print and signature settings.
    /// </summary>
    public class Generationdetail
    {

        private string _type;

        public string type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// No lower bound is enforced, so 0 or a negative count is stored exactly as given.
        /// </summary>
        private int _minimumCopiesRequired;
        private string _letterhead;
        private string _electronicSignature;

        public int minimumCopiesRequired { get => _minimumCopiesRequired; set => _minimumCopiesRequired = value; }
        public string letterhead { get => _letterhead; set => _letterhead = value; }
        public string electronicSignature { get => _electronicSignature; set => _electronicSignature = value; }
    }

    /// <summary>
    /// Holds a folder id and type plus the references to uploaded documents. Each reference is a
    /// documentType and documentId pair of strings.
    /// </summary>
    public class Completedetddetail
    {

        private string _folderId;

        public string folderId
        {
            get { return _folderId; }
            set { _folderId = value; }
        }

        private string _type;

        public string type { get => _type; set => _type = value; }

        private Uploaddocumentreferencedetail[] _uploadDocumentReferenceDetails;

        public Uploaddocumentreferencedetail[] uploadDocumentReferenceDetails { get => _uploadDocumentReferenceDetails; set => _uploadDocumentReferenceDetails = value; }
    }

    public class Uploaddocumentreferencedetail
    {

        private string _documentType;

        public string documentType
        {
            get { return _documentType; }
            set { _documentType = value; }
        }

        private string _documentId;

        public string documentId { get => _documentId; set => _documentId = value; }
    }

    /// <summary>
    /// sequenceNumber and groupNumber are plain ints with no uniqueness or range check. Several
    /// packages may carry the same numbers.
    /// </summary>
    public class Completedpackagedetail
    {

        private int _sequenceNumber;

        public int sequenceNumber
        {
            get { return _sequenceNumber; }
            set { _sequenceNumber = value; }
        }

        /// <summary>
        /// Holds a package's tracking ids. A null array and an empty array are distinct states, so
        /// callers should test for null before iterating.
        /// </summary>
        private Trackingid[] _trackingIds;

        public Trackingid[] trackingIds { get => _trackingIds; set => _trackingIds = value; }

        private int _groupNumber;

        public int groupNumber { get => _groupNumber; set => _groupNumber = value; }

        private string _signatureOption;

        public string signatureOption { get => _signatureOption; set => _signatureOption = value; }

        /// <summary>
        /// Typed as Operationaldetail1, which has no members in common with Operationaldetail. An
        /// Operationaldetail instance cannot be assigned here.
        /// </summary>
        private Operationaldetail1 _operationalDetail;

        public Operationaldetail1 operationalDetail { get => _operationalDetail; set => _operationalDetail = value; }
    }

    /// <summary>
    /// Groups a package's barcodes, a handling text and a numbered list of instructions. Each one
    /// is assigned separately and may be null.
    /// </summary>
    public class Operationaldetail1
    {

        private Barcodes _barcodes;

        public Barcodes barcodes
        {
            get { return _barcodes; }
            set { _barcodes = value; }
        }

        private string _astraHandlingText;

        public string astraHandlingText { get => _astraHandlingText; set => _astraHandlingText = value; }

        private Operationalinstruction[] _operationalInstructions;

        public Operationalinstruction[] operationalInstructions { get => _operationalInstructions; set => _operationalInstructions = value; }
    }

    /// <summary>
    /// The binary and string barcode arrays are set independently, and either may be null while the
    /// other holds data.
    /// </summary>
    public class Barcodes
    {

        private Binarybarcode[] _binaryBarcodes;

        public Binarybarcode[] binaryBarcodes
        {
            get { return _binaryBarcodes; }
            set { _binaryBarcodes = value; }
        }

        private Stringbarcode[] _stringBarcodes;

        public Stringbarcode[] stringBarcodes { get => _stringBarcodes; set => _stringBarcodes = value; }
    }

    /// <summary>
    /// Has the same two members as Stringbarcode, but the two are separate types that cannot be
    /// assigned to each other.
    /// </summary>
    public class Binarybarcode
    {

        private string _type;

        public string type
        {
            get { return _type; }
            set { _type = value; }
        }

        private string _value;

        /// <summary>
        /// As with Totalbillingweight, value in the setter is the accessor parameter, so the
        /// incoming string is what gets stored. Its content is kept as is, with no decoding here.
        /// </summary>
        public string value { get => _value; set => _value = value; }
    }

    public class Stringbarcode
    {

        private string _type;

        public string type
        {
            get { return _type; }
            set { _type = value; }
        }

        private string _value;

        public string value { get => _value; set => _value = value; }
    }

    /// <summary>
    /// Pairs a number with text. Nothing orders the instructions by number or rejects duplicates,
    /// so callers must sort them if order matters.
    /// </summary>
    public class Operationalinstruction
    {

        private int _number;

        public int number
        {
            get { return _number; }
            set { _number = value; }
        }

        private string _content;

        public string content { get => _content; set => _content = value; }
    }

    /// <summary>
    /// Holds three strings per tracking entry, with no format or length checks on any of them.
    /// </summary>
    public class Trackingid
    {

        private string _trackingIdType;

        public string trackingIdType
        {
            get { return _trackingIdType; }
            set { _trackingIdType = value; }
        }

        private string _formId;

        public string formId { get => _formId; set => _formId = value; }

        private string _trackingNumber;

        public string trackingNumber { get => _trackingNumber; set => _trackingNumber = value; }
    }

    /// <summary>
    /// Carries a code, message and type as strings, plus an untyped parameter list.
    /// </summary>
    public class Alert
    {

        private string _code;

        public string code

        {
            get { return _code; }
            set { _code = value; }
        }

        private string _message;

        public string message { get => _message; set => _message = value; }

        private string _alertType;

        public string alertType { get => _alertType; set => _alertType = value; }

        /// <summary>
        /// Elements are typed only as object, so whoever reads them must know or test each
        /// element's runtime type.
        /// </summary>
        private object[] _parameterList;

        public object[] parameterList { get => _parameterList; set => _parameterList = value; }
    }

    /// <summary>
    /// Describes one produced document with strings for its key, url, content type, tracking number
    /// and type, plus a copy count.
    /// </summary>
    public class Shipmentdocument
    {

        private string _contentKey;

        public string contentKey
        {
            get { return _contentKey; }
            set { _contentKey = value; }
        }

        private string _url;

        public string url { get => _url; set => _url = value; }

        private string _contentType;

        public string contentType { get => _contentType; set => _contentType = value; }

        /// <summary>
        /// The copy count is stored as given, with no lower bound.
        /// </summary>
        private int _copiesToPrint;

        public int copiesToPrint { get => _copiesToPrint; set => _copiesToPrint = value; }

        /// <summary>
        /// This tracking number is its own field, separate from any Trackingid. Nothing keeps the
        /// two values equal.
        /// </summary>
        private string _trackingNumber;

        public string trackingNumber { get => _trackingNumber; set => _trackingNumber = value; }

        private string _docType;

        public string docType { get => _docType; set => _docType = value; }
    }
}
