namespace SeldaRix
{
    public class Address
    {
        private string[] _streetLines;

        private string _city;

        private string _stateOrProvinceCode;

        /// <summary>
        /// Held as an int: unset it is 0, only digits fit, and a leading zero drops, so 02134
        /// becomes 2134.
        /// </summary>
        private int _postalCode;

        private string _countryCode;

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

        public int postalCode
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
