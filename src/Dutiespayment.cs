/*
 * Wraps one free-text payment type string, null until assigned.
 */
namespace SeldaRix
{
    public class Dutiespayment
    {
        private string _paymentType;

        public string paymentType
        {
            get => _paymentType;
            set => _paymentType = value;
        }
    }
}
