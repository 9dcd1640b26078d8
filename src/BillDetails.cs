/*
 * Carries one DUE row from BillAdjustment's listing methods, with keys as text and amounts as
 * doubles; only GetSingleBillDetails fills matched and fcrate.
 */
namespace SeldaRix
{
    public class BillDetails
    {
        public string yrcd;
        public string trdate;
        public string trcd;
        public string trno;
        public string slno;
        public string refno;
        public string jbcode;
        public string ccode;
        public string compcode;
        public double amt;
        public double amtf;
        public double adjamt;
        public double adjamtf;
        public double balamt;
        public double matched;
        public double fcrate;

    }
}
