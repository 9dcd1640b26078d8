/*
 * Carries only the ledger line list of a transaction, with no header, PDC or due data.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Security.Cryptography;
using Newtonsoft.Json;

namespace SeldaRix
{
    public class FATranDetailATA
    {
        //footer details
        public List<tbl_Mledger> FATranFooter;
    }
}
