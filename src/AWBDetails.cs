/*
 * Two plain data holders, each pairing one master record with a list of package records;
 * AWBDetails adds a detail record.
 */
using System.Collections.Generic;

namespace SeldaRix
{
    public class AWBFinancialDetails
    {
        public tbl_AWBChargeMaster AWBMasterData;
        /// <summary>
        /// No constructor assigns this list, so it stays null until a caller sets it.
        /// </summary>
        public List<tbl_AwbPkgDetailAcc> AWBPackageData;
    }

    public class AWBDetails
    {
        public tbl_AWBMaster AWBMasterData;
        public tbl_AWBDetail AWBDetailData;
        public List<tbl_AWBPkgDetail> AWBPackageData;
    }

}
