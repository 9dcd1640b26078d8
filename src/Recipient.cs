/*
 * Describes who receives a shipment: Recipient pairs a Contact1 with an Address1, and each holds
 * plain strings with no validation. All references start null, so building one means creating and
 * assigning both nested objects before they are read.
 */
namespace SeldaRix
{
    public class Recipient
    {
        private Contact1 _contact;
        private Address1 _address;
        public Contact1 contact
        {
            get => _contact;
            set => _contact = value;
        }

        public Address1 address
        {
            get => _address;
            set => _address = value;
        }
    }

    /// <summary>
    /// Three independent strings; a contact may carry a person name, a company name or both, since
    /// nothing requires either.
    /// </summary>
    public class Contact1
    {
        private string _personName;
        private string _phoneNumber;
        private string _companyName;
        public string personName
        {
            get => _personName;
            set => _personName = value;
        }

        public string phoneNumber
        {
            get => _phoneNumber;
            set => _phoneNumber = value;
        }

        public string companyName
        {
            get => _companyName;
            set => _companyName = value;
        }
    }

    public class Address1
    {
        /// <summary>
        /// Each array element is one street line, kept in order; the array is stored by reference,
        /// not copied.
        /// </summary>
        private string[] _streetLines;
        private string _city;
        private string _stateOrProvinceCode;
        private string _postalCode;
        /// <summary>
        /// Plain string; no length or case rule is applied.
        /// </summary>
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
