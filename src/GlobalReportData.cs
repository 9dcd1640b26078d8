/*
 * Holds public string fields for a report's title, login, company and three address lines.
 */
namespace SeldaRix
{
    public class GlobalReportData
    {
        public  string Title;
        public  string Login;
        public  string Company;
        public  string Address1;
        public  string Address2;
        public  string Address3;
    }
}
