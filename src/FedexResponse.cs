/*
 * Models a shipment service response as a tree of mutable holders: FedexResponse carries a
 * transaction id, an Output and an Error array. Output lists Transactionshipment records, each
 * with tracking, service and document data plus a Completedshipmentdetail, which in turn holds a
 * Mastertrackingid and a Servicedescription with its Name entries. No member computes or checks
 * anything, so a caller walks the tree by hand and must test each level for null, since reference
 * fields start null and the bool starts false.
 */
namespace SeldaRix
{
    public class FedexResponse
    {
        /// <summary>
        /// Stored as given; no format is enforced on the transaction id.
        /// </summary>
        private string _transactionId;
        private Output _output;
        /// <summary>
        /// Kept beside output rather than in place of it; nothing here forces only one of the two
        /// to be set, so code reading a response has to check both.
        /// </summary>
        private Error[] _errors;

        public string transactionId
        {
            get => _transactionId;
            set => _transactionId = value;
        }

        public Output output
        {
            get => _output;
            set => _output = value;
        }

        public Error[] errors
        {
            get => _errors;
            set => _errors = value;
        }
    }

    /// <summary>
    /// One code and message pair; both strings default to null.
    /// </summary>
    public class Error
    {
        private string _code;
        private string _message;

        public string code
        {
            get => _code;
            set => _code = value;
        }

        public string message
        {
            get => _message;
            set => _message = value;
        }
    }

    /// <summary>
    /// Only wraps the shipment array, so reaching a first shipment means
    /// output.transactionShipments[0] after null and length checks.
    /// </summary>
    public class Output
    {
        private Transactionshipment[] _transactionShipments;

        public Transactionshipment[] transactionShipments
        {
            get => _transactionShipments;
            set => _transactionShipments = value;
        }
    }

    public class Transactionshipment
    {
        private Alert[] _alerts;
        /// <summary>
        /// A plain string here; the structured form with type and form id sits in
        /// completedShipmentDetail.masterTrackingId.
        /// </summary>
        private string _masterTrackingNumber;
        /// <summary>
        /// serviceType and serviceCategory also exist on Servicedescription; the copies are
        /// separate fields and nothing keeps them in step.
        /// </summary>
        private string _serviceType;
        /// <summary>
        /// Kept as a raw string; no date parsing happens in this class.
        /// </summary>
        private string _shipDatestamp;
        private string _serviceName;
        /// <summary>
        /// Null until set; an empty array and a null array are different states to a reader.
        /// </summary>
        private Shipmentdocument[] _shipmentDocuments;
        /// <summary>
        /// Nothing links the length of this array to completedPackageDetails.
        /// </summary>
        private Piecerespons[] _pieceResponses;
        private Completedshipmentdetail _completedShipmentDetail;
        private string _serviceCategory;

        public Alert[] alerts
        {
            get => _alerts;
            set => _alerts = value;
        }

        public string masterTrackingNumber
        {
            get => _masterTrackingNumber;
            set => _masterTrackingNumber = value;
        }

        public string serviceType
        {
            get => _serviceType;
            set => _serviceType = value;
        }

        public string shipDatestamp
        {
            get => _shipDatestamp;
            set => _shipDatestamp = value;
        }

        public string serviceName
        {
            get => _serviceName;
            set => _serviceName = value;
        }

        public Shipmentdocument[] shipmentDocuments
        {
            get => _shipmentDocuments;
            set => _shipmentDocuments = value;
        }

        public Piecerespons[] pieceResponses
        {
            get => _pieceResponses;
            set => _pieceResponses = value;
        }

        public Completedshipmentdetail completedShipmentDetail
        {
            get => _completedShipmentDetail;
            set => _completedShipmentDetail = value;
        }

        public string serviceCategory
        {
            get => _serviceCategory;
            set => _serviceCategory = value;
        }
    }

