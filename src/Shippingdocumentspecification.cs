/*
 * Pairs an array of requested shipping document types with a Commercialinvoicedetail; nothing
 * links the strings in the array to whether the detail is set.
 */
namespace SeldaRix
{
    public class Shippingdocumentspecification
    {
        private string[] _shippingDocumentTypes;
        private Commercialinvoicedetail _commercialInvoiceDetail;

        public string[] shippingDocumentTypes
        {
            get => _shippingDocumentTypes;
            set => _shippingDocumentTypes = value;
        }

        public Commercialinvoicedetail commercialInvoiceDetail
        {
            get => _commercialInvoiceDetail;
            set => _commercialInvoiceDetail = value;
        }
    }
}
