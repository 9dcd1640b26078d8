/*
 * Records a batch of shipment log updates in one database transaction and returns a
 * LogUpdateResponse. Save opens a connection and transaction through ConnectionDAL and hands both
 * to SaveDetail. SaveDetail turns each cl_LogData with a non-empty AWB_No into a row of the table
 * from GlobalClass.dtLOG and passes that table to GlobalClass.LogUpdate. Save commits when that
 * call returns true and rolls back otherwise, then closes the connection; exceptions reaching it
 * become a response carrying the exception message.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SeldaRix
{
    public class LogUpdate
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
        /// status becomes 1 only on commit. The returned object is the one SaveDetail assigns
        /// through its out parameter, and the outcome code and message are written over whatever
        /// SaveDetail stored there.
        /// </summary>
        public LogUpdateResponse Save(LogDataList argLogData)
        {
            bool vldtn = false;

            LogUpdateResponse objResp = new LogUpdateResponse();

            try
            {
                SqlConnection SqlCon = null;
                SqlTransaction SqlTran = null;
              
                if (VALIDATE())
                {
                    if (ConnectionDAL.openConnection(ref SqlCon))
                    {
                        // Begun on the connection just opened and passed with it to SaveDetail, so
                        // the commit or rollback below settles that batch.
                        SqlTran = SqlCon.BeginTransaction();
                        if (SaveDetail(argLogData, SqlCon, SqlTran, out objResp))
                        {
                            vldtn = true;
                        }

                        if (vldtn)
                        {
                            SqlTran.Commit();

                            objResp.ErrorCode = "50.000";
                            objResp.ErrorMessage = "Finished Successfully ";
                            objResp.status = 1;
                        }
                        else
                        {
                            SqlTran.Rollback();

                            objResp.ErrorCode = "50.303";
                            objResp.ErrorMessage = "Log Update Failure";
                        }
                        // Reached after both commit and rollback, so the connection is released in
                        // either outcome when nothing throws.
                        ConnectionDAL.closeConnection(ref SqlCon);
                    }
                    else
                    {
                        objResp.ErrorCode = "50.666";
                        objResp.ErrorMessage = "Ixveren Server Communication Failure";
                    }
                }
                else
                {
                    objResp.ErrorCode = "50.777";
                    objResp.ErrorMessage = "Data Validation Failure";
                }

            }
            catch (Exception ex)
            {
                objResp.ErrorCode = "50.999";
                objResp.ErrorMessage = ex.Message;
                objResp.status = 0;
                objResp.ReturnReferenceNo = "";
            }
            return objResp;
        }
        /// <summary>
        /// Returns the boolean from GlobalClass.LogUpdate, or false if building the table throws. A
        /// null Log_Data list makes foreach throw, which is caught here, so Save rolls back and
        /// reports the update failure.
        /// </summary>
        private bool SaveDetail(LogDataList argLogData, SqlConnection argSqlCon, SqlTransaction argSqlTran, out LogUpdateResponse objResp)
        {
            bool vldtn = false;

            objResp = new LogUpdateResponse();

            try
            {
                DataTable _dtTable = GlobalClass.dtLOG();
                DataRow dr;
                foreach (cl_LogData LogData in argLogData.Log_Data)
                {
                    // Entries whose AWB_No converts to an empty string are skipped; an all-blank
                    // batch still reaches GlobalClass.LogUpdate as an empty table.
                    if (GlobalClass.toString(LogData.AWB_No) != "")
                    {
                        dr = _dtTable.NewRow();

                        // Tr_Cod is always "U"; the entry's own Tr_Cod is not read.
                        dr["Tr_Cod"] = "U";
                        dr["AWB_No"] = GlobalClass.toString(LogData.AWB_No);
                        // TrDate and TrTime come from the server clock as each row is built, not
                        // from the entry's own fields. The date uses the yyyy-MM-dd pattern, and
                        // HH is the 24-hour hour, so an update at 2:05 pm is stored as "14:05".
                        dr["TrDate"] = DateTime.Now.ToString("yyyy-MM-dd");
                        dr["TrTime"] = DateTime.Now.ToString("HH:mm");
                        dr["TrStts"] = GlobalClass.toString(LogData.TrStts);
                        dr["RcvdBy"] = GlobalClass.toString(LogData.RcvdBy);
                        dr["Remrks"] = GlobalClass.toString(LogData.Remrks);
                        dr["CrCode"] = GlobalClass.toString(LogData.CrCode);
                        dr["TrnPCs"] = GlobalClass.toDouble(LogData.TrnPCs);
                        dr["TrWght"] = GlobalClass.toDouble(LogData.TrWght);
                        dr["BrCode"] = GlobalClass.toString(LogData.BrCode);
                        dr["AgCode"] = GlobalClass.toString(LogData.AgCode);
                        dr["CrtdBy"] = GlobalClass.toString(LogData.CrtdBy);

                        _dtTable.Rows.Add(dr);
                    }
                }

                vldtn = GlobalClass.LogUpdate(_dtTable, argSqlCon, argSqlTran);

                if (vldtn)
                {
                    objResp.ErrorCode = "";
                    objResp.ErrorMessage = "";
                }
            }
            catch (Exception ex)
            {
                objResp.ErrorCode = "50.999";
                objResp.ErrorMessage = ex.Message;
            }
            return vldtn;
        }

    }
    /// <summary>
    /// Incoming log entry with every field as text; SaveDetail ignores Tr_Cod, TrDate and TrTime,
    /// using "U" and the server clock instead.
    /// </summary>
    public class cl_LogData
    {
        public string Tr_Cod;
        public string AWB_No;
        public string TrDate;
        public string TrTime;
        public string TrStts;
        public string RcvdBy;
        public string Remrks;
        public string CrCode;
        public string TrnPCs;
        public string TrWght;
        public string BrCode;
        public string AgCode;
        public string CrtdBy;
    }
    /// <summary>
    /// Log_Data must be non-null before Save is called, because SaveDetail enumerates it directly.
    /// </summary>
    public class LogDataList
    {
        private System.Collections.Generic.List<cl_LogData> u_Log_Data;

        public System.Collections.Generic.List<cl_LogData> Log_Data
        {
            get { return u_Log_Data; }
            set { u_Log_Data = value; }
        }
    }
    /// <summary>
    /// status is 1 after a committed update and 0 otherwise; Save assigns ReturnReferenceNo only in
    /// its exception path, to an empty string.
    /// </summary>
    public class LogUpdateResponse
    {
        public int status;
        public string ErrorCode;
        public string ErrorMessage;
        public string ReturnReferenceNo;
    }
}