    public class Completedshipmentdetail
    {
        /// <summary>
        /// Defaults to false, so an unset flag reads the same as an explicit false.
        /// </summary>
        private bool _usDomestic;
        private string _carrierCode;
        private Mastertrackingid _masterTrackingId;
        private Servicedescription _serviceDescription;
        private string _packagingDescription;
        private Operationaldetail _operationalDetail;
        private Shipmentrating _shipmentRating;
        /// <summary>
        /// Array setters in this class, as elsewhere, store the caller's reference, so mutating the
        /// source array changes what this object returns.
        /// </summary>
        private Completedpackagedetail[] _completedPackageDetails;
        private Documentrequirements _documentRequirements;
        private Completedetddetail _completedEtdDetail;

        public bool usDomestic
        {
            get => _usDomestic;
            set => _usDomestic = value;
        }

        public string carrierCode
        {
            get => _carrierCode;
            set => _carrierCode = value;
        }

        public Mastertrackingid masterTrackingId
        {
            get => _masterTrackingId;
            set => _masterTrackingId = value;
        }

        public Servicedescription serviceDescription
        {
            get => _serviceDescription;
            set => _serviceDescription = value;
        }

        public string packagingDescription
        {
            get => _packagingDescription;
            set => _packagingDescription = value;
        }

        public Operationaldetail operationalDetail
        {
            get => _operationalDetail;
            set => _operationalDetail = value;
        }

        public Shipmentrating shipmentRating
        {
            get => _shipmentRating;
            set => _shipmentRating = value;
        }

        public Completedpackagedetail[] completedPackageDetails
        {
            get => _completedPackageDetails;
            set => _completedPackageDetails = value;
        }

        public Documentrequirements documentRequirements
        {
            get => _documentRequirements;
            set => _documentRequirements = value;
        }

        public Completedetddetail completedEtdDetail
        {
            get => _completedEtdDetail;
            set => _completedEtdDetail = value;
        }
    }

    /// <summary>
    /// Three independent strings; a tracking number can be set without its type or form id.
    /// </summary>
    public class Mastertrackingid
    {
        private string _trackingIdType;
        private string _formId;
        private string _trackingNumber;

        public string trackingIdType
        {
            get => _trackingIdType;
            set => _trackingIdType = value;
        }

        public string formId
        {
            get => _formId;
            set => _formId = value;
        }

        public string trackingNumber
        {
            get => _trackingNumber;
            set => _trackingNumber = value;
        }
    }

    /// <summary>
    /// Service metadata with a code, category, descriptions, a Name array and an operating org code
    /// array; all are free strings or arrays with no lookup behind them.
    /// </summary>
    public class Servicedescription
    {
        private string _serviceId;
        private string _serviceType;
        private string _code;
        private Name[] _names;
        private string[] _operatingOrgCodes;
        private string _serviceCategory;
        private string _description;
        /// <summary>
        /// Separate from description; neither falls back to the other when null.
        /// </summary>
        private string _astraDescription;
        public string serviceId
        {
            get => _serviceId;
            set => _serviceId = value;
        }

        public string serviceType
        {
            get => _serviceType;
            set => _serviceType = value;
        }

        public string code
        {
            get => _code;
            set => _code = value;
        }

        public Name[] names
        {
            get => _names;
            set => _names = value;
        }

        public string[] operatingOrgCodes
        {
            get => _operatingOrgCodes;
            set => _operatingOrgCodes = value;
        }

        public string serviceCategory
        {
            get => _serviceCategory;
            set => _serviceCategory = value;
        }

        public string description
        {
            get => _description;
            set => _description = value;
        }

        public string astraDescription
        {
            get => _astraDescription;
            set => _astraDescription = value;
        }
    }

    /// <summary>
    /// A type, encoding and value triple; the encoding string is only stored and is never applied
    /// to value.
    /// </summary>
    public class Name
    {
        private string _type;
        private string _encoding;
        private string _value;

        public string type
        {
            get => _type;
            set => _type = value;
        }

        public string encoding
        {
            get => _encoding;
            set => _encoding = value;
        }

        public string value
        {
            get => _value;
            set => _value = value;
        }
    }
}
