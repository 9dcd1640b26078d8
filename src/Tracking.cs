/*
 * Looks up the tracking history of one air waybill number through a stored procedure and maps each
 * returned row into a detail record. It also saves a list of bulk tracking entries under one batch
 * number in a single transaction, and reads such a batch back. GetTrackDetails builds its own
 * connection string from GlobalClass settings. The bulk methods instead assign the static
 * GlobalClass.AC_DATABASE and then open a connection through ConnectionDAL, so that value must be
 * set before openConnection runs. The batch number returned by UploadBulkTrackingData is the key
 * that SelectBulkTrackingUploadBatchDetails filters on. Errors caught in the try blocks are
 * reported through the out-parameter messages rather than rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Web.Security;

namespace SeldaRix
{
    // Classes converted for Tracking API Controller..
    public class Tracking
    {

        /// <summary>
        /// Returns null if VALIDATE is false, if the procedure returns no rows, or if an exception
        /// occurs before the first row is mapped. An exception while mapping returns the object it
        /// had built, with the array entries from the failing row onward left null.
        /// </summary>
        public TrackDetails GetTrackDetails(string Track_Id, out string strMessage)
        {
            SqlConnection SqlConn = null;
            TrackDetails objTrackDet = null;

            // strMessage also works as a progress trace: the catch block keeps the last marker and
            // appends the exception text. For example, a failure on the third row leaves "2 "
            // followed by the message.
            strMessage = "";

            try
            {
                if (VALIDATE())
                {
                    // The server and credentials come from GlobalClass, so changing them there
                    // redirects every lookup. The timeout is given in seconds.
                    string csTRACKING = "Data Source=" + GlobalClass.ServerName + ";Initial Catalog=ixverenontrack;user id=" + GlobalClass.SQLUSERNAME + ";password=" + GlobalClass.SQLPWD + ";Connection Timeout=120;Connection Timeout=120";
                    SqlConn = new SqlConnection(csTRACKING);
                    SqlConn.Open();
                    strMessage = "11";

                    DataSet dsTrackingStt = new DataSet();
                    SqlCommand cmdTracking = new SqlCommand();
                    cmdTracking.Connection = SqlConn;
                    cmdTracking.CommandType = CommandType.StoredProcedure;
                    cmdTracking.CommandText = "GetTrackDetails"; //Ixveren Status Based Sp..
                    // The tracking number goes to the procedure as its @AWB_No parameter.
                    cmdTracking.Parameters.AddWithValue("@AWB_No", Track_Id);

                    SqlDataAdapter sqlDaTrack = new SqlDataAdapter(cmdTracking);
                    sqlDaTrack.Fill(dsTrackingStt);

                    // Only the first result table is read, and an empty one leaves objTrackDet
                    // null.
                    if (dsTrackingStt.Tables[0].Rows.Count > 0)
                    {
                        strMessage = "12";
                        objTrackDet = new TrackDetails();

                        int intStt = 0;
                        // The array is sized to the row count so that intStt can index it directly
                        // while rows are visited in result order.
                        objTrackDet.TrackDtls = new cl_TrackDtls[dsTrackingStt.Tables[0].Rows.Count];

                        foreach (DataRow drg in dsTrackingStt.Tables[0].Rows)
                        {
                            strMessage = Convert.ToString(intStt);
                            cl_TrackDtls cl_trackSttTrack = new cl_TrackDtls();

                            cl_trackSttTrack.ShipNumb = GlobalClass.toString(drg["AWBNo"]);
                            // ShpmtDate must convert to DateTime, and a DBNull value throws here.
                            // The "/" in the format string is replaced by the current culture's
                            // date separator.
                            cl_trackSttTrack.ShipDate = Convert.ToDateTime(drg["ShpmtDate"]).ToString("dd/MM/yyyy");
                            cl_trackSttTrack.OrgnCode = GlobalClass.toString(drg["Origin"]);
                            cl_trackSttTrack.DestCode = GlobalClass.toString(drg["Destination"]);
                            cl_trackSttTrack.ShipPiec = GlobalClass.toString(drg["PCs"]);
                            cl_trackSttTrack.ShipWght = GlobalClass.toString(drg["Weight"]);
                            cl_trackSttTrack.LastStts = GlobalClass.toString(drg["LStatus"]);
                            cl_trackSttTrack.TranDate = GlobalClass.toString(drg["TransDate"]);
                            cl_trackSttTrack.TranTime = GlobalClass.toString(drg["TransTime"]);
                            cl_trackSttTrack.SttnDesc = GlobalClass.toString(drg["Location"]);
                            cl_trackSttTrack.SttsDesc = GlobalClass.toString(drg["StatusDesc"]);

                            objTrackDet.TrackDtls[intStt] = cl_trackSttTrack;
                            intStt += 1;
                        }
                    }

                    // These disposals run only on the success path; the catch block closes only
                    // the connection.
                    dsTrackingStt.Dispose();
                    sqlDaTrack.Dispose();
                    SqlConn.Close();
                }
                return objTrackDet;
            }
            catch (Exception ex)
            {
                if (SqlConn != null)
                    SqlConn.Close();

                // Keeps whichever progress marker was last reached in front of the exception text.
                strMessage = strMessage + " " + ex.Message;
                return objTrackDet;
            }
        }

        #region BULK TRACKING UPLOAD
        /// <summary>
        /// As written, it returns true on every call, so the gate in GetTrackDetails always passes.
        /// </summary>
        public bool VALIDATE()
        {
            try
            {
                bool blnRturn = false;

                blnRturn = true;

                return blnRturn;
            }
            catch (Exception)
            {
                return false;
            }
        }

        //Upload Bulk Tracking Data..
        public string UploadBulkTrackingData(List<BultkTrackingImportFormat> AwbList, string strDatabase, string User_ID, out string strOutMessage)
        {
            // response stays true only while every entry is inserted. It decides between commit
            // and rollback, and whether a batch number is returned.
            bool response = true;
            String strBatchNo = "";

            strOutMessage = "";

            SqlConnection SqlCon = null;
            SqlTransaction Sqltrans = null;

            try
            {
                // The batch number is the local time to the second as fourteen digits. Every row
                // in this call is stamped with it.
                strBatchNo = System.DateTime.Now.ToString("yyyyMMddHHmmss");
                // This sets shared static state that ConnectionDAL.openConnection is expected to
                // use, so it must be assigned first.
                GlobalClass.AC_DATABASE = strDatabase;

                if (ConnectionDAL.openConnection(ref SqlCon))
                {
                    // An empty list fails without starting a transaction. Sqltrans then stays
                    // null, which is why the rollback below checks for null.
                    if (AwbList.Count > 0)
                    {
                        Sqltrans = SqlCon.BeginTransaction();
                        for (int i = 0; i < AwbList.Count; ++i)
                        {
                            string AWBNo = "";
                            BultkTrackingImportFormat oBUtrack = AwbList[i];
                            // A blank AWB number stops the loop, and the rollback then discards
                            // every entry already inserted in this batch.
                            if ((GlobalClass.toString(oBUtrack.AwbNo).Trim() != ""))
                            {
                                AWBNo = GlobalClass.toString(oBUtrack.AwbNo);
                                strOutMessage = "";
                                //Into Tran Rows..                               
                                tbl_BulkUploadTrack tbl_Bultrack = new tbl_BulkUploadTrack()
                                {
                                    cl_AwbNo = AWBNo,
                                    cl_AgentCode = GlobalClass.toString(oBUtrack.AgentCode),
                                    cl_AgentAwb = GlobalClass.toString(oBUtrack.AgentAwb),
                                    cl_FAgent = GlobalClass.toString(oBUtrack.FAgent),
                                    cl_PkgID = GlobalClass.toString(oBUtrack.PkgID),
                                    cl_BatchNo = strBatchNo,
                                    cl_UserID = User_ID
                                };

                                int AWBNoinsert = 0;

                                // Each insert runs inside the shared transaction, and a result of
                                // zero or less is treated as a failed insert.
                                AWBNoinsert = DMCreation.insert(tbl_Bultrack, SqlCon, Sqltrans);
                                if (AWBNoinsert > 0)
                                {
                                }
                                else
                                {
                                    response = false;
                                    strOutMessage = "Error in Weight Upload Insert";
                                    break;
                                }
                            }
                            else
                            {
                                response = false;
                                strOutMessage = "AWB Reference Not Found";
                                break;
                            }
                        }
                    }
                    else
                    {
                        response = false;
                        strOutMessage = "Error in AWB Creation Request";
                    }

                    // All-or-nothing: the batch is committed only when every entry succeeded.
                    // Otherwise the batch number is cleared, so callers can treat an empty return
                    // as failure.
                    if (response)
                        Sqltrans.Commit();
                    else
                    {
                        strBatchNo = "";
                        if (Sqltrans != null)
                            Sqltrans.Rollback();
                    }
                    ConnectionDAL.closeConnection(ref SqlCon);
                }
                else
                {
                    // No transaction exists on this path, and strBatchNo still holds the timestamp
                    // when it is returned.
                    strOutMessage = "Error in SQL Connection";
                }
                return strBatchNo;
            }
            catch (Exception ex)
            {
                response = false;
                if (Sqltrans != null)
                    Sqltrans.Rollback();

                if (SqlCon != null)
                    ConnectionDAL.closeConnection(ref SqlCon);

                // Any message set before the exception is kept and joined to the exception text
                // with " , ".
                strOutMessage = strOutMessage + " , " + ex.Message;
                strBatchNo = "";
                return strBatchNo;
            }
        }

        //Upload Bulk Tracking Batch Details..
        public List<BultkTrackingImportFormat> SelectBulkTrackingUploadBatchDetails(string strDatabase, string strBatchNo, string User_ID, string User_PWD, out string strMessage)
        {
            // Returns null when the batch has no rows or on any exception, never an empty list, so
            // callers must check for null before iterating.
            SqlConnection cnnSQLERPOLD = null;
            List<BultkTrackingImportFormat> lstBul = null;

            strMessage = "";
            try
            {
                GlobalClass.AC_DATABASE = strDatabase;

                if (ConnectionDAL.openConnection(ref cnnSQLERPOLD))
                {
                    string strUserType = GlobalClass.getUserType(User_ID, cnnSQLERPOLD);
                    // Reads back the five columns written by UploadBulkTrackingData, matched on
                    // the batch number.
                    string strSQL = "select AwbNo,AgentCode,AgentAwb,FAgent,PkgID from BulkUploadTrack  mast  where batchno = @BatchNo";
                    SqlCommand cmdBatch = new SqlCommand(strSQL, cnnSQLERPOLD);
                    // A null batch number is sent as an empty string, so the parameter always
                    // carries a value.
                    cmdBatch.Parameters.AddWithValue("@BatchNo", strBatchNo ?? "");

                    SqlDataReader sqlDRF = cmdBatch.ExecuteReader();

                    if (sqlDRF.HasRows)
                    {
                        lstBul = new List<BultkTrackingImportFormat>();
                        while (sqlDRF.Read())
                        {
                            BultkTrackingImportFormat objBTPUBL = new BultkTrackingImportFormat();

                            objBTPUBL.AwbNo = GlobalClass.toString(sqlDRF["AwbNo"]);
                            objBTPUBL.AgentCode = GlobalClass.toString(sqlDRF["AgentCode"]);
                            objBTPUBL.AgentAwb = GlobalClass.toString(sqlDRF["AgentAwb"]); ;
                            objBTPUBL.FAgent = GlobalClass.toString(sqlDRF["FAgent"]);
                            objBTPUBL.PkgID = GlobalClass.toString(sqlDRF["PkgID"]);

                            lstBul.Add(objBTPUBL);
                        }
                    }
                    // The reader is closed before the connection is released.
                    sqlDRF.Close();
                    ConnectionDAL.closeConnection(ref cnnSQLERPOLD);
                }
                return lstBul;
            }
            catch (Exception ex)
            {
                lstBul = null;
                if (cnnSQLERPOLD != null)
                    ConnectionDAL.closeConnection(ref cnnSQLERPOLD);
                strMessage = ex.Message;
                return lstBul;
            }
        }
        #endregion

    }

    #region SERIALIZATION CLASSES
    /// <summary>
    /// Holds one tracking event row, with every value, including the formatted date, carried as a
    /// string.
    /// </summary>
    public class cl_TrackDtls
    {
        public string ShipNumb;
        public string ShipDate;
        public string OrgnCode;
        public string DestCode;
        public string ShipPiec;
        public string ShipWght;
        public string LastStts;
        public string TranDate;
        public string TranTime;
        public string SttnDesc;
        public string SttsDesc;
    }

    /// <summary>
    /// Wraps the array of event rows returned by GetTrackDetails, which stays null unless rows were
    /// found.
    /// </summary>
    public class TrackDetails
    {
        cl_TrackDtls[] _trckdtls;
        public cl_TrackDtls[] TrackDtls
        {
            get { return _trckdtls; }
            set { _trckdtls = value; }
        }
    }

    /// <summary>
    /// Holds a status code, an error code and message, and a reference number.
    /// </summary>
    public class TrackResponse
    {
        public int status;
        public string ErrorCode;
        public string ErrorMessage;
        public string ReturnReferenceNo;
    }
    #endregion

    //BULK TRACKING CLASSES
    public class BultkTrackingImportFormat
    {
        /// <summary>
        /// AwbNo must be non-blank for UploadBulkTrackingData to accept the entry. All five fields
        /// are stored per row and returned by the batch query.
        /// </summary>
        public String AwbNo;
        public String AgentCode;
        public String AgentAwb;
        public String FAgent;
        public String PkgID;
    }
   
}
