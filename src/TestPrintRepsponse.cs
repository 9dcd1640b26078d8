/*
 * Carries a code, a description, a Crystal Reports ReportDocument and a separate ReportDoc string.
 */
namespace SeldaRix
{
    public class TestPrintRepsponse
    {

       public string Code;
       public string Description;
       public CrystalDecisions.CrystalReports.Engine.ReportDocument rptDoc;
       public string ReportDoc;
    }
}
