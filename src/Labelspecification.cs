/*
 * Holds the label image type and stock type as free strings; neither is checked against any
 * allowed set of values.
 */
namespace SeldaRix
{
    public class Labelspecification
    {
        private string _imageType;
        private string _labelStockType;

        public string imageType
        {
            get => _imageType;
            set => _imageType = value;
        }

        public string labelStockType
        {
            get => _labelStockType;
            set => _labelStockType = value;
        }
    }
}
