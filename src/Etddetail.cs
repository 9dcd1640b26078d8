/*
 * Holds the requested document types as a string array, stored by reference without copying.
 */
namespace SeldaRix
{
    public class Etddetail
    {
        private string[] _requestedDocumentTypes;

        public string[] requestedDocumentTypes
        {
            get => _requestedDocumentTypes;
            set => _requestedDocumentTypes = value;
        }
    }
}
