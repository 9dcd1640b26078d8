/*
 * Holds one mutable string value; it stays null until assigned.
 */
namespace SeldaRix
{
    public class Accountnumber
    {
        private string _value;

        public string value
        {
            get => _value;
            set => _value = value;
        }
    }
}
