/*
 * Holds one station scan record as plain string fields (arrival and departure date and time,
 * vehicle, bag and weight totals, route, agent and sort values) plus a list of detail rows.
 */
using IxverenDMs;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace SeldaRix
{
    public class StationScanData
    {
        public string MREF;
        public string MID;
        public string MasterNo;
        public string BagNo;
        public string PcsRemarks;
        public string ArrDate;
        public string ArrTime;
        public string DptDate;
        public string DptTime;
        public string VehNo;
        public string VehKM;
        public string TotBags;
        public string TotWght;
        public string FromLoc;
        public string ToLoc;
        public string AgentCode;
        public string Tpcs;
        public string TRemarks;
        public string SAcc;
        public string Carrier;
        public string CAcc;
        public string SortNo;
        public string SortSlno;
        public string Eta;
        public string ETDTime;
 
        /// <summary>
        /// Starts as null because nothing here creates the list, so a caller must assign a list
        /// before adding detail rows.
        /// </summary>
        public List<cl_ManifestData> ScanDataDtls;
    }
}
