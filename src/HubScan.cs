/*
 * Stores a batch of hub scan rows in one database transaction and returns a HubScanResponse. Save
 * opens a connection through ConnectionDAL, begins a transaction and passes both to SaveDetail.
 * SaveDetail builds rows in the GlobalClass.dtMANIFEST table from each entry with a non-empty
 * AWB_No and calls GlobalClass.HubScan with the reference, vehicle, system and type strings. Save
 * commits or rolls back on that result and closes the connection. Its exception handler also
 * closes a connection that was already opened.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SeldaRix
{
    public class HubScan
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
        /// argTyp is passed through unchanged to GlobalClass.HubScan. status is 1 only after a
        /// commit, and the response returned is the one SaveDetail assigns through its out
        /// parameter.
        /// </summary>
        public HubScanResponse Save(ManifestDataList argHubScanData, string argRef,string argVeh,string argSys,string argTyp)
        {
            HubScanResponse objResp = new HubScanResponse();
            // Declared outside the try so the catch block can still reach it and close a
            // connection opened before an exception.
            SqlConnection SqlCon=null;

            try
            {
                bool vldtn = false;
                SqlTransaction SqlTran=null;              

                if (VALIDATE())
                {
                    if (ConnectionDAL.openConnection(ref SqlCon))
                    {
                        // The transaction is begun on the newly opened connection and handed to
                        // SaveDetail together with it.
                        SqlTran = SqlCon.BeginTransaction();
                        if (SaveDetail(argHubScanData,argRef,argVeh,argSys,argTyp, SqlCon, SqlTran, out objResp))
                        {
                            vldtn = true;
                        }

                        // On the false branch the message SaveDetail stored from its own exception
                        // is replaced by the hub scan failure text.
                        if (vldtn)
                        {
                            SqlTran.Commit();

                            objResp.ErrorCode = "40.000";
                            objResp.ErrorMessage = "Finished Successfully ";
                            objResp.status = 1;
                        }
                        else
                        {
                            SqlTran.Rollback();

                            objResp.ErrorCode = "40.303";
                            objResp.ErrorMessage = "Hub Scan Creation Failure";
                        }
                        // Executes after both commit and rollback, so the connection is released
                        // in either outcome.
                        ConnectionDAL.closeConnection(ref SqlCon);
                    }
                    else
                    {
                        objResp.ErrorCode = "40.666";
                        objResp.ErrorMessage = "Ixveren Server Communication Failure";
                    }
                }
                else
                {
                    objResp.ErrorCode = "40.777";
                    objResp.ErrorMessage = "Data Validation Failure";
                }

            }
            catch (Exception ex)
            {
                // Closes the connection only when SqlCon is non-null; a null value means
                // openConnection never supplied one.
                if (SqlCon != null)
                    ConnectionDAL.closeConnection(ref SqlCon);
                objResp.ErrorCode = "40.999";
                objResp.ErrorMessage = ex.Message;
                objResp.status = 0;
                objResp.ReturnReferenceNo = "";
            }
            return objResp;
        }
        /// <summary>
        /// Returns the boolean from GlobalClass.HubScan, or false if building the table throws.
        /// Example: a null ManifestData list makes foreach throw, the catch records the message,
        /// and Save rolls back and reports the failure.
        /// </summary>
        private bool SaveDetail(ManifestDataList argHubScanData, string argRef,string argVeh,string argSys,string argTyp, SqlConnection argSqlCon, SqlTransaction argSqlTran, out HubScanResponse objResp)
        {
            bool vldtn = false;

            objResp = new HubScanResponse();

            try
            {
                DataTable _dtTable = GlobalClass.dtMANIFEST();
                DataRow dr;
                foreach (cl_ManifestData ManifestData in argHubScanData.ManifestData)
                {
                    // Entries whose AWB_No converts to an empty string are skipped; an all-blank
                    // batch still reaches GlobalClass.HubScan as an empty table.
                    if (GlobalClass.toString(ManifestData.AWB_No) != "")
                    {
                        dr = _dtTable.NewRow();
                        // Tr_Cod is written as "U" for every row; the entry's own Tr_Cod is
                        // ignored.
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
                vldtn = GlobalClass.HubScan(_dtTable, argRef, argVeh, argSys, argTyp, argSqlCon, argSqlTran);

                if (vldtn)
                {
                    objResp.ErrorCode = "";
                    objResp.ErrorMessage = "";
                }
            }
            catch (Exception ex)
            {
                objResp.ErrorCode = "40.999";
                objResp.ErrorMessage = ex.Message;
            }
            return vldtn;
        }

    }
    /// <summary>
    /// status is 1 after a committed save and 0 otherwise; ReturnReferenceNo is assigned only in
    /// Save's exception path.
    /// </summary>
    public class HubScanResponse
    {
        public int status;
        public string ErrorCode;
        public string ErrorMessage;
        public string ReturnReferenceNo;
    }
}
