/*
 * Describes one requested package: an array of Customerreference type and value pairs plus a
 * Weight1 holding units and an integer value. The setters store references as given and check
 * nothing.
 */
namespace SeldaRix
{
    public class Requestedpackagelineitem
    {
        private Customerreference[] _customerReferences;
        private Weight1 _weight;

        public Customerreference[] customerReferences
        {
            get => _customerReferences;
            set => _customerReferences = value;
        }

        public Weight1 weight
        {
            get => _weight;
            set => _weight = value;
        }
    }

    /// <summary>
    /// Same members as Weight in Commodity but a separate type, so values must be copied field by
    /// field between them.
    /// </summary>
    public class Weight1
    {
        private string _units;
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

    public class Customerreference
    {
        private string _customerReferenceType;
        private string _value;

        public string customerReferenceType
        {
            get => _customerReferenceType;
            set => _customerReferenceType = value;
        }

        public string value
        {
            get => _value;
            set => _value = value;
        }
    }
}
