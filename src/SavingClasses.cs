/*
 * Plain data holders with private backing fields and public get/set properties that do no
 * validation or conversion. One class describes a single package in a shipment result and holds an
 * array of its document entries. The third holds the fields of an OAuth 2.0 access-token response.
 * Property names keep lowercase and snake_case spellings, so renaming them would break any binding
 * that matches names case-sensitively.
 */
namespace SeldaRix
{
    /// <summary>
    /// One package's tracking and charge data; amounts are stored as float, so sums and comparisons
    /// of money values can carry rounding error.
    /// </summary>
    public class Piecerespons
    {
        private string masterTrackingNumberField;
        private int packageSequenceNumberField;
        private string trackingNumberField;
        private float additionalChargesDiscountField;
        private float netRateAmountField;
        private float netChargeAmountField;
        private float netDiscountAmountField;
        /// <summary>
        /// Stays null until assigned, since array fields default to null; callers need a null check
        /// before iterating.
        /// </summary>
        private Packagedocument[] packageDocumentsField;
        private string currencyField;
        /// <summary>
        /// Typed as object[], so no element shape is enforced and each element needs a cast or type
        /// check.
        /// </summary>
        private object[] customerReferencesField;
        private float baseRateAmountField;
        private float codcollectionAmountField;

        public string masterTrackingNumber { get => this.masterTrackingNumberField; set => this.masterTrackingNumberField = value; }
        public int packageSequenceNumber { get => this.packageSequenceNumberField; set => this.packageSequenceNumberField = value; }
        public string trackingNumber { get => this.trackingNumberField; set => this.trackingNumberField = value; }
        public float additionalChargesDiscount { get => this.additionalChargesDiscountField; set => this.additionalChargesDiscountField = value; }
        public float netRateAmount { get => this.netRateAmountField; set => this.netRateAmountField = value; }
        public float netChargeAmount { get => this.netChargeAmountField; set => this.netChargeAmountField = value; }
        public float netDiscountAmount { get => this.netDiscountAmountField; set => this.netDiscountAmountField = value; }
        public Packagedocument[] packageDocuments { get => this.packageDocumentsField; set => this.packageDocumentsField = value; }
        public string currency { get => this.currencyField; set => this.currencyField = value; }
        public object[] customerReferences { get => this.customerReferencesField; set => this.customerReferencesField = value; }
        public float baseRateAmount { get => this.baseRateAmountField; set => this.baseRateAmountField = value; }
        public float codcollectionAmount { get => this.codcollectionAmountField; set => this.codcollectionAmountField = value; }
    }

    public class Packagedocument
    {
        private string urlField;
        private string contentTypeField;
        private int copiesToPrintField;
        private string docTypeField;

        public string url { get => this.urlField; set => this.urlField = value; }
        public string contentType { get => this.contentTypeField; set => this.contentTypeField = value; }
        /// <summary>
        /// Defaults to 0 when never set, so a zero value does not tell a missing count apart from
        /// an explicit zero.
        /// </summary>
        public int copiesToPrint { get => this.copiesToPrintField; set => this.copiesToPrintField = value; }
        public string docType { get => this.docTypeField; set => this.docTypeField = value; }
    }

    public class FedexTokenResponse
    {
        private string accessTokenField;
        private string tokenTypeField;
        private int expiresInField;
        private string scopeField;

        public string access_token { get => this.accessTokenField; set => this.accessTokenField = value; }
        public string token_type { get => this.tokenTypeField; set => this.tokenTypeField = value; }
        /// <summary>
        /// Token lifetime in seconds under OAuth 2.0; it reads 0 if never set, so expiry logic
        /// should not treat 0 as a valid lifetime.
        /// </summary>
        public int expires_in { get => this.expiresInField; set => this.expiresInField = value; }
        public string scope { get => this.scopeField; set => this.scopeField = value; }
    }
}
