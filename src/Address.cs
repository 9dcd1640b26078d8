/*
 * Holds a mutable postal address. Each public property reads and writes its private field
 * directly, with no checks, so null, empty or unvalidated codes pass through unchanged.
 */
namespace SeldaRix
{
    public class Address
    {
        private string[] _streetLines;

        private string _city;

        private string _stateOrProvinceCode;

        /// <summary>
        /// Held as a string, as in Address1, so leading zeros and letters survive.
        /// </summary>
        private string _postalCode;

        private string _countryCode;

        /// <summary>
        /// The getter returns the stored array itself, so edits to its elements show through every
        /// holder of that array.
        /// </summary>
        public string[] streetLines
        {
            get => _streetLines;
            set => _streetLines = value;
        }

        public string city
        {
            get => _city;
            set => _city = value;
        }

        public string stateOrProvinceCode
        {
            get => _stateOrProvinceCode;
            set => _stateOrProvinceCode = value;
        }

        public string postalCode
        {
            get => _postalCode;
            set => _postalCode = value;
        }

        public string countryCode
        {
            get => _countryCode;
            set => _countryCode = value;
        }
    }
}
