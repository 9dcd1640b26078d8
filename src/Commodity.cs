/*
 * Describes one declared commodity line: text fields, a quantity, and three nested value holders
 * for unit price, customs value and weight. Every member is a plain get/set pair with no
 * validation, so nested objects start null and integers start at zero.
 */
namespace SeldaRix
{
    public class Commodity
    {
        private string _description;
        private string _countryOfManufacture;
        private int _quantity;
        private string _quantityUnits;
        private Unitprice _unitPrice;
        private Customsvalue _customsValue;
        private Weight _weight;
        public string description
        {
            get => _description;
            set => _description = value;
        }

        public string countryOfManufacture
        {
            get => _countryOfManufacture;
            set => _countryOfManufacture = value;
        }

        /// <summary>
        /// Whole units only; a fractional quantity cannot be stored.
        /// </summary>
        public int quantity
        {
            get => _quantity;
            set => _quantity = value;
        }

        public string quantityUnits
        {
            get => _quantityUnits;
            set => _quantityUnits = value;
        }

        public Unitprice unitPrice
        {
            get => _unitPrice;
            set => _unitPrice = value;
        }

        public Customsvalue customsValue
        {
            get => _customsValue;
            set => _customsValue = value;
        }

        public Weight weight
        {
            get => _weight;
            set => _weight = value;
        }
    }

    public class Unitprice
    {
        private int _amount;
        private string _currency;

        /// <summary>
        /// An int, so an amount with cents such as 12.50 cannot be held as written, and this class
        /// applies no scaling.
        /// </summary>
        public int amount
        {
            get => _amount;
            set => _amount = value;
        }

        public string currency
        {
            get => _currency;
            set => _currency = value;
        }
    }

    /// <summary>
    /// Same shape as Unitprice but a separate type, so an instance of one cannot be assigned where
    /// the other is expected.
    /// </summary>
    public class Customsvalue
    {
        private int _amount;
        private string _currency;

        public int amount
        {
            get => _amount;
            set => _amount = value;
        }

        public string currency
        {
            get => _currency;
            set => _currency = value;
        }
    }

    public class Weight
    {
        private string _units;
        /// <summary>
        /// Whole numbers only, paired with the free-text units string; nothing checks that units is
        /// set.
        /// </summary>
        private int _value;

        public string units
        {
            get => _units;
            set => _units = value;
        }

        public int value
        {
            get => _value;
            set => _value = value;
        }
    }
}
