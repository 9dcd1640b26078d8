/*
 * Saves, updates, deletes, marks as delivered and reads supply requests stored as one OrHead
 * header row plus OrFoot item rows, all filtered by the order type in OrType. Each public method
 * first sets GlobalClass.AC_DATABASE, then opens a connection through ConnectionDAL. Every write
 * runs in one SqlTransaction that is committed only when every step succeeds and is rolled back
 * otherwise. Save and update check the header with ValidateData, write the header, then call
 * insertSupplyRequestDetails, which replaces all item rows. Reading goes through
 * selectSupplyRequest, which joins the header from getSupplayReqMasterData and the items from
 * getSupplyReqDtls into one SupplyReqData. Exceptions are caught and returned as text in an out
 * string next to a false or null result.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using IxverenDMs;

namespace SeldaRix
{
    public class SupplyRequestService
    {
        /// <summary>
        /// Every query and row in this class uses this order type, so changing this public field on
        /// an instance makes that instance read and write a different set of OrHead and OrFoot
        /// rows.
        /// </summary>
        public string OrType = "S";

        /// <summary>
        /// Saving Supply Request.
        /// </summary>
        /// <param name="objReqMast">Supply Request Master Class</param>
        /// <param name="objSupReqDtls">Supply Request Details Class (list)</param>
        /// <param name="strDatabase">DataBase</param>
        /// <param name="strReqNo">Request No. (Return Data)</param>
        /// <param name="strOutString">Remarks (Return Data)</param>
        /// <returns>True if Successful</returns>
        public bool SaveSupplyRequest(SupplyReqMast objReqMast, List<SupplyReqDtls> objSupReqDtls,
                                string strDatabase, string UserId, out string strReqNo, out string strOutString)
        {
            // Stays false unless both the header and the item writes succeed, and every early
            // return and the catch block return it as it stands.
            bool brtn = false;
            SqlConnection sqlConnection = null;
            SqlTransaction sqlTransaction = null;
            strOutString = "";
            strReqNo = "";

            try
            {
                // AC_DATABASE is a static member, so this value is shared by every caller in the
                // process and must be set before openConnection.
                GlobalClass.AC_DATABASE = strDatabase;
                // strOutString also serves as a progress marker: whatever it holds when an
                // exception is thrown is kept in front of the exception text in the catch block.
                strOutString = "validation";

                // Returns false with ValidateData's message before any connection is opened; an
                // empty account number is the only case that fails.
                if (!ValidateData(objReqMast, objSupReqDtls, out strOutString))
                    return brtn;

                strOutString = "validation completed";

                // If the connection cannot be opened, nothing is written, no audit entry is made,
                // and false is returned with strOutString still "validation completed".
                if (ConnectionDAL.openConnection(ref sqlConnection))
                {
                    sqlTransaction = sqlConnection.BeginTransaction();

                    // CheckNewNo receives the table, the caller's ReqNo, the number column and an
                    // order-type filter, and its result replaces ReqNo. The call runs on the open
                    // transaction, so the number lookup and the inserts share it.
                    objReqMast.ReqNo = GlobalClass.CheckNewNo("OrHead", objReqMast.ReqNo, "ordno",
                                                    "ortyp ='S'  ", sqlConnection, sqlTransaction);

                    // The inserts run only when a request number was obtained; an empty number
                    // sets the failure message and returns false.
                    if (objReqMast.ReqNo.Trim() != "")
                    {
                        // Maps request fields onto OrHead columns, with CustAddress going to
                        // SendersAddress1, CustPhone to SendersAddress2 and DeliveryLocation to
                        // QREFDET, and CCODE fixed at "11". getSupplayReqMasterData reads the
                        // fields back through the same mapping.
                        tbl_OrHead otbl = new tbl_OrHead()
                        {
                            cl_ORDNO = objReqMast.ReqNo,
                            cl_ORDTE = objReqMast.ReqDate,
                            cl_ORTYP = OrType,
                            cl_CLSUP = objReqMast.AccountNo,
                            cl_BDest = objReqMast.Destination,
                            cl_SendersName = objReqMast.CustName,
                            cl_SendersCPerson = objReqMast.CustContact,
                            cl_SendersAddress1 = objReqMast.CustAddress,
                            cl_SendersAddress2 = objReqMast.CustPhone,
                            cl_REMARKS = objReqMast.Remarks,
                            cl_QREFDET = objReqMast.DeliveryLocation,
                            cl_CCODE = "11"

                        };

                        // A positive count means the header row was written; zero or a negative
                        // count sets the master-insert error and leads to the rollback below.
                        if (DMCreation.insert(otbl, sqlConnection, sqlTransaction) > 0)
                        {
                            strOutString = "Upd : 2";
                            // The items are written on the same connection and transaction, so a
                            // failed item insert also rolls back the header inserted just above.
                            if (insertSupplyRequestDetails(objReqMast.ReqNo, objSupReqDtls, out strOutString, sqlConnection, sqlTransaction))
                            {
                                brtn = true;
                            }
                            else
                                strOutString = "Error in Supply Request Details Insert";
                        }
                        else
                            strOutString = "Error in Supply Request Master Insert";

                        // strReqNo is filled only after the commit, so a caller that gets a
                        // non-empty number back knows both the header and the items are stored.
                        if (brtn)
                        {
                            sqlTransaction.Commit();
                            strReqNo = objReqMast.ReqNo;
                        }
                        else
                            sqlTransaction.Rollback();
                    }
                    else
                    {
                        strOutString = "Request No. Falied to Create";
                    }
                    ConnectionDAL.closeConnection(ref sqlConnection);
                    // Written after the connection is closed, whether or not the save succeeded,
                    // with action "A" and the number that CheckNewNo returned.
                    GlobalClass.AuditUpdate("01", "SRE", "", "SRE", objReqMast.ReqNo, "", "A", UserId);
                }

                return brtn;
            }
            catch (Exception ex)
            {
                // Either object can still be null when the failure happened before the connection
                // or the transaction was created.
                if (sqlTransaction != null)
                    sqlTransaction.Rollback();
                if (sqlConnection != null)
                    ConnectionDAL.closeConnection(ref sqlConnection);

                // Example: if the connection opens and BeginTransaction throws "X", the returned
                // text is "validation completed2X".
                strOutString = strOutString + "2" + ex.Message;
                return brtn;
            }
        }

        /// <summary>
        /// Updating Supply Request.
        /// </summary>
        /// <param name="objReqMast">Supply Request Master Class</param>
        /// <param name="objSupReqDtls">Supply Request Details Class (list)</param>
        /// <param name="strDatabase">DataBase</param>
        /// <param name="strReqNo">Request No. (Return Data)</param>
        /// <param name="strOutString">Remarks (Return Data)</param>
        /// <returns>True if Successful</returns>
        public bool UpdateSupplyRequest(SupplyReqMast objReqMast, List<SupplyReqDtls> objSupReqDtls,
                                string strDatabase, string UserId, out string strReqNo, out string strOutString)
        {
            bool brtn = false;
            SqlConnection sqlConnection = null;
            SqlTransaction sqlTransaction = null;
            strOutString = "";
            strReqNo = "";

            try
            {
                GlobalClass.AC_DATABASE = strDatabase;
                strOutString = "validation";

                if (!ValidateData(objReqMast, objSupReqDtls, out strOutString))
                    return brtn;

                strOutString = "validation completed";

                if (ConnectionDAL.openConnection(ref sqlConnection))
                {
                    sqlTransaction = sqlConnection.BeginTransaction();
                    
                    // Unlike the save, no new number is looked up, so the caller's ReqNo must be
                    // non-empty and must match an existing header for the update to count.
                    if (objReqMast.ReqNo.Trim() != "")
                    {
                        // update existing row
                        tbl_OrHead[] otbl = new tbl_OrHead[2];
                        // Element 0 carries the column values to write and element 1 carries only
                        // ORDNO and ORTYP, the request's key. Unlike the insert, this also writes
                        // CONFIRMED from Approved and leaves CCODE out.
                        otbl[0] = new tbl_OrHead()
                        {
                            cl_ORDTE = objReqMast.ReqDate,
                            cl_ORTYP = OrType,
                            cl_CLSUP = objReqMast.AccountNo,
                            cl_REMARKS = objReqMast.Remarks,
                            cl_QREFDET = objReqMast.DeliveryLocation,
                            cl_BDest = objReqMast.Destination,
                            cl_SendersName = objReqMast.CustName,
                            cl_SendersAddress1 = objReqMast.CustAddress,
                            cl_SendersCPerson = objReqMast.CustContact,
                            cl_SendersAddress2 = objReqMast.CustPhone,
                            cl_CONFIRMED = objReqMast.Approved
                        };

                        otbl[1] = new tbl_OrHead()
                        {
                            cl_ORDNO = objReqMast.ReqNo,
                            cl_ORTYP = OrType
                        };

                        // If no row is updated, for example because the request number is unknown,
                        // the master-update error is set and the transaction is rolled back.
                        if (DMCreation.update(otbl, sqlConnection, sqlTransaction) > 0)
                        {
                            strOutString = "Upd : 2";
                            // Items are replaced as a whole: every OrFoot row of the request is
                            // deleted and the given list is inserted again, so any item missing
                            // from the list is removed.
                            if (insertSupplyRequestDetails(objReqMast.ReqNo, objSupReqDtls, out strOutString, sqlConnection, sqlTransaction))
                            {
                                brtn = true;
                            }
                            else
                                strOutString = "Error in Supply Request Details Update";
                        }
                        else
                            strOutString = "Error in Supply Request Master Update";

                        if (brtn)
                        {
                            sqlTransaction.Commit();
                            strReqNo = objReqMast.ReqNo;
                        }
                        else
                            sqlTransaction.Rollback();
                    }
                    else
                    {
                        strOutString = "Request No. Falied to Update";
                    }
                    ConnectionDAL.closeConnection(ref sqlConnection);
                    // Uses audit action "E", where the save uses "A"; it is also written when the
                    // update failed.
                    GlobalClass.AuditUpdate("01", "SRE", "", "SRE", objReqMast.ReqNo, "", "E", UserId);
                }

                return brtn;
            }
            catch (Exception ex)
            {
                if (sqlTransaction != null)
                    sqlTransaction.Rollback();
                if (sqlConnection != null)
                    ConnectionDAL.closeConnection(ref sqlConnection);

                strOutString = strOutString + "2" + ex.Message;
                return brtn;
            }
        }

        /// <summary>
        /// Deleteing Supply Request.
        /// </summary>
        /// <param name="strReqNo">Request No. (Delete Parameter)</param>
        /// <param name="strDatabase">DataBase</param>
        /// <param name="strOutString">Remarks (Return Data)</param>
        /// <returns>True if Successful</returns>
        public bool DeleteSupplyRequest(string strReqNo, string strDatabase, out string strOutString)
        {
            bool brtn = false;
            SqlConnection sqlConnection = null;
            SqlTransaction sqlTransaction = null;
            strOutString = "";

            try
            {
                GlobalClass.AC_DATABASE = strDatabase;
                // A null strReqNo throws in Trim, and the catch then returns "2" followed by the
                // exception message, because strOutString is still empty at that point.
                if (strReqNo.Trim() == "")
                {
                    strOutString = "Enter Request No.";
                    return brtn;
                }

                if (ConnectionDAL.openConnection(ref sqlConnection))
                {
                    sqlTransaction = sqlConnection.BeginTransaction();
                    
                    // The header delete must remove at least one row, so an unknown request number
                    // fails before any item rows are touched.
                    if (DMCreation.delete(new tbl_OrHead() { cl_ORDNO= strReqNo, cl_ORTYP = OrType }, sqlConnection, sqlTransaction) > 0)
                    {
                        // A request with no item rows is still deleted; only a negative result
                        // counts as a failure here, and then both deletes are rolled back.
                        if (DMCreation.delete(new tbl_OrFoot() { cl_ORDNO = strReqNo, cl_ORTYP = OrType }, sqlConnection, sqlTransaction) >= 0)
                        {
                            brtn = true;
                        }
                        else
                            strOutString = "Error in Supply Request Details Delete";
                    }
                    else
                        strOutString = "Error in Supply Request Master Delete";

                    if (brtn)
                    {
                        sqlTransaction.Commit();
                    }
                    else
                        sqlTransaction.Rollback();
                    ConnectionDAL.closeConnection(ref sqlConnection);
                }

                return brtn;
            }
            catch (Exception ex)
            {
                if (sqlTransaction != null)
                    sqlTransaction.Rollback();
                if (sqlConnection != null)
                    ConnectionDAL.closeConnection(ref sqlConnection);

                strOutString = strOutString + "2" + ex.Message;
                return brtn;
            }
        }

        /// <summary>
        /// Marks Supply Request As Delivered.
        /// </summary>
        /// <param name="strReqNo">Request No.</param>
        /// <param name="strDatabase">DataBase</param>
        /// <param name="strOutString">Remarks (Return Data)</param>
        /// <returns>True if Successful</returns>
        public bool UpdateSupplyRequestDeliveredStatus(string strReqNo, string strDatabase, out string strOutString)
        {
            bool brtn = false;
            SqlConnection sqlConnection = null;
            SqlTransaction sqlTransaction = null;
            strOutString = "";

            try
            {
                GlobalClass.AC_DATABASE = strDatabase;
                if (strReqNo.Trim() == "")
                {
                    strOutString = "Enter Request No.";
                    return brtn;
                }

                if (ConnectionDAL.openConnection(ref sqlConnection))
                {
                    sqlTransaction = sqlConnection.BeginTransaction();

                    // The request number and order type are passed as parameters, so neither value
                    // is pasted into the SQL text.
                    string query = "update OrHead set Approved=1 where ORTYP=@ORTYP and ORDNO=@ORDNO";
                    SqlParameter[] sqlParams = new SqlParameter[]
                    {
                        new SqlParameter("@ORTYP", (object)OrType ?? ""),
                        new SqlParameter("@ORDNO", strReqNo)
                    };

                    SQLSERVER sqlserver = new SQLSERVER();
                    // Succeeds only when at least one row changed; for an unknown request number
                    // the transaction is rolled back and false is returned with strOutString still
                    // empty.
                    if (sqlserver.ExecuteNonQuery(query, System.Data.CommandType.Text, sqlParams, sqlConnection, sqlTransaction) > 0)
                        brtn = true;

                    if (brtn)
                    {
                        sqlTransaction.Commit();
                    }
                    else
                        sqlTransaction.Rollback();
                    ConnectionDAL.closeConnection(ref sqlConnection);
                }

                return brtn;
            }
            catch (Exception ex)
            {
                if (sqlTransaction != null)
                    sqlTransaction.Rollback();
                if (sqlConnection != null)
                    ConnectionDAL.closeConnection(ref sqlConnection);

                strOutString = strOutString + "2" + ex.Message;
                return brtn;
            }
        }

        /// <summary>
        /// Replaces all item rows of a request inside the caller's transaction and never commits or
        /// rolls back itself. A failure is reported only through a false result and, for an
        /// exception, its message in strOutString.
        /// </summary>
        private bool insertSupplyRequestDetails(string strReqNo,
                                                List<SupplyReqDtls> objSupReqDtls,
                                                out string strOutString,
                                                SqlConnection sqlcon, SqlTransaction sqltran)
        {
            bool brtn = false;
            strOutString = "";

            try
            {
                // Serial numbers restart at 1 on every save and count only the rows actually
                // written, so item codes "", "A", "B" are stored as Slno 1 and 2.
                int slno = 1;

                // old entry delete
                string query = "delete from Orfoot where ORTYP=@ORTYP and ORDNO=@ORDNO";
                SqlParameter[] sqlParams = new SqlParameter[]
                {
                    new SqlParameter("@ORTYP", (object)OrType ?? ""),
                    new SqlParameter("@ORDNO", (object)strReqNo ?? "")
                };

                SQLSERVER sqlserver = new SQLSERVER();
                // The row count from the delete is ignored, so a new request with no old rows goes
                // through the same path.
                sqlserver.ExecuteNonQuery(query, System.Data.CommandType.Text, sqlParams, sqlcon, sqltran);

                foreach (SupplyReqDtls od in objSupReqDtls)
                {
                    // Lines whose code GlobalClass.toString turns into an empty string are skipped
                    // without any message.
                    if (GlobalClass.toString(od.ItemCode) != "")
                    {
                        tbl_OrFoot otbl = new tbl_OrFoot();
                        otbl.cl_ORDNO = strReqNo;
                        otbl.cl_ORTYP = OrType;
                        otbl.cl_ITCODE = od.ItemCode;
                        // Qty is stored as the string it was given, because no numeric check is
                        // made here.
                        otbl.cl_ITQTY = od.Qty;
                        otbl.cl_Slno = slno.ToString();
                        otbl.cl_remarks = od.Remarks;
                        slno++;

                        // Only a negative result stops the loop. Rows already inserted remain in
                        // the transaction until the caller rolls back, and strOutString stays
                        // empty, so the caller sets its own message.
                        if (DMCreation.insert(otbl, sqlcon, sqltran) < 0)
                            return brtn;
                    }
                }
                // An empty list also counts as success and leaves the request with no item rows; a
                // null list throws in foreach and returns false with the exception message.
                brtn = true;
                return brtn;
            }
            catch (Exception ex)
            {
                strOutString = ex.Message;
                return brtn;
            }
        }

        /// <summary>
        /// Collect Supply Request Data.
        /// </summary>
        /// <param name="strRequestNo">Request No.(Key)</param>
        /// <param name="strDatabase">DataBase</param>
        /// <param name="strRtnMsg">Error Messages</param>
        /// <returns>SupplyReqData Class if Success</returns>
        public SupplyReqData selectSupplyRequest(string strRequestNo, string strDatabase, out string strRtnMsg)
        {
            strRtnMsg = "";
            SqlConnection sqlConnection = null;
            SupplyReqData objSuppReqData = null;

            try
            {
                GlobalClass.AC_DATABASE = strDatabase;
                if (ConnectionDAL.openConnection(ref sqlConnection))
                {
                    // The header is read first; when it returns null, because no row exists or an
                    // error occurred, the items are not read and null is returned with the header
                    // reader's message.
                    SupplyReqMast objMast = getSupplayReqMasterData(strRequestNo, sqlConnection, out strRtnMsg);

                    if (objMast != null)
                    {
                        objSuppReqData = new SupplyReqData();

                        objSuppReqData.objMastData = objMast;

                        // This call overwrites strRtnMsg. A request without item rows gets null in
                        // objDtlsData rather than an empty list, and the result is still returned.
                        objSuppReqData.objDtlsData = getSupplyReqDtls(strRequestNo, sqlConnection, out strRtnMsg);

                        // Any error while reading the items discards the whole result, including
                        // the header that was already read.
                        if (strRtnMsg != "")
                            objSuppReqData = null;
                    }

                    ConnectionDAL.closeConnection(ref sqlConnection);
                }
                else
                    strRtnMsg = "Error in DB Connection";
                return objSuppReqData;
            }
            catch (Exception ex)
            {
                strRtnMsg = ex.Message;
                return objSuppReqData;
            }
        }

        private SupplyReqMast getSupplayReqMasterData(string strReqNo, SqlConnection sqlcon, out string strOutString)
        {
            strOutString = "";
            SupplyReqMast iReqData = null;
            try
            {
                string query = "select * from OrHead where ORTYP=@ORTYP and ORDNO=@ORDNO";

                // No transaction is attached to the command, which matches selectSupplyRequest,
                // the only caller, which opens none.
                SqlCommand sqlcmd = new SqlCommand(query, sqlcon);
                sqlcmd.Parameters.AddWithValue("@ORTYP", (object)OrType ?? "");
                sqlcmd.Parameters.AddWithValue("@ORDNO", (object)strReqNo ?? "");
                SqlDataReader sdr = sqlcmd.ExecuteReader();
                if (sdr.HasRows)
                {
                    iReqData = new SupplyReqMast();

                    // Only the first row is read, so the order type and request number are
                    // expected to match a single header.
                    sdr.Read();

                    // The caller's argument is used rather than the stored ORDNO, so the number is
                    // returned exactly as it was passed in.
                    iReqData.ReqNo = strReqNo;
                    // The stored date is returned as a four-digit year, a two-digit month and a
                    // two-digit day separated by slashes, whatever format was used to save it.
                    iReqData.ReqDate = Convert.ToDateTime(sdr["ORDTE"]).ToString("yyyy/MM/dd");
                    iReqData.AccountNo = GlobalClass.toString(sdr["CLSUP"]);
                    iReqData.Remarks = GlobalClass.toString(sdr["REMARKS"]);
                    // Approved is filled from the CONFIRMED column, the same column
                    // UpdateSupplyRequest writes from Approved.
                    iReqData.Approved = GlobalClass.toString(sdr["CONFIRMED"]);
                    iReqData.DeliveryLocation = GlobalClass.toString(sdr["QREFDET"]);

                    iReqData.Destination = GlobalClass.toString(sdr["BDest"]);
                    iReqData.CustName = GlobalClass.toString(sdr["SendersName"]);
                    iReqData.CustAddress = GlobalClass.toString(sdr["SendersAddress1"]);
                    iReqData.CustContact = GlobalClass.toString(sdr["SendersCPerson"]);
                    iReqData.CustPhone = GlobalClass.toString(sdr["SendersAddress2"]);
                }
                // The reader must be closed before getSupplyReqDtls runs on the same connection,
                // because a SqlConnection allows only one open reader unless multiple active
                // result sets are enabled.
                sdr.Close();
                return iReqData;
            }
            catch (Exception ex)
            {
                strOutString = ex.Message;
                return iReqData;
            }
        }

        private List<SupplyReqDtls> getSupplyReqDtls(string strReqNo, SqlConnection sqlcon, out string strOutString)
        {
            strOutString = "";
            List<SupplyReqDtls> iReqDtlsList = null;

            try
            {
                // ITCODE is trimmed in SQL and aliased as itcod, so item codes come back without
                // padding; the * supplies the other columns read below. The query has no ORDER BY,
                // so row order is not guaranteed.
                string query = "select ltrim(rtrim(ITCODE)) as itcod,* from OrFoot where ORTYP=@ORTYP and ORDNO=@ORDNO";

                SqlCommand sqlcmd = new SqlCommand(query, sqlcon);
                sqlcmd.Parameters.AddWithValue("@ORTYP", (object)OrType ?? "");
                sqlcmd.Parameters.AddWithValue("@ORDNO", (object)strReqNo ?? "");
                SqlDataReader sdr = sqlcmd.ExecuteReader();
                // When there are no rows, null is returned instead of an empty list.
                if (sdr.HasRows)
                {
                    iReqDtlsList = new List<SupplyReqDtls>();

                    while (sdr.Read())
                    {
                        SupplyReqDtls iReqDtlData = new SupplyReqDtls();

                        iReqDtlData.ReqNo = GlobalClass.toString(sdr["ORDNO"]);
                        iReqDtlData.ItemCode = GlobalClass.toString(sdr["itcod"]);
                        iReqDtlData.Qty = GlobalClass.toString(sdr["ITQTY"]);
                        iReqDtlData.Remarks = GlobalClass.toString(sdr["remarks"]);
                        iReqDtlData.SLNo = GlobalClass.toString(sdr["Slno"]);

                        iReqDtlsList.Add(iReqDtlData);
                    }
                }
                sdr.Close();
                return iReqDtlsList;
            }
            catch (Exception ex)
            {
                strOutString = ex.Message;
                return iReqDtlsList;
            }
        }

        /// <summary>
        /// Only the account number is checked: a value that GlobalClass.toString turns into an
        /// empty string fails. Dates, items and the request number are not checked.
        /// </summary>
        private bool ValidateData(SupplyReqMast objSupReqMast, List<SupplyReqDtls> objSupReqDtls, out string strOutString)
        {
            bool brtn = false;
            strOutString = "";
            if (GlobalClass.toString(objSupReqMast.AccountNo) == "")
            {
                strOutString = "Account No Not Found";
            }
            else
                brtn = true;
            return brtn;
        } 
    }

   
    /// <summary>
    /// Header fields are kept as strings; when read back, ReqDate has the yyyy/MM/dd form and
    /// Approved comes from the CONFIRMED column.
    /// </summary>
    public class SupplyReqMast
    {
        public string ReqNo;
        public string ReqDate;
        public string AccountNo;
        public string Remarks;
        public string DeliveryLocation;
        public string Approved;
        public string Destination;
        public string CustName;
        public string CustAddress;
        public string CustContact;
        public string CustPhone;
    }
    /// <summary>
    /// One item line. ReqNo and SLNo are filled only when reading; saving uses the request number
    /// passed in and a fresh counter instead.
    /// </summary>
    public class SupplyReqDtls
    {
        public string ReqNo;
        public string SLNo;
        public string ItemCode;
        public string Qty;
        public string Remarks;
    }

    /// <summary>
    /// Returned by selectSupplyRequest, with objDtlsData null when the request has no item rows.
    /// </summary>
    public class SupplyReqData
    {
        public SupplyReqMast objMastData;
        public List<SupplyReqDtls> objDtlsData;
    }
}
