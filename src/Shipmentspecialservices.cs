/*
 * Lists special service types as strings and carries an Etddetail; the two are independent, so
 * nothing ties a listed type to etdDetail being set.
 */
namespace SeldaRix
{
    public class Shipmentspecialservices
    {
        private string[] _specialServiceTypes;
        private Etddetail _etdDetail;

        public string[] specialServiceTypes
        {
            get => _specialServiceTypes;
            set => _specialServiceTypes = value;
        }

        public Etddetail etdDetail
        {
            get => _etdDetail;
            set => _etdDetail = value;
        }
    }
}
