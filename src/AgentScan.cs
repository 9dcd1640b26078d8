/*
 * Stores a batch of manifest scan rows for an agent in one database transaction and reports the
 * outcome as an AgentScanResponse. Save opens a connection through ConnectionDAL, starts a
 * transaction and hands both to SaveDetail. SaveDetail copies each cl_ManifestData with a
 * non-empty AWB_No into the DataTable from GlobalClass.dtMANIFEST, then passes that table with the
 * reference, vehicle and system strings to GlobalClass.AgentScan. Save commits or rolls back on
 * the boolean that comes back, stamps a code and message on the response, and closes the
 * connection. An exception reaching Save's catch becomes a failure response instead of being
 * rethrown.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SeldaRix
{
    public class AgentScan
    {
        public bool VALIDATE()
        {
            try
            {
                bool vldtn = false;
                vldtn = true;

                return vldtn;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Returns a response on every path. status becomes 1 only after a commit and otherwise
        /// keeps the int default of 0. The object returned is the one SaveDetail assigns through
        /// its out parameter, so the instance created on the next line is replaced once SaveDetail
        /// runs.
        /// </summary>
        public AgentScanResponse Save(ManifestDataList argAgScanData, string argRef,string argVeh,string argSys)
        {
            AgentScanResponse objResp = new AgentScanResponse();

            try
            {
                bool vldtn = false;
                SqlConnection SqlCon=null;
                SqlTransaction SqlTran=null;              

                if (VALIDATE())
                {
                    if (ConnectionDAL.openConnection(ref SqlCon))
                    {
                        // The transaction is begun on the connection just opened, and both are
                        // passed into SaveDetail so the store call is given the same transaction
                        // that is committed or rolled back below.
                        SqlTran = SqlCon.BeginTransaction();
                        if (SaveDetail(argAgScanData,argRef,argVeh,argSys, SqlCon, SqlTran, out objResp))
                        {
                            vldtn = true;
                        }

                        // On the failure branch the code and message SaveDetail set in its own
                        // catch are written over, so the caller sees the creation-failure text
                        // rather than the inner exception text.
                        if (vldtn)
                        {
                            SqlTran.Commit();

                            objResp.ErrorCode = "44.000";
                            objResp.ErrorMessage = "Finished Successfully ";
                            objResp.status = 1;
                        }
                        else
                        {
                            SqlTran.Rollback();

                            objResp.ErrorCode = "44.303";
                            objResp.ErrorMessage = "Agent Scan Creation Failure";
                        }
                        // Reached after both commit and rollback, so the connection is released in
                        // either outcome when nothing throws.
                        ConnectionDAL.closeConnection(ref SqlCon);
                    }
                    else
                    {
                        objResp.ErrorCode = "44.666";
                        objResp.ErrorMessage = "Ixveren Server Communication Failure";
                    }
                }
                else
                {
                    objResp.ErrorCode = "44.777";
                    objResp.ErrorMessage = "Data Validation Failure";
                }

            }
            catch (Exception ex)
            {
                // Catches exceptions raised outside SaveDetail's own try, such as from
                // BeginTransaction or Commit; the exception message becomes the error text and
                // ReturnReferenceNo is set to an empty string.
                objResp.ErrorCode = "44.999";
                objResp.ErrorMessage = ex.Message;
                objResp.status = 0;
                objResp.ReturnReferenceNo = "";
            }
            return objResp;
        }
        /// <summary>
        /// Returns true only when GlobalClass.AgentScan returns true, clearing ErrorCode and
        /// ErrorMessage so Save can fill them. Example: a null ManifestData list makes foreach
        /// throw NullReferenceException, which is caught here, so false is returned and Save rolls
        /// back and reports the creation failure.
        /// </summary>
        private bool SaveDetail(ManifestDataList argAgScanData, string argRef,string argVeh,string argSys, SqlConnection argSqlCon, SqlTransaction argSqlTran, out AgentScanResponse objResp)
        {
            bool vldtn = false;

            objResp = new AgentScanResponse();

            try
            {
                DataTable _dtTable = GlobalClass.dtMANIFEST();
                DataRow dr;
                // Entries whose AWB_No converts to an empty string are skipped; if every entry is
                // skipped, the empty table is still passed to GlobalClass.AgentScan.
                foreach (cl_ManifestData ManifestData in argAgScanData.ManifestData)
                {
                    if (GlobalClass.toString(ManifestData.AWB_No) != "")
                    {
                        // Every column name assigned below must exist in the table returned by
                        // dtMANIFEST, otherwise the DataRow indexer throws and the whole batch
                        // fails through the catch.
                        dr = _dtTable.NewRow();
                        // Tr_Cod is written as the literal "U" for every row; the incoming Tr_Cod
                        // field is not read.
                        dr["Tr_Cod"] = "U";
                        dr["AWB_No"] = GlobalClass.toString(ManifestData.AWB_No);
                        dr["TrDate"] = GlobalClass.formatDate(ManifestData.TrDate,"Y");
                        dr["TrTime"] = GlobalClass.toString(ManifestData.TrTime);
                        dr["TrStts"] = GlobalClass.toString(ManifestData.TrStts);
                        dr["OtRmks"] = GlobalClass.toString(ManifestData.OtRmks);
                        dr["Remrks"] = GlobalClass.toString(ManifestData.Remrks);
                        dr["CrCode"] = GlobalClass.toString(ManifestData.CrCode);
                        dr["Origin"] = GlobalClass.toString(ManifestData.Origin);
                        dr["Destin"] = GlobalClass.toString(ManifestData.Destin);
                        dr["TrnPCs"] = GlobalClass.toDouble(ManifestData.TrnPCs);
                        dr["TrWght"] = GlobalClass.toDouble(ManifestData.TrWght);
                        dr["NoBags"] = GlobalClass.toDouble(ManifestData.NoBags);
                        dr["Fr_Loc"] = GlobalClass.toString(ManifestData.Fr_Loc);
                        dr["To_Loc"] = GlobalClass.toString(ManifestData.To_Loc);
                        dr["BrCode"] = GlobalClass.toString(ManifestData.BrCode);
                        dr["AgCode"] = GlobalClass.toString(ManifestData.AgCode);
                        dr["SlNumb"] = GlobalClass.toDouble(ManifestData.SlNumb);
                        dr["ArrTim"] = GlobalClass.toString(ManifestData.ArrTim);
                        dr["DepTim"] = GlobalClass.toString(ManifestData.DepTim);
                        dr["CrtdBy"] = GlobalClass.toString(ManifestData.CrtdBy);

                        _dtTable.Rows.Add(dr);
                    }
                }
                vldtn = GlobalClass.AgentScan(_dtTable,argRef,argVeh,argSys, argSqlCon, argSqlTran);

                if (vldtn)
                {
                    objResp.ErrorCode = "";
                    objResp.ErrorMessage = "";
                }
            }
            catch (Exception)
            {
                objResp.ErrorCode = "44.999";
                objResp.ErrorMessage = "2245";
            }
            return vldtn;
        }

    }
    public class cl_PickupData
    {
        public string Trn_Type;
        public string BookRefNo;
        public string PSheetDate;
        public string PSheetTime;
        public string Trn_Code;
        public string ReadyDate;
        public string ReadyTime;
        public string CloseTime;
        public string TrPCs;
        public string TrWeight;
        public string Courier;
        public string Route;
        public string Branch;
        public string SpInstruction;
        public string Remarks;
        public string SlNo;
        public string PreparedBy;             
    }
    /// <summary>
    /// Holds the batch passed to Save; the list must be non-null, since SaveDetail enumerates it
    /// directly.
    /// </summary>
    public class ManifestDataList
    {
        public System.Collections.Generic.List<cl_ManifestData> ManifestData { get; set; }
    }
    /// <summary>
    /// Every field holds text as received. SaveDetail copies each into the table column of the same
    /// name, except Tr_Cod, ShiDtl, ConDtl and FutDate, which it does not read.
    /// </summary>
    public class cl_ManifestData
    {
        public string Tr_Cod;
        public string AWB_No;
        public string TrDate;
        public string TrTime;
        public string TrStts;
        public string OtRmks;
        public string Remrks;
        public string CrCode;
        public string Origin;
        public string Destin;
        public string TrnPCs;
        public string TrWght;
        public string NoBags;
        public string Fr_Loc;
        public string To_Loc;
        public string BrCode;
        public string AgCode;
        public string SlNumb;
        public string ArrTim;
        public string DepTim;
        public string CrtdBy;
        public string ShiDtl;
        public string ConDtl;
        public string FutDate;
    }
    /// <summary>
    /// status is 1 after a committed save and 0 otherwise; Save assigns ReturnReferenceNo only in
    /// its exception path, to an empty string.
    /// </summary>
    public class AgentScanResponse
    {
        public int status;
        public string ErrorCode;
        public string ErrorMessage;
        public string ReturnReferenceNo;
    }
}
