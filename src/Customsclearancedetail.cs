/*
 * Bundles customs data: how duties are paid, a document-only flag that defaults to false, and the
 * commodity array, which is held by reference and stays null until set.
 */
namespace SeldaRix
{
    public class Customsclearancedetail
    {
        private Dutiespayment _dutiesPayment;
        private bool _isDocumentOnly;
        private Commodity[] _commodities;

        public Dutiespayment dutiesPayment
        {
            get => _dutiesPayment;
            set => _dutiesPayment = value;
        }

        public bool isDocumentOnly
        {
            get => _isDocumentOnly;
            set => _isDocumentOnly = value;
        }

        public Commodity[] commodities
        {
            get => _commodities;
            set => _commodities = value;
        }
    }
}
