/*
 * Holds one transaction as loaded or saved: its header, ledger lines, PDC rows and due
 * adjustments.
 */
using System.Collections.Generic;

namespace SeldaRix
{
    public class FATranData
    {
        //header details
        public tbl_Mainled FATranHeader;
        //footer details
        public List<tbl_Mledger> FATranFooter;
        //pdc
        public List<tbl_PDC> FAPDC;
        //due
        public List<DueArray> FADue;
    }
}
