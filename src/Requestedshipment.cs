/*
 * Gathers the parts of a shipment request into one mutable object: the shipper, recipients, ship
 * date, service, packaging and pickup choices, payment, special services, label, customs and
 * document settings, and package line items. Each property passes straight through to its private
 * field, so nothing is validated, defaulted or copied, and any reference that is never set stays
 * null.
 */
namespace SeldaRix
{
    public class Requestedshipment
    {
        private Shipper _shipper;

        private Recipient[] _recipients;

        /// <summary>
        /// The ship date is kept as a string, so its format is whatever the caller supplies; no
        /// parsing or checking happens here.
        /// </summary>
        private string _shipDatestamp;

        private string _serviceType;

        private string _packagingType;

        private string _pickupType;

        /// <summary>
        /// Being a bool, this defaults to false until set, whereas the reference-typed fields
        /// default to null.
        /// </summary>
        private bool _blockInsightVisibility;

        private Shippingchargespayment _shippingChargesPayment;

        private Shipmentspecialservices _shipmentSpecialServices;

        private Labelspecification _labelSpecification;

        private Customsclearancedetail _customsClearanceDetail;

        private Shippingdocumentspecification _shippingDocumentSpecification;

        private Requestedpackagelineitem[] _requestedPackageLineItems;

        public Shipper shipper
        {
            get => _shipper;
            set => _shipper = value;
        }

        /// <summary>
        /// Arrays are stored by reference, and the getter returns the caller's own array, so later
        /// edits to it, or to the package line items array, change this request.
        /// </summary>
        public Recipient[] recipients
        {
            get => _recipients;
            set => _recipients = value;
        }

        public string shipDatestamp
        {
            get => _shipDatestamp;
            set => _shipDatestamp = value;
        }

        public string serviceType
        {
            get => _serviceType;
            set => _serviceType = value;
        }

        public string packagingType
        {
            get => _packagingType;
            set => _packagingType = value;
        }

        public string pickupType
        {
            get => _pickupType;
            set => _pickupType = value;
        }

        public bool blockInsightVisibility
        {
            get => _blockInsightVisibility;
            set => _blockInsightVisibility = value;
        }

        public Shippingchargespayment shippingChargesPayment
        {
            get => _shippingChargesPayment;
            set => _shippingChargesPayment = value;
        }

        public Shipmentspecialservices shipmentSpecialServices
        {
            get => _shipmentSpecialServices;
            set => _shipmentSpecialServices = value;
        }

        public Labelspecification labelSpecification
        {
            get => _labelSpecification;
            set => _labelSpecification = value;
        }

        public Customsclearancedetail customsClearanceDetail
        {
            get => _customsClearanceDetail;
            set => _customsClearanceDetail = value;
        }

        public Shippingdocumentspecification shippingDocumentSpecification
        {
            get => _shippingDocumentSpecification;
            set => _shippingDocumentSpecification = value;
        }

        public Requestedpackagelineitem[] requestedPackageLineItems
        {
            get => _requestedPackageLineItems;
            set => _requestedPackageLineItems = value;
        }
    }
}
