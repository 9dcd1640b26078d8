/*
 * Wraps one free-text payment type for shipping charges, null until set.
 */
namespace SeldaRix
{
    public class Shippingchargespayment
    {
        private string _paymentType;

        public string paymentType
        {
            get => _paymentType;
            set => _paymentType = value;
        }
    }
}
