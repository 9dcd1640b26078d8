/*
 * Groups the settings for a commercial invoice document: an array of Customerimageusage entries
 * and one Documentformat, each a plain mutable holder with no checks. All references start null,
 * so code reading customerImageUsages or documentFormat has to test for null before using them.
 */
namespace SeldaRix
{
    public class Commercialinvoicedetail
    {
        private Customerimageusage[] _customerImageUsages;
        private Documentformat _documentFormat;

        /// <summary>
        /// The setter keeps the caller's array itself rather than a copy, so later edits to that
        /// array show through this property.
        /// </summary>
        public Customerimageusage[] customerImageUsages
        {
            get => _customerImageUsages;
            set => _customerImageUsages = value;
        }

        public Documentformat documentFormat
        {
            get => _documentFormat;
            set => _documentFormat = value;
        }
    }

    public class Documentformat
    {
        private string _stockType;
        private string _docType;

        public string stockType
        {
            get => _stockType;
            set => _stockType = value;
        }

        public string docType
        {
            get => _docType;
            set => _docType = value;
        }
    }

    /// <summary>
    /// The three strings are independent and each stays null until set.
    /// </summary>
    public class Customerimageusage
    {
        private string _id;
        private string _type;
        private string _providedImageType;

        public string id
        {
            get => _id;
            set => _id = value;
        }

        public string type
        {
            get => _type;
            set => _type = value;
        }

        public string providedImageType
        {
            get => _providedImageType;
            set => _providedImageType = value;
        }
    }
}
