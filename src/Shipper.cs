/*
 * Pairs a contact with an address for the sending party; both references are stored as given and
 * may be null.
 */
namespace SeldaRix
{
    public class Shipper
    {
        private Contact _contact;

        private Address _address;

        public Contact contact
        {
            get => _contact;
            set => _contact = value;
        }

        public Address address
        {
            get => _address;
            set => _address = value;
        }
    }
}
