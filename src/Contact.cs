/*
 * Holds a contact's person name, phone number and company name as plain strings; every property
 * stores and returns its value unchecked, so any of them may be null.
 */
namespace SeldaRix
{
    public class Contact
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
}
