/*
 * Creates, reads, edits, cancels and deletes booking records and customer complaint records in a
 * SQL Server database named per call through GlobalClass.AC_DATABASE, and writes log rows for most
 * changes. Most write entry points set that database name and run a validator that stops at the
 * first failing field. They then open a connection and transaction, chain helper inserts and
 * updates on that same connection and transaction, and commit or roll back on the result. New
 * booking, complaint and invoice numbers are the current maximum plus one, read inside the
 * caller's transaction. Results reach callers through a BookingResponse, while most helpers report
 * failure by returning false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Web;
using SeldaRix;
using Newtonsoft.Json.Linq;
using System.Web.Script.Serialization;
using System.Security.Cryptography;
using Newtonsoft.Json;
using System.Net.Mail;
using System.Data.SqlClient;
using System.Data;
using System.Xml.Serialization;
using System.Security;
using Microsoft.VisualBasic;

namespace SeldaRix
{
    /// <summary>
    /// Has no fields, so calls share nothing through an instance. The only state that passes
    /// between calls is GlobalClass.AC_DATABASE, which most public methods set from their DB
    /// argument before opening a connection.
    /// </summary>
    public class BookingServices
    {
        /// <summary>
        /// Returns true when Booking_Series already holds an IConnect row of customer type ICO for
        /// this customer code, and updateNextBookingNO uses that to choose between the customer
        /// code and a blank code for the new series row. It runs on the caller's connection and
        /// transaction, so it sees rows that transaction has inserted but not yet committed. Any
        /// exception is swallowed and reported as false, the same as no match.
        /// </summary>
        private Boolean isSeparateBookingSeriesApplicable(string strCustCode, SqlConnection sqlcon, SqlTransaction sqltran)
        {
            Boolean sbRet = false;
            try
            {
                string qry = "select * from Booking_Series where BookType ='IConnect' and CustType='ICO' and CustCode=@CustCode";
                SqlCommand cmd = new SqlCommand(qry, sqlcon, sqltran);
                cmd.Parameters.AddWithValue("@CustCode", strCustCode ?? "");
                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    sbRet = true;
                }
                // A SqlConnection allows one open reader at a time unless multiple active result
                // sets are enabled, so the reader must be closed before the caller issues its next
                // command on this connection.
                dr.Close();
                return sbRet;
            }
            catch (Exception e)
            {
                return sbRet;
            }
        }

        /// <summary>
        /// Loads one complaint by its CoReg number and returns it as a tbl_CoReg, or null when the
        /// number is unknown, the connection cannot be opened or an error occurs. objResponse tells
        /// these apart: status 1, ErrorCode "0" and the number as reference on a hit; ErrorCode "1"
        /// and status 0 on a miss or failed connection; ErrorCode "99" with the exception message
        /// on error. DB is trimmed before the try block, so a null DB throws to the caller.
        /// </summary>
        public tbl_CoReg selectComplaint(string strBookingNo, string AccountNo, string DB, out BookingResponse objResponse)
        {
            GlobalClass.AC_DATABASE = DB.Trim();
            SqlConnection sqlcon = null;
            tbl_CoReg table = null;
            objResponse = new BookingResponse();
            objResponse.ErrorCode = "1";
            objResponse.ErrorMessage = "";
            objResponse.status = 0;
            objResponse.ReturnReferenceNo = "";
            try
            {
                if (ConnectionDAL.openConnection(ref sqlcon))
                {
                    // BooDate is the complaint date rendered in style 103 (dd/mm/yyyy), or an
                    // empty string when CoDate is null. It is used only to test whether a real
                    // date is present, while the value returned is built from CoDate itself.
                    string qry = "select IsNull(Convert(VarChar(10), CoDate, 103),'') as BooDate,* from Coreg ";
                    qry = qry + " where  CoReg=@CoReg";
                    SqlCommand cmd = new SqlCommand(qry, sqlcon);
                    cmd.Parameters.AddWithValue("@CoReg", strBookingNo ?? "");
                    SqlDataReader dr = cmd.ExecuteReader();
                    if (dr.HasRows)
                    {
                        table = new tbl_CoReg();
                        objResponse.ErrorCode = "0";
                        objResponse.ErrorMessage = "";
                        objResponse.status = 1;
                        objResponse.ReturnReferenceNo = strBookingNo;
                        // Only the first row is read; if several rows share the number, the rest
                        // are ignored.
                        dr.Read();
                        // The reference is copied from the argument rather than read back from the
                        // row.
                        table.cl_COREG = strBookingNo;
                        // A null date or the 1 January 1900 value leaves cl_CoDate unset; any
                        // other date is re-rendered as yyyy/MM/dd text.
                        if (GlobalClass.toString(dr["BooDate"]) != "01/01/1900" && GlobalClass.toString(dr["BooDate"]) != "")
                        {
                            table.cl_CoDate = Convert.ToDateTime(dr["CoDate"]).ToString("yyyy/MM/dd");
                        }

                        // Every other column is copied as the text GlobalClass.toString gives, so
                        // the caller receives strings whatever the column types are.
                        table.cl_empcode = GlobalClass.toString(dr["empcode"]);
                        table.cl_CType = GlobalClass.toString(dr["CType"]);
                        table.cl_empcode1 = GlobalClass.toString(dr["empcode1"]);
                        table.cl_AWBNO = GlobalClass.toString(dr["AWBNO"]);
                        table.cl_EnqRefNo = GlobalClass.toString(dr["EnqRefNo"]);
                        table.cl_complaint = GlobalClass.toString(dr["complaint"]);
                        table.cl_Remarks = GlobalClass.toString(dr["Remarks"]);
                        table.cl_Root = GlobalClass.toString(dr["Root"]);
                        table.cl_Lev = GlobalClass.toString(dr["Lev"]);
                        table.cl_Act = GlobalClass.toString(dr["Act"]);
                        table.cl_CustName = GlobalClass.toString(dr["CustName"]);
                        table.cl_ClientCode = GlobalClass.toString(dr["ClientCode"]);
                        table.cl_cPerson = GlobalClass.toString(dr["cPerson"]);
                        table.cl_Status = GlobalClass.toString(dr["Status"]);
                        table.cl_email = GlobalClass.toString(dr["email"]);
                        table.cl_tel = GlobalClass.toString(dr["tel"]);
                        table.cl_sri = GlobalClass.toString(dr["sri"]);

                    }
                    dr.Close();
                    ConnectionDAL.closeConnection(ref sqlcon);

                }
                // Reached for a hit, a miss and a failed connection alike; only the response
                // fields distinguish them.
                return table;
            }
            catch (Exception ex)
            {
                // The catch resets the whole response and discards any partly filled object, so
                // the caller gets null together with ErrorCode 99.
                objResponse.ErrorCode = "99";
                objResponse.ErrorMessage = ex.Message;
                objResponse.status = 0;
                objResponse.ReturnReferenceNo = "";
                table = null;
                return table;
            }

        }

        /// <summary>
        /// Checks CodeMast for a row whose CodeType and codeid match, returning true on a match and
        /// false on no match or any exception. sqlcon starts null, so the null test always passes.
        /// The method therefore opens and closes its own connection, outside any transaction the
        /// caller holds, and each master check in the validators costs a fresh connection.
        /// </summary>
        private Boolean ValidateMaster(string strCode, string CodeType)
        {

            string qs;
            Boolean bl = false;
            bool isTranOpen = false;
            SqlConnection sqlcon = null;
            SqlTransaction sqltran = null;
            try
            {
                if (sqlcon == null)
                {
                    isTranOpen = true;
                    ConnectionDAL.openConnection(ref sqlcon);
                }

                qs = "select * FROM CodeMast WHERE CodeType = @CodeType and  codeid = @CodeId";
                SqlCommand cmd = new SqlCommand(qs, sqlcon, sqltran);
                // One blank is appended to the type, so CMPL is sent as "CMPL ". SQL Server
                // ignores trailing blanks when comparing strings with =, so this still matches a
                // stored CMPL.
                cmd.Parameters.AddWithValue("@CodeType", CodeType + " ");
                cmd.Parameters.AddWithValue("@CodeId", strCode ?? "");
                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    dr.Read();
                    bl = true;
                    dr.Close();
                }
                else
                {
                    bl = false;
                }
                // Closing an already closed reader does nothing, so this second Close covers both
                // the found and the not-found branch.
                dr.Close();

                // isTranOpen is set exactly when this method opened the connection itself, so only
                // that connection is closed here.
                if (isTranOpen) ConnectionDAL.closeConnection(ref sqlcon);
                return bl;

            }
            catch (Exception e)
            {
                return bl;
            }
        }

        /// <summary>
        /// Returns true when BookingRegister already holds this reference number marked Cancelled =
        /// 'Y' or PickupDone = 1, which the booking validator treats as a reason to refuse. An
        /// unknown number or any exception gives false. It opens and closes its own connection in
        /// the same way as ValidateMaster.
        /// </summary>
        private Boolean ValidateValidBooking(string strCode)
        {

            string qs;
            Boolean bl = false;
            bool isTranOpen = false;
            SqlConnection sqlcon = null;
            SqlTransaction sqltran = null;
            try
            {
                if (sqlcon == null)
                {
                    isTranOpen = true;
                    ConnectionDAL.openConnection(ref sqlcon);
                }

                qs = "select BookingRefNo FROM BookingRegister  WHERE (Cancelled ='Y' or PickupDone =1 ) and  BookingRefNo = @BookingRefNo ";
                SqlCommand cmd = new SqlCommand(qs, sqlcon, sqltran);
                // A blank is appended to the reference, and a null reference becomes a single
                // blank; under SQL Server's trailing-blank rule that matches only a blank
                // BookingRefNo.
                cmd.Parameters.AddWithValue("@BookingRefNo", strCode + " ");
                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    dr.Read();
                    bl = true;
                    dr.Close();
                }
                else
                {
                    bl = false;
                }
                dr.Close();

                if (isTranOpen) ConnectionDAL.closeConnection(ref sqlcon);
                return bl;

            }
            catch (Exception e)
            {
                return bl;
            }
        }

        /// <summary>
        /// Returns true only when Customermast has this customer code with Blocked = 0, so an
        /// unknown customer, a blocked customer and any exception all give false. The connection
        /// handling follows ValidateMaster.
        /// </summary>
        private Boolean ValidateAccountMaster(string strCode)
        {

            string qs;
            Boolean bl = false;
            bool isTranOpen = false;
            SqlConnection sqlcon = null;
            SqlTransaction sqltran = null;
            try
            {
                if (sqlcon == null)
                {
                    isTranOpen = true;
                    ConnectionDAL.openConnection(ref sqlcon);
                }

                qs = "select CustCode FROM Customermast WHERE  Blocked=0 and  CustCode = @CustCode";
                SqlCommand cmd = new SqlCommand(qs, sqlcon, sqltran);
                cmd.Parameters.AddWithValue("@CustCode", strCode ?? "");
                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    dr.Read();
                    bl = true;
                    dr.Close();
                }
                else
                {
                    bl = false;
                }
                dr.Close();

                if (isTranOpen) ConnectionDAL.closeConnection(ref sqlcon);
                return bl;

            }
            catch (Exception e)
            {
                return bl;
            }
        }

        /// <summary>
        /// Checks a new complaint field by field and stops at the first failure, writing ErrorCode
        /// "11.111" and a message naming the field into objResponse. It returns true only when
        /// every check passes, and in that case leaves objResponse untouched. The in-memory checks
        /// come first and the CodeMast lookup last, so an empty complaint code is rejected without
        /// a database round trip.
        /// </summary>
        private Boolean isInsertValidateComplaint(tbl_CoReg objReq, ref BookingResponse objResponse)
        {
            Boolean isValid = false;


            // Information.IsDate accepts any string the current culture can read as a date, so
            // both yyyy/MM/dd and local formats pass, while a null date fails.
            if (!(Information.IsDate(objReq.cl_CoDate)))
            {
                objResponse.ErrorCode = "11.111";
                objResponse.ErrorMessage = "Invalid Complaint Date";
                return isValid;
            }
            else if (GlobalClass.toString(objReq.cl_ClientCode) == "")
            {
                objResponse.ErrorCode = "11.111";
                objResponse.ErrorMessage = "Invalid Account Code";
                return isValid;
            }
            else if (GlobalClass.toString(objReq.cl_CType) == "")
            {
                objResponse.ErrorCode = "11.111";
                objResponse.ErrorMessage = "Invalid Complaint Type";
                return isValid;
            }
            else if (GlobalClass.toString(objReq.cl_Root) == "")
            {
                objResponse.ErrorCode = "11.111";
                objResponse.ErrorMessage = "Invalid Complaint Code";
                return isValid;
            }
            else if (GlobalClass.toString(objReq.cl_complaint) == "")
            {
                objResponse.ErrorCode = "11.111";
                objResponse.ErrorMessage = "Please Mention Complaint";
                return isValid;
            }
            else if (GlobalClass.toString(objReq.cl_CustName) == "")
            {
                objResponse.ErrorCode = "11.111";
                objResponse.ErrorMessage = "Invalid Customer Name";
                return isValid;
            }
            else if (GlobalClass.toString(objReq.cl_cPerson) == "")
            {
                objResponse.ErrorCode = "11.111";
                objResponse.ErrorMessage = "Invalid Contact Person";
                return isValid;
            }
            else if (!ValidateMaster(GlobalClass.toString(objReq.cl_Root), "CMPL"))
            {
                objResponse.ErrorCode = "11.111";
                objResponse.ErrorMessage = "Invalid Complaint Code";
                return isValid;
            }
            else
            {
                isValid = true;
                return isValid;
            }

        }

        /// <summary>
        /// Validates a complaint edit in the same first-failure style as the insert validator. In
        /// addition it requires remarks and a status, refuses status QR, and requires an action
        /// text when the status is CC. Both status comparisons upper-case first, so cc and qr count
        /// as CC and QR. As in the insert check, the CodeMast lookup for the complaint code runs
        /// last.
        /// </summary>
        private Boolean isUpdateValidateComplaint(tbl_CoReg objReq, ref BookingResponse objResponse)
        {
            Boolean isValid = false;


            if (!(Information.IsDate(objReq.cl_CoDate)))
            {
                objResponse.ErrorCode = "11.111";
                objResponse.ErrorMessage = "Invalid Complaint Date";
                return isValid;
            }
            else if (GlobalClass.toString(objReq.cl_ClientCode) == "")
            {
                objResponse.ErrorCode = "11.111";
                objResponse.ErrorMessage = "Invalid Account Code";
                return isValid;
            }
            else if (GlobalClass.toString(objReq.cl_Status).ToUpper() == "CC" && GlobalClass.toString(objReq.cl_Act).ToUpper() == "")
            {
                objResponse.ErrorCode = "11.111";
                objResponse.ErrorMessage = "Please mention the Action";
                return isValid;
            }
            else if (GlobalClass.toString(objReq.cl_CType) == "")
            {
                objResponse.ErrorCode = "11.111";
                objResponse.ErrorMessage = "Invalid Complaint Type";
                return isValid;
            }
            else if (GlobalClass.toString(objReq.cl_Root) == "")
            {
                objResponse.ErrorCode = "11.111";
                objResponse.ErrorMessage = "Invalid Complaint Code";
                return isValid;
            }
            else if (GlobalClass.toString(objReq.cl_Remarks) == "")
            {
                objResponse.ErrorCode = "11.111";
                objResponse.ErrorMessage = "Please Mention Action";
                return isValid;
            }
            else if (GlobalClass.toString(objReq.cl_Status) == "")
            {
                objResponse.ErrorCode = "11.111";
                objResponse.ErrorMessage = "Please Mention Status";
                return isValid;
            }
            else if (GlobalClass.toString(objReq.cl_Status).ToUpper() == "QR")
            {
                objResponse.ErrorCode = "11.111";
                objResponse.ErrorMessage = "Please Mention Status";
                return isValid;
            }
            else if (GlobalClass.toString(objReq.cl_CustName) == "")
            {
                objResponse.ErrorCode = "11.111";
                objResponse.ErrorMessage = "Invalid Customer Name";
                return isValid;
            }
            else if (GlobalClass.toString(objReq.cl_cPerson) == "")
            {
                objResponse.ErrorCode = "11.111";
                objResponse.ErrorMessage = "Invalid Contact Person";
                return isValid;
            }
            else if (!ValidateMaster(GlobalClass.toString(objReq.cl_Root), "CMPL"))
            {
                objResponse.ErrorCode = "11.111";
                objResponse.ErrorMessage = "Invalid Complaint Code";
                return isValid;
            }

            else
            {
                isValid = true;
                return isValid;
            }

        }

        /// <summary>
        /// Appends one row to CoregLog for complaint strBOOKNO, recording the remarks, status, mail
        /// id, AWB number and user, with any null replaced by an empty string. It runs on the
        /// caller's connection and transaction and returns true when a row is inserted. An
        /// exception is swallowed and returns false, leaving commit or rollback to the caller.
        /// </summary>
        private Boolean InsertComplaintLog(string strBOOKNO, string CrUser, string Status, string Remarks, string MailID, string AWBNO, SqlConnection sqlcon, SqlTransaction sqltran)
        {
            Boolean sbRet = false;
            try
            {
                SQLSERVER sdal = new SQLSERVER();
                string strsql = " insert into CoregLog ( Coreg,Remarks,Status  ,MailId,LAWBNO ,Userid) values (";
                strsql = strsql + "@Coreg,@Remarks,@Status,@MailId,@LAWBNO,@Userid)";

                SqlCommand cmd = new SqlCommand(strsql, sqlcon, sqltran);
                cmd.Parameters.AddWithValue("@Coreg", strBOOKNO ?? "");
                cmd.Parameters.AddWithValue("@Remarks", Remarks ?? "");
                cmd.Parameters.AddWithValue("@Status", Status ?? "");
                cmd.Parameters.AddWithValue("@MailId", MailID ?? "");
                cmd.Parameters.AddWithValue("@LAWBNO", AWBNO ?? "");
                cmd.Parameters.AddWithValue("@Userid", CrUser ?? "");
                // ExecuteNonQuery returns the affected row count, so a successful single-row
                // insert gives 1 and true.
                if (cmd.ExecuteNonQuery() > 0) sbRet = true;
                return sbRet;
            }
            catch (Exception e)
            {
                return sbRet;
            }
        }

        /// <summary>
        /// Creates a complaint: validates the request, opens a connection and transaction, takes
        /// the next CoReg number, then inserts the complaint row and its first CoregLog entry. It
        /// commits only when both inserts succeed and otherwise rolls back. On success the response
        /// carries ErrorCode "1", message Success, status 1 and the new number. Progress codes 1.1,
        /// 1.2 and 1.6 stay in the response when the call stops after that point, for example 1.1
        /// when no connection opens. DB must not be null, since it is trimmed before the try block.
        /// </summary>
        public Boolean insertComplaint(tbl_CoReg objReq, GlobalClass.UserCredentials objUserCred, string DB, out BookingResponse objResponse)
        {
            Boolean isSucessful = false;
            GlobalClass.AC_DATABASE = DB.Trim();
            SqlConnection sqlcon = null;
            SqlTransaction sqltran = null;
            objResponse = new BookingResponse();
            objResponse.ErrorCode = "1";
            objResponse.ErrorMessage = "";
            objResponse.status = 0;
            objResponse.ReturnReferenceNo = "";

            try
            {
                //pre validate with main table
                if (isInsertValidateComplaint(objReq, ref objResponse))
                {
                    objResponse.ErrorCode = "1.1";
                    if (ConnectionDAL.openConnection(ref sqlcon))
                    {
                        objResponse.ErrorCode = "1.2";
                        // Numbering, the complaint row and the log row all run inside this
                        // transaction, so a rollback leaves neither the complaint nor its log
                        // behind.
                        sqltran = sqlcon.BeginTransaction();

                        getNewOnlineBookingNoResponse obj = new getNewOnlineBookingNoResponse();
                        // The number is read on this connection and transaction; getNewComplaintNo
                        // leaves BookingNo empty when its query throws, which leads to ErrorCode
                        // 100 below.
                        obj = getNewComplaintNo(objReq.cl_ClientCode, DB, sqlcon, sqltran);

                        string strBookNO = obj.BookingNo;
                        objReq.cl_COREG = strBookNO;
                        objResponse.ErrorCode = "1.6";
                        // The complaint code is stored upper-cased, although validation looked it
                        // up as the caller sent it.
                        objReq.cl_Root = objReq.cl_Root.ToUpper();
                        // Every new complaint starts in status QR whatever the caller sent, and
                        // the first log entry below records the same status.
                        objReq.cl_Status = "QR";

                        if (strBookNO != "")
                        {
                            if (DMCreation.insert(objReq, sqlcon, sqltran) > 0)
                            {
                                // The first log entry uses the complaint text as its remarks and
                                // the complainant's email as the mail id.
                                if (InsertComplaintLog(strBookNO, objUserCred.UserID, "QR", objReq.cl_complaint, objReq.cl_email, objReq.cl_AWBNO, sqlcon, sqltran)) isSucessful = true;
                                else
                                {
                                    objResponse.ErrorCode = "300";
                                    objResponse.ErrorMessage = "Error in Log Creation";
                                }

                            }
                            else
                            {
                                objResponse.ErrorCode = "200";
                                objResponse.ErrorMessage = "Error in Create Complaint Master";
                            }
                        }
                        else
                        {
                            objResponse.ErrorCode = "100";
                            objResponse.ErrorMessage = "Ref No Create";
                        }

                        // Reached with isSucessful true only when both the master row and the log
                        // row were written; any earlier failure has already set ErrorCode 100, 200
                        // or 300.
                        if (isSucessful)
                        {
                            sqltran.Commit();
                            objResponse.ErrorCode = "1";
                            objResponse.ErrorMessage = "Success";
                            objResponse.status = 1;
                            objResponse.ReturnReferenceNo = strBookNO;

                        }
                        else sqltran.Rollback();
                        ConnectionDAL.closeConnection(ref sqlcon);


                    }
                }

                return isSucessful;
            }
            catch (Exception ex)
            {
                // The transaction is rolled back if it was started and the connection closed if it
                // was opened. ErrorCode is not reset, so it still shows the last progress marker
                // reached, such as 1.6.
                if (sqltran != null) sqltran.Rollback();
                if (sqlcon != null) ConnectionDAL.closeConnection(ref sqlcon);
                objResponse.ErrorMessage = ex.Message;
                objResponse.status = 0;
                objResponse.ReturnReferenceNo = "";
                return isSucessful;
            }
        }

        /// <summary>
        /// Saves a batch of pickup status rows. Each item with a non-blank AWB number becomes a row
        /// in the table shape from GlobalClass.dtBookLOG, and the whole table goes to
        /// GlobalClass.BookLogUpdate inside one transaction. The transaction is committed when that
        /// call returns true and rolled back otherwise. strOutMessage is empty on success, "Error
        /// In Save" when the save reports failure, and the exception text when anything throws, in
        /// which case the method returns false. A null list throws inside the try and so also
        /// returns false.
        /// </summary>
        public Boolean BookingStatusUpdation(List<cl_ManifestData> argPickupData, string strDatabase, string strUser, out string strOutMessage)
        {
            SqlConnection sqlcon = null;
            SqlTransaction sqltran = null;
            try
            {
                strOutMessage = "";
                Boolean ret = false;
                string strTrDate = "";
                string strTrTime = "";
                ret = true;
                // Unlike most entry points, this one uses the database name without trimming it.
                GlobalClass.AC_DATABASE = strDatabase;
                DataTable dt = GlobalClass.dtBookLOG();

                if (ConnectionDAL.openConnection(ref sqlcon))
                {
                    sqltran = sqlcon.BeginTransaction();
                    foreach (cl_ManifestData obj in argPickupData)
                    {
                        // Items whose AWB number is null or blank after trimming are skipped
                        // without any message, while the AWB number itself is stored untrimmed in
                        // BOOKNo.
                        if (GlobalClass.toString(obj.AWB_No).Trim() != "")
                        {
                            // The date goes in exactly as sent; only the time is trimmed.
                            strTrDate = obj.TrDate;
                            strTrTime = GlobalClass.toString(obj.TrTime).Trim();
                            DataRow dr = dt.NewRow();
                            dr["Tr_Cod"] = GlobalClass.toString(obj.Tr_Cod);
                            dr["BOOKNo"] = GlobalClass.toString(obj.AWB_No);
                            dr["TrDate"] = strTrDate;
                            dr["TrTime"] = strTrTime;
                            dr["TrStts"] = GlobalClass.toString(obj.TrStts);
                            dr["RcvdBy"] = "";
                            dr["Remrks"] = GlobalClass.toString(obj.Remrks);
                            dr["CrCode"] = GlobalClass.toString(obj.CrCode);
                            dr["TrnPCs"] = GlobalClass.toString(obj.TrnPCs);
                            dr["TrWght"] = GlobalClass.toString(obj.TrWght);
                            dr["BrCode"] = GlobalClass.toString(obj.BrCode);
                            dr["CrtdBy"] = GlobalClass.toString(obj.CrtdBy);
                            dt.Rows.Add(dr);
                        }
                    }

                    // BookLogUpdate receives every collected row at once, along with the user name
                    // and this connection and transaction, so the commit or rollback below applies
                    // to the whole batch.
                    ret = GlobalClass.BookLogUpdate(dt, strUser, sqlcon, sqltran);
                    if (ret)
                    {
                        sqltran.Commit();
                    }
                    else
                    {
                        sqltran.Rollback();
                        // strOutMessage is still empty at this point, so the fallback text is what
                        // the caller sees.
                        strOutMessage = strOutMessage != "" ? strOutMessage : "Error In Save";
                    }
                }
                else
                {
                    strOutMessage = "Ixveren Server Communication Failure";
                }

                return ret;
            }
            catch (Exception ex)
            {
                // Both the connection and the transaction go to releaseConnection; the transaction
                // is still null if the failure came before BeginTransaction.
                ConnectionDAL.releaseConnection(ref sqlcon, sqltran);
                strOutMessage = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Returns the complaint history of database DB, newest first, with dates as dd/MM/yyyy. The
        /// result is null on error or failed connection, and an empty array when there are no rows.
        /// </summary>
        public tbl_ComplaintLogView[] selectAllLog(string strBookingNo, string DB)
        {

            SqlConnection sqlcon = null;
            tbl_ComplaintLogView[] table = null;
            try
            {
                // The database name is taken untrimmed here.
                GlobalClass.AC_DATABASE = DB;
                if (ConnectionDAL.openConnection(ref sqlcon))
                {
                    // BooDate renders Crupdate in style 103 and is what each result carries as
                    // cl_Crupdate; a null Crupdate becomes an empty string.
                    string qry = "select IsNull(Convert(VarChar(10), Crupdate, 103),'') as BooDate,* from ComplaintLogView ";
                    qry = qry + " where  CoReg=@CoReg order by Crupdate Desc";
                    SqlCommand cmd = new SqlCommand(qry, sqlcon);
                    cmd.Parameters.AddWithValue("@CoReg", strBookingNo ?? "");
                    DataSet ds = new DataSet();
                    using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                    {
                        da.Fill(ds);
                    }

                    // The array is sized from the filled row count, so every slot is used and
                    // index follows the rows in the query's newest-first order.
                    table = new tbl_ComplaintLogView[ds.Tables[0].Rows.Count];
                    int index = 0;
                    tbl_ComplaintLogView table1;
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        table1 = new tbl_ComplaintLogView();
                        table1.cl_Crupdate = GlobalClass.toString(dr["BooDate"]);
                        table1.cl_Status = GlobalClass.toString(dr["Status"]);
                        table1.cl_Remarks = GlobalClass.toString(dr["Remarks"]);
                        table1.cl_Descr = GlobalClass.toString(dr["Descr"]);
                        table1.cl_Userid = GlobalClass.toString(dr["Userid"]);

                        table[index] = table1;
                        index = index + 1;
                    }
                    ds.Dispose();
                    ConnectionDAL.closeConnection(ref sqlcon);

                }
                return table;
            }
            catch (Exception ex)
            {
                return table;
            }

        }

        /// <summary>
        /// Returns the next complaint number in BookingNo as the largest purely numeric CoReg plus
        /// one, with Code "1" and Message SUCCESS. On an exception, Code becomes "0", Message holds
        /// "Error :1 " plus the exception text, and BookingNo stays empty. Passing the caller's
        /// connection and transaction lets it see that transaction's uncommitted rows; with a null
        /// connection it opens its own and closes it afterwards.
        /// </summary>
        public getNewOnlineBookingNoResponse getNewComplaintNo(string strCustCode, string DB, SqlConnection sqlcon, SqlTransaction sqltran)
        {


            getNewOnlineBookingNoResponse objResponse = new getNewOnlineBookingNoResponse();
            objResponse.Code = "1";
            objResponse.Message = "SUCCESS";
            objResponse.BookingNo = "";
            Boolean isOpen = false;


            long lBkno = 0;
            try
            {
                GlobalClass.AC_DATABASE = DB;
                if (sqlcon == null)
                {
                    isOpen = true;
                    ConnectionDAL.openConnection(ref sqlcon);
                }
                string sqlstr;
                string strNo = "";
                // Example: with CoReg values 41, 0000123 and A12, only 41 and 123 are converted,
                // the maximum is 123 and the method returns 124, without leading zeros. An empty
                // table still yields one row, and isnull turns its missing maximum into 0, so the
                // first number is 1.
                sqlstr = "select isnull(max(case when ltrim(rtrim(CoReg)) not like '%[^0-9]%' and len(ltrim(rtrim(CoReg))) between 1 and 8 then convert(numeric(8), ltrim(rtrim(CoReg))) end),0) as awbnoCur from  Coreg  ";
                // The always-true condition only gives the appended filter an AND to attach to.
                sqlstr = sqlstr + " where 1=1 ";
                // Only a CoReg of one to eight digits is converted, so a non-numeric or larger
                // one is passed over rather than failing the call.
                sqlstr = sqlstr + " AND ISNUMERIC(CoReg)=1 ";
                SqlDataReader dr = GlobalClass.selectDataReader(sqlstr, sqlcon, sqltran);
                if (dr.HasRows)
                {

                    dr.Read();
                    lBkno = GlobalClass.toLong(dr["awbnoCur"]);
                    lBkno++;
                    // The incremented value is turned into text as is, with no padding, so the
                    // numbers simply grow wider as they pass each power of ten.
                    strNo = GlobalClass.toString(lBkno);
                    dr.Close();
                }
                else
                {
                    strNo = "1";

                }



                dr.Close();
                objResponse.BookingNo = strNo;



                if (isOpen) ConnectionDAL.closeConnection(ref sqlcon);
                return objResponse;

            }
            catch (Exception e)
            {

                // Only a connection this method opened is closed here; a caller's connection and
                // transaction are left to the caller.
                if (isOpen)
                {
                    if (sqlcon != null) sqlcon.Close();
                }
                objResponse.Code = "0";
                objResponse.Message = "Error :1 " + e.Message;
                return objResponse;
            }
        }


        /// <summary>
        /// Returns the next booking number as B followed by one more than the largest numeric part
        /// of the existing B-numbers in BookingMaster. It follows the same Code, Message and
        /// connection rules as getNewComplaintNo. On an exception BookingNo stays empty, which
        /// insert treats as a failure to get a number.
        /// </summary>
        public getNewOnlineBookingNoResponse getNewBookNo(string strCustCode, string DB, SqlConnection sqlcon, SqlTransaction sqltran)
        {


            getNewOnlineBookingNoResponse objResponse = new getNewOnlineBookingNoResponse();
            objResponse.Code = "1";
            objResponse.Message = "SUCCESS";
            objResponse.BookingNo = "";
            Boolean isOpen = false;


            long lBkno = 0;
            try
            {
                GlobalClass.AC_DATABASE = DB;
                if (sqlcon == null)
                {
                    isOpen = true;
                    ConnectionDAL.openConnection(ref sqlcon);
                }
                string sqlstr;
                string strNo = "";
                string strPrefix = "B";
                // strPrefixLen is the position of the first character after the prefix, 2 for B,
                // and is used to require that this character is numeric.
                int strPrefixLen = GlobalClass.toInt(strPrefix.Length) + 1;
                // Example: for B41 and B105, the replace strips the B, the numbers 41 and 105 are
                // compared, and the method returns B106. replace removes every B in the value, not
                // only the leading one, and a value that does not convert to numeric(8) makes the
                // query throw, which ends in Code "0".
                sqlstr = "select isnull(max(convert(numeric(8),replace(BookingNo,'" + strPrefix + "','') )),0) as awbnoCur from  BookingMaster  ";
                sqlstr = sqlstr + " where left(BookingNo, " + strPrefix.Length + ") ='" + strPrefix + "' ";
                // Only the single character right after the prefix is tested for being numeric;
                // the characters after it are not checked by this filter.
                sqlstr = sqlstr + " AND ISNUMERIC(substring(BookingNo," + strPrefixLen + ",1 ))=1 ";
                SqlDataReader dr = GlobalClass.selectDataReader(sqlstr, sqlcon, sqltran);
                if (dr.HasRows)
                {

                    dr.Read();
                    lBkno = GlobalClass.toLong(dr["awbnoCur"]);
                    lBkno++;
                    strNo = GlobalClass.toString(lBkno);
                    dr.Close();
                }
                else
                {
                    objResponse.Code = "0";
                    objResponse.Message = "Booking Not Allotted.";
                }



                dr.Close();
                // The prefix is added back after the increment, so the returned number keeps its
                // B.
                strNo = strPrefix + strNo;
                objResponse.BookingNo = strNo;



                if (isOpen) ConnectionDAL.closeConnection(ref sqlcon);
                return objResponse;

            }
            catch (Exception e)
            {

                if (isOpen)
                {
                    if (sqlcon != null) sqlcon.Close();
                }
                objResponse.Code = "0";
                objResponse.Message = "Error :1 " + e.Message;
                return objResponse;
            }
        }

        /// <summary>
        /// Returns the next duty invoice number in BookingNo. The prefix is the first two
        /// characters of strCustCode, followed by one more than the largest numeric part of
        /// existing DutyInvoiceMast numbers with that prefix. The Code, Message and connection
        /// rules match getNewComplaintNo. A null code, or one shorter than two characters, makes
        /// Substring throw, which is caught and returns Code "0" with an empty BookingNo.
        /// </summary>
        public getNewOnlineBookingNoResponse getNewDutyInvoiceNo(string strCustCode, string Type, string DB, SqlConnection sqlcon, SqlTransaction sqltran)
        {


            getNewOnlineBookingNoResponse objResponse = new getNewOnlineBookingNoResponse();
            objResponse.Code = "1";
            objResponse.Message = "SUCCESS";
            objResponse.BookingNo = "";
            Boolean isOpen = false;


            long lBkno = 0;
            try
            {
                GlobalClass.AC_DATABASE = DB;
                if (sqlcon == null)
                {
                    isOpen = true;
                    ConnectionDAL.openConnection(ref sqlcon);
                }
                string sqlstr;
                string strNo = "";
                string strPrefix = strCustCode;
                // Example: customer code DX1234 gives prefix DX; with invoices DX7 and DX12 the
                // maximum is 12 and the result is DX13.
                strPrefix = strCustCode.Substring(0, 2);
                int strPrefixLen = GlobalClass.toInt(strPrefix.Length) + 1;
                // The prefix is sent as a parameter, while its length, an integer, is written into
                // the text; replace strips every occurrence of the prefix, not just the leading
                // one.
                sqlstr = "select isnull(max(convert(numeric(8),replace(InvNo,@Prefix,'') )),0) as awbnoCur from  DutyInvoiceMast  ";
                sqlstr = sqlstr + " where left(InvNo, " + strPrefix.Length + ") =@Prefix ";
                sqlstr = sqlstr + " AND ISNUMERIC(substring(InvNo," + strPrefixLen + ",1 ))=1 ";
                SqlCommand cmd = new SqlCommand(sqlstr, sqlcon, sqltran);
                cmd.Parameters.AddWithValue("@Prefix", strPrefix);
                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {

                    dr.Read();
                    lBkno = GlobalClass.toLong(dr["awbnoCur"]);
                    lBkno++;
                    strNo = GlobalClass.toString(lBkno);
                    dr.Close();
                }
                else
                {
                    objResponse.Code = "0";
                    objResponse.Message = "Booking Not Allotted.";
                }



                dr.Close();
                strNo = strPrefix + strNo;
                objResponse.BookingNo = strNo;



                if (isOpen) ConnectionDAL.closeConnection(ref sqlcon);
                return objResponse;

            }
            catch (Exception e)
            {

                if (isOpen)
                {
                    if (sqlcon != null) sqlcon.Close();
                }
                objResponse.Code = "0";
                objResponse.Message = "Error :1 " + e.Message;
                return objResponse;
            }
        }

        /// <summary>
        /// Returns true when the series row is inserted; strout holds the SQL text on success and
        /// the exception message on failure. Without a connection it opens its own.
        /// </summary>
        public Boolean updateNextBookingNO(string strCustCode, string strBookNO, SqlConnection sqlcon, SqlTransaction sqltran, out string strout)
        {

            Boolean ret = false;
            Boolean isOpen = false;
            strout = "";
            try
            {
                if (sqlcon == null)
                {
                    isOpen = true;
                    ConnectionDAL.openConnection(ref sqlcon);
                }

                // Every new series row starts active, with start number 1, end number 899999999,
                // an empty prefix, type IConnect and customer type ICO; only the current number
                // and the customer code vary.
                string cmdstr = "insert into Booking_Series(BOOKSrNoS,BOOKSrNoE,BOOKprefx,active,BOOKSrNoC,BOOKType,CustType,custcode) values (";
                cmdstr = cmdstr + "'1','899999999','','Y',@BookNo,'IConnect','ICO',";
                // The lookup runs first, on the same connection and transaction. When the customer
                // already has its own IConnect row, the new row gets the customer code; otherwise
                // it gets a blank code. @CustCode is bound in both cases and is simply
                // unreferenced when the text ends with the blank literal.
                if (isSeparateBookingSeriesApplicable(strCustCode, sqlcon, sqltran))
                    cmdstr = cmdstr + "@CustCode)";
                else
                    cmdstr += "'')";

                strout = cmdstr;
                SqlCommand cmd = new SqlCommand(cmdstr, sqlcon, sqltran);
                cmd.Parameters.AddWithValue("@BookNo", strBookNO ?? "");
                cmd.Parameters.AddWithValue("@CustCode", strCustCode ?? "");
                if (cmd.ExecuteNonQuery() > 0) ret = true;

                // Only a connection this method opened is closed; a caller's connection stays open
                // for the caller's later steps.
                if (isOpen) ConnectionDAL.closeConnection(ref sqlcon);
                return ret;
            }
            catch (Exception e)
            {
                if (isOpen) ConnectionDAL.closeConnection(ref sqlcon);
                strout = e.Message;
                return ret;
            }
        }

        /// <summary>
        /// Creates a booking. After isInsertValidate passes, it opens a connection and transaction,
        /// takes the next B-number, and writes the BookingMaster row, the BookingRegister row and a
        /// Booking Created log entry in that order, committing only when all three succeed. Because
        /// the next number comes from BookingMaster's maximum, the master row written here is what
        /// later calls count. Success returns ErrorCode "1", Success, status 1 and the new number.
        /// Failures leave 100, 200 or 300 with a message, or 1.1 or 1.2 when the call stops
        /// earlier. DB must not be null.
        /// </summary>
        public Boolean insert(tbl_BookingRegister objReq, GlobalClass.UserCredentials objUserCred, string DB, out BookingResponse objResponse)
        {
            Boolean isSucessful = false;
            GlobalClass.AC_DATABASE = DB.Trim();
            SqlConnection sqlcon = null;
            SqlTransaction sqltran = null;
            objResponse = new BookingResponse();
            objResponse.ErrorCode = "1";
            objResponse.ErrorMessage = "";
            objResponse.status = 0;
            objResponse.ReturnReferenceNo = "";

            try
            {
                //pre validate with main table
                if (isInsertValidate(objReq, ref objResponse))
                {
                    objResponse.ErrorCode = "1.1";
                    if (ConnectionDAL.openConnection(ref sqlcon))
                    {
                        objResponse.ErrorCode = "1.2";
                        sqltran = sqlcon.BeginTransaction();

                        getNewOnlineBookingNoResponse obj = new getNewOnlineBookingNoResponse();
                        // Taken on this connection and transaction; an empty BookingNo, which
                        // getNewBookNo leaves on error, leads to ErrorCode 100.
                        obj = getNewBookNo(objReq.cl_CustCode, DB, sqlcon, sqltran);

                        string strBookNO = obj.BookingNo;
                        // The generated number replaces any reference the caller sent;
                        // isInsertValidate has already checked that sent reference against
                        // cancelled or picked-up bookings.
                        objReq.cl_BookingRefNo = strBookNO;

                        // The same B prefix that getNewBookNo uses is stored on the master row.
                        string strPrefix = "B";
                        // The creating user comes from the credentials and overrides whatever the
                        // request held.
                        objReq.cl_CreatedBy = objUserCred.UserID;
                        // Validation checks origin, product and service, but not city or
                        // destination, so those two may be missing.
                        objReq.cl_BookingCity = GlobalClass.toString(objReq.cl_BookingCity).ToUpper();
                        objReq.cl_Origin = objReq.cl_Origin.ToUpper();
                        objReq.cl_Destination = GlobalClass.toString(objReq.cl_Destination).ToUpper();
                        objReq.cl_ProductType = objReq.cl_ProductType.ToUpper();
                        objReq.cl_ServiceType = objReq.cl_ServiceType.ToUpper();

                        if (strBookNO != "")
                        {

                            if (BookMasterCreation(strBookNO, objReq.cl_BookingDate, objReq.cl_CustCode, strPrefix, objUserCred, sqlcon, sqltran))
                            {

                                if (DMCreation.insert(objReq, sqlcon, sqltran) > 0)
                                {
                                    // The log entry uses the origin as branch code and puts the
                                    // customer code in the BagNo column, with remarks Booking
                                    // Created.
                                    if (InsertBookLog(strBookNO, objReq.cl_Origin, objUserCred.UserID, objReq.cl_CustCode, "Booking Created", sqlcon, sqltran)) isSucessful = true;
                                    else
                                    {
                                        objResponse.ErrorCode = "300";
                                        objResponse.ErrorMessage = "Error in Log Creation";
                                    }

                                }
                                else
                                {
                                    objResponse.ErrorCode = "200";
                                    objResponse.ErrorMessage = "Error in Create Booking Register";
                                }

                            }
                            else
                            {
                                objResponse.ErrorCode = "200";
                                objResponse.ErrorMessage = "Error in Create Booking Master";
                            }
                        }
                        else
                        {
                            objResponse.ErrorCode = "100";
                            objResponse.ErrorMessage = "Ref No Create";
                        }

                        if (isSucessful)
                        {
                            sqltran.Commit();
                            objResponse.ErrorCode = "1";
                            objResponse.ErrorMessage = "Success";
                            objResponse.status = 1;
                            objResponse.ReturnReferenceNo = strBookNO;

                        }
                        else sqltran.Rollback();
                        ConnectionDAL.closeConnection(ref sqlcon);


                    }
                }

                return isSucessful;
            }
            catch (Exception ex)
            {
                // As in insertComplaint, the catch keeps the last progress ErrorCode and replaces
                // only the message, status and reference.
                if (sqltran != null) sqltran.Rollback();
                if (sqlcon != null) ConnectionDAL.closeConnection(ref sqlcon);
                objResponse.ErrorMessage = ex.Message;
                objResponse.status = 0;
                objResponse.ReturnReferenceNo = "";
                return isSucessful;
            }
        }

        /// <summary>
        /// Appends a cancellation row to LogfileBooking on the caller's transaction. It uses
        /// transaction code U and status CAN, with the remarks text fixed in the SQL as Booking
        /// Cancelled, a blank courier, Active Y and system ONLINE. The branch comes from Org and
        /// sAcc is stored in BagNo. Date and time come from the server clock as yyyy-MM-dd and
        /// HH:mm. It returns true when a row is inserted and false on any exception.
        /// </summary>
        private Boolean InsertBookLogCancel(string strBOOKNO, string Org, string CrUser, string sAcc, string Remarks, SqlConnection sqlcon, SqlTransaction sqltran)
        {
            Boolean sbRet = false;
            try
            {
                SQLSERVER sdal = new SQLSERVER();
                string strsql = " insert into LogfileBooking (TRCD,BOOKNo,TransDate,TransTime,Status,Remarks,Courier,BranchCode,Active,CrSystem,BagNo,CreatedBy) values (";
                strsql = strsql + "  'U',@BOOKNo,@TransDate,";
                strsql = strsql + "@TransTime,'CAN','Booking Cancelled','',@BranchCode,'Y','ONLINE',@BagNo,@CreatedBy)";

                SqlCommand cmd = new SqlCommand(strsql, sqlcon, sqltran);
                cmd.Parameters.AddWithValue("@BOOKNo", strBOOKNO ?? "");
                cmd.Parameters.AddWithValue("@TransDate", DateTime.Now.ToString("yyyy-MM-dd"));
                cmd.Parameters.AddWithValue("@TransTime", DateTime.Now.ToString("HH:mm"));
                cmd.Parameters.AddWithValue("@BranchCode", Org ?? "");
                cmd.Parameters.AddWithValue("@BagNo", sAcc ?? "");
                cmd.Parameters.AddWithValue("@CreatedBy", CrUser ?? "");
                if (cmd.ExecuteNonQuery() > 0) sbRet = true;
                return sbRet;
            }
            catch (Exception e)
            {
                return sbRet;
            }
        }

        /// <summary>
        /// Appends a creation or edit row to LogfileBooking with transaction code C, status CRD and
        /// the caller's remarks, filling the other columns as the cancellation log does. insert
        /// passes Booking Created and updateDetails passes Booking Edited. It returns true when a
        /// row is inserted and false on any exception.
        /// </summary>
        private Boolean InsertBookLog(string strBOOKNO, string Org, string CrUser, string sAcc, string Remarks, SqlConnection sqlcon, SqlTransaction sqltran)
        {
            Boolean sbRet = false;
            try
            {
                SQLSERVER sdal = new SQLSERVER();
                string strsql = " insert into LogfileBooking (TRCD,BOOKNo,TransDate,TransTime,Status,Remarks,Courier,BranchCode,Active,CrSystem,BagNo,CreatedBy) values (";
                strsql = strsql + "  'C',@BOOKNo,@TransDate,";
                strsql = strsql + "@TransTime,'CRD',@Remarks,'',@BranchCode,'Y','ONLINE',@BagNo,@CreatedBy)";

                SqlCommand cmd = new SqlCommand(strsql, sqlcon, sqltran);
                cmd.Parameters.AddWithValue("@BOOKNo", strBOOKNO ?? "");
                cmd.Parameters.AddWithValue("@TransDate", DateTime.Now.ToString("yyyy-MM-dd"));
                cmd.Parameters.AddWithValue("@TransTime", DateTime.Now.ToString("HH:mm"));
                cmd.Parameters.AddWithValue("@Remarks", Remarks ?? "");
                cmd.Parameters.AddWithValue("@BranchCode", Org ?? "");
                cmd.Parameters.AddWithValue("@BagNo", sAcc ?? "");
                cmd.Parameters.AddWithValue("@CreatedBy", CrUser ?? "");
                if (cmd.ExecuteNonQuery() > 0) sbRet = true;
                return sbRet;
            }
            catch (Exception e)
            {
                return sbRet;
            }
        }

        /// <summary>
        /// Inserts the given number into BOOKSeq on the caller's transaction, returning true when a
        /// row is added and false on any exception.
        /// </summary>
        private Boolean InsertBookSeq(string strBOOKNO, SqlConnection sqlcon, SqlTransaction sqltran)
        {

            Boolean sbRet = false;
            try
            {
                SQLSERVER sdal = new SQLSERVER();
                string strsql = "insert into BOOKSeq (BOOKno) values(";
                strsql = strsql + "@BOOKno)";

                SqlCommand cmd = new SqlCommand(strsql, sqlcon, sqltran);
                cmd.Parameters.AddWithValue("@BOOKno", strBOOKNO ?? "");
                if (cmd.ExecuteNonQuery() > 0) sbRet = true;
                return sbRet;
            }
            catch (Exception e)
            {
                return sbRet;
            }
        }

        /// <summary>
        /// Validates a booking in first-failure order, writing ErrorCode "11.111" and a field
        /// message into objResponse and returning false at the first problem. In-memory checks run
        /// first, and then database checks, each on its own connection: product under PROD, service
        /// under SERV, an unblocked customer, and finally that the reference is not already
        /// cancelled or picked up. insert, updateDetails, updateasDelete and update all run this
        /// method, so edits must pass every check too.
        /// </summary>
        private Boolean isInsertValidate(tbl_BookingRegister objReq, ref BookingResponse objResponse)
        {
            Boolean isValid = false;


            if (!(Information.IsDate(objReq.cl_BookingDate)))
            {
                objResponse.ErrorCode = "11.111";
                objResponse.ErrorMessage = "Invalid Booking Date";
                return isValid;
            }
            else if (GlobalClass.toString(objReq.cl_CustCode) == "")
            {
                objResponse.ErrorCode = "11.111";
                objResponse.ErrorMessage = "Invalid Account Code";
                return isValid;
            }
            else if (GlobalClass.toString(objReq.cl_Origin) == "")
            {
                objResponse.ErrorCode = "11.111";
                objResponse.ErrorMessage = "Invalid Origin Code";
                return isValid;
            }
            else if (GlobalClass.toString(objReq.cl_SendersName) == "")
            {
                objResponse.ErrorCode = "11.111";
                objResponse.ErrorMessage = "Invalid Senders Name";
                return isValid;
            }
            else if (GlobalClass.toString(objReq.cl_PType) == "CH" && GlobalClass.toDouble(objReq.cl_CashOnPickup) == 0)
            {
                objResponse.ErrorCode = "11.111";
                objResponse.ErrorMessage = "COP Amount to Mention";
                return isValid;
            }
            else if (GlobalClass.toString(objReq.cl_PType) == "CD" && GlobalClass.toDouble(objReq.cl_ShipmentCash) == 0)
            {
                objResponse.ErrorCode = "11.111";
                objResponse.ErrorMessage = "COD Amount to Mention";
                return isValid;
            }
            else if (GlobalClass.toString(objReq.cl_SendersPhone1) == "" && GlobalClass.toString(objReq.cl_SendersMobile) == "")
            {
                objResponse.ErrorCode = "11.111";
                objResponse.ErrorMessage = "Invalid Senders Phone";
                return isValid;
            }
            else if (GlobalClass.toString(objReq.cl_SendersAddress1) == "")
            {
                objResponse.ErrorCode = "11.111";
                objResponse.ErrorMessage = "Invalid Address";
                return isValid;
            }
            else if (GlobalClass.toString(objReq.cl_ProductType) == "")
            {
                objResponse.ErrorCode = "11.111";
                objResponse.ErrorMessage = "Invalid Product Code";
                return isValid;
            }
            else if (GlobalClass.toString(objReq.cl_ServiceType) == "")
            {
                objResponse.ErrorCode = "11.111";
                objResponse.ErrorMessage = "Invalid Service Code";
                return isValid;
            }
            else if (GlobalClass.toString(objReq.cl_PickupBeforeTime) == "")
            {
                objResponse.ErrorCode = "11.111";
                objResponse.ErrorMessage = "Invalid Closing Time";
                return isValid;
            }
            else if (GlobalClass.toString(objReq.cl_PickupReadyTime) == "")
            {
                objResponse.ErrorCode = "11.111";
                objResponse.ErrorMessage = "Invalid Pickup Ready Time";
                return isValid;
            }
            else if (GlobalClass.toDouble(objReq.cl_NoofShipments) == 0)
            {
                objResponse.ErrorCode = "11.111";
                objResponse.ErrorMessage = "Invalid Shipment Count";
                return isValid;
            }
            else if (GlobalClass.toDouble(objReq.cl_ShipmentWeight) == 0)
            {
                objResponse.ErrorCode = "11.111";
                objResponse.ErrorMessage = "Invalid Shipment Weight";
                return isValid;
            }
            else if (!ValidateMaster(GlobalClass.toString(objReq.cl_ProductType), "PROD"))
            {
                objResponse.ErrorCode = "11.111";
                objResponse.ErrorMessage = "Invalid Product Code";
                return isValid;
            }
            else if (!ValidateMaster(GlobalClass.toString(objReq.cl_ServiceType), "SERV"))
            {
                objResponse.ErrorCode = "11.111";
                objResponse.ErrorMessage = "Invalid Service Code";
                return isValid;
            }
            else if (!ValidateAccountMaster(GlobalClass.toString(objReq.cl_CustCode)))
            {
                objResponse.ErrorCode = "11.111";
                objResponse.ErrorMessage = "Invalid /Blocked Customer Code";
                return isValid;
            }
            else if (ValidateValidBooking(GlobalClass.toString(objReq.cl_BookingRefNo)))
            {
                objResponse.ErrorCode = "11.111";
                objResponse.ErrorMessage = "Cancelled /Pickup Done Against this Booking No";
                return isValid;
            }
            else
            {
                isValid = true;
                return isValid;
            }

        }

        /// <summary>
        /// Builds a tbl_BookingMaster with the number, date, account, prefix, creating user and the
        /// current local time, then inserts it through DMCreation on the caller's transaction. The
        /// time is rendered by Convert.ToString and so follows the current culture's date format.
        /// Returns true when a row is inserted and false on any exception.
        /// </summary>
        private Boolean BookMasterCreation(string Book_RefNo, string Book_Date, string Acc_Code, string Book_PFix, GlobalClass.UserCredentials objUserCred, SqlConnection sqlcon, SqlTransaction sqltran)
        {
            Boolean ret = false;
            try
            {

                tbl_BookingMaster objBookMaster = new tbl_BookingMaster();

                objBookMaster = new tbl_BookingMaster();
                objBookMaster.cl_BookingNo = Book_RefNo;
                objBookMaster.cl_BookingDt = Book_Date;
                objBookMaster.cl_AcCode = Acc_Code;
                objBookMaster.cl_BookPrefix = Book_PFix;
                objBookMaster.cl_CreatedBy = GlobalClass.toString(objUserCred.UserID);
                objBookMaster.cl_CreatedTime = Convert.ToString(DateTime.Now);

                if (DMCreation.insert(objBookMaster, sqlcon, sqltran) > 0) ret = true;

                return ret;
            }
            catch (Exception e)
            {
                return ret;
            }
        }

        /// <summary>
        /// Builds a tbl_BookingLogDetails entry with status and transaction type PRD and the text
        /// Booking Done. Date and time come from the booking, and user and machine from the
        /// credentials. The entry goes to BookingLogUpdate on the caller's connection and
        /// transaction, and any exception gives false.
        /// </summary>
        private Boolean BookLogCreation(tbl_BookingRegister objBookReg, GlobalClass.UserCredentials objUserCred, SqlConnection sqlcon, SqlTransaction sqltran)
        {
            Boolean ret = false;
            try
            {
                tbl_BookingLogDetails objBookLog = new tbl_BookingLogDetails();

                objBookLog.cl_BookingRefNo = objBookReg.cl_BookingRefNo;
                objBookLog.cl_TransDate = objBookReg.cl_BookingDate;
                objBookLog.cl_TransTime = objBookReg.cl_BookingTime;
                objBookLog.cl_TransDetails = "Booking Done";
                objBookLog.cl_MachineName = objUserCred.MachineID;
                objBookLog.cl_CreatedBy = objUserCred.UserID;
                objBookLog.cl_StatusCode = "PRD";
                objBookLog.cl_TransType = "PRD";
                if (BookingLogUpdate(objBookLog, sqlcon, sqltran)) ret = true;



                return ret;
            }
            catch (Exception e)
            {
                return ret;
            }
        }

        /// <summary>
        /// Inserts one booking log entry through DMCreation and returns true when a row is added.
        /// With a null connection it opens and closes its own, outside any caller's transaction; a
        /// passed connection is left open. An exception gives false, and only a connection opened
        /// here is closed first.
        /// </summary>
        public Boolean BookingLogUpdate(tbl_BookingLogDetails objBookLog, SqlConnection sqlcon, SqlTransaction sqltran)
        {
            Boolean ret = false;
            Boolean isOpen = false;

            try
            {
                if (sqlcon == null)
                {
                    isOpen = true;
                    ConnectionDAL.openConnection(ref sqlcon);
                }

                if (DMCreation.insert(objBookLog, sqlcon, sqltran) > 0) ret = true;

                if (isOpen) ConnectionDAL.closeConnection(ref sqlcon);
                return ret;
            }
            catch (Exception e)
            {
                if (isOpen) ConnectionDAL.closeConnection(ref sqlcon);
                return ret;
            }
        }
        /// <summary>
        /// Stores str as one row in tempData on a new connection without a transaction, returning
        /// true when a row is inserted and false when no connection could be opened. Single quotes
        /// in str become backticks so the text stays inside the quoted literal. There is no try
        /// block, so a null str or a failing command throws to the caller.
        /// </summary>
        public Boolean TestDataByInsert(string str)
        {
            Boolean isSucessful = false;
            SQLSERVER sdal = new SQLSERVER();
            SqlConnection sqlcon = null;

            if (ConnectionDAL.openConnection(ref sqlcon))
            {

                string cmdstr = "insert into tempData (sqlstr) values('" + str.Replace("'", "`") + "')";

                // The command is plain text with no parameters and no transaction, run by sdal on
                // the connection opened above.
                if (sdal.ExecuteNonQuery(cmdstr, CommandType.Text, null, sqlcon, null) > 0) isSucessful = true;
                ConnectionDAL.closeConnection(ref sqlcon);
            }

            sdal = null;

            return isSucessful;
        }

        /// <summary>
        /// Updates a complaint. After isUpdateValidateComplaint passes, it opens a connection and
        /// transaction, updates the CoReg row, and logs the remarks with the new status. When the
        /// status is CC it logs a second entry carrying the action text. It commits when
        /// isSucessful is true after the log writes and rolls back otherwise. Success reports
        /// ErrorCode "1", Success, status 1 and the CoReg number. Errors give ErrorCode 99 after
        /// releaseConnection, and a failed connection leaves 1.1.
        /// </summary>
        public Boolean updateComplaintDetails(tbl_CoReg objReq, GlobalClass.UserCredentials objUserCred, string DB, out BookingResponse objResponse)
        {
            Boolean isSucessful = false;
            GlobalClass.AC_DATABASE = DB.Trim();
            SqlConnection sqlcon = null;
            SqlTransaction sqltran = null;
            objResponse = new BookingResponse();
            objResponse.ErrorCode = "1";
            objResponse.ErrorMessage = "";
            objResponse.status = 0;
            string strCoReg = "";
            string strRemarks = "";
            string strStatus = "";
            string strAction = "";
            string strAWBNO = "";

            objResponse.ReturnReferenceNo = "";
            try
            {
                //pre validate with main table
                if (isUpdateValidateComplaint(objReq, ref objResponse))
                {

                    objResponse.ErrorCode = "1.1";
                    if (ConnectionDAL.openConnection(ref sqlcon))
                    {
                        sqltran = sqlcon.BeginTransaction();
                        // Element 0 is the request with the new values, and element 1 is a fresh
                        // object holding only the CoReg number; DMCreation.update receives both.
                        tbl_CoReg[] arrtable = new tbl_CoReg[2];

                        arrtable[0] = new tbl_CoReg();
                        arrtable[0] = objReq;

                        arrtable[1] = new tbl_CoReg();
                        arrtable[1].cl_COREG = objReq.cl_COREG;

                        // The log entries below use these copies of the request's number, remarks,
                        // status, action and AWB number.
                        strCoReg = objReq.cl_COREG;
                        strRemarks = objReq.cl_Remarks;
                        strStatus = objReq.cl_Status;
                        strAction = objReq.cl_Act;
                        strAWBNO = objReq.cl_AWBNO;

                        if (DMCreation.update(arrtable, sqlcon, sqltran) > 0)
                        {
                            // The first log row records the remarks under the new status, with no
                            // mail id.
                            if (InsertComplaintLog(arrtable[1].cl_COREG, objUserCred.UserID, strStatus, strRemarks, "", strAWBNO, sqlcon, sqltran)) isSucessful = true;
                            else
                            {
                                objResponse.ErrorCode = "300";
                                objResponse.ErrorMessage = "Error in Log Creation";
                            }

                            // For status CC in any letter case, a second row records the action
                            // text under the same status.
                            if (strStatus.ToUpper() == "CC")
                            {
                                if (InsertComplaintLog(arrtable[1].cl_COREG, objUserCred.UserID, strStatus, strAction, "", strAWBNO, sqlcon, sqltran)) isSucessful = true;
                                else
                                {
                                    objResponse.ErrorCode = "300";
                                    objResponse.ErrorMessage = "Error in Log Creation";
                                }
                            }
                        }
                        else
                        {
                            objResponse.ErrorCode = "200";
                            objResponse.ErrorMessage = "Error in Update Complaint Master";
                        }

                        if (isSucessful)
                        {
                            sqltran.Commit();
                            objResponse.ErrorCode = "1";
                            objResponse.ErrorMessage = "Success";
                            objResponse.status = 1;
                            objResponse.ReturnReferenceNo = strCoReg;

                        }
                        else sqltran.Rollback();

                        ConnectionDAL.closeConnection(ref sqlcon);


                    }
                }

                return isSucessful;
            }
            catch (Exception ex)
            {
                ConnectionDAL.releaseConnection(ref sqlcon, sqltran);
                objResponse.ErrorCode = "99";
                objResponse.ErrorMessage = ex.Message;
                objResponse.status = 0;
                objResponse.ReturnReferenceNo = "";
                return isSucessful;
            }
        }

        /// <summary>
        /// Rewrites a booking from the request. After isInsertValidate passes, it updates the
        /// register row in a transaction and appends a CRD log entry with remarks Booking Edited,
        /// committing only when both succeed. Success returns ErrorCode "0", status 1 and the
        /// reference number. A log failure gives 300 and an exception gives 99. An update that
        /// changes no row returns false with ErrorCode still "1" and no message.
        /// </summary>
        public Boolean updateDetails(tbl_BookingRegister objReq, GlobalClass.UserCredentials objUserCred, string DB, out BookingResponse objResponse)
        {
            Boolean isSucessful = false;
            GlobalClass.AC_DATABASE = DB.Trim();
            SqlConnection sqlcon = null;
            SqlTransaction sqltran = null;
            objResponse = new BookingResponse();
            objResponse.ErrorCode = "1";
            objResponse.ErrorMessage = "";
            objResponse.status = 0;
            objResponse.ReturnReferenceNo = "";

            try
            {
                //pre validate with main table
                if (isInsertValidate(objReq, ref objResponse))
                {

                    if (ConnectionDAL.openConnection(ref sqlcon))
                    {
                        sqltran = sqlcon.BeginTransaction();
                        // The same pairing as the complaint update: element 0 carries the new
                        // values and element 1 only the reference number.
                        tbl_BookingRegister[] arrtable = new tbl_BookingRegister[2];

                        arrtable[0] = new tbl_BookingRegister();
                        arrtable[0] = objReq;

                        arrtable[1] = new tbl_BookingRegister();
                        arrtable[1].cl_BookingRefNo = objReq.cl_BookingRefNo;

                        if (DMCreation.update(arrtable, sqlcon, sqltran) > 0)
                        {
                            if (InsertBookLog(objReq.cl_BookingRefNo, objReq.cl_Origin, objUserCred.UserID, objReq.cl_CustCode, "Booking Edited", sqlcon, sqltran))
                            {
                                isSucessful = true;
                                objResponse.ErrorCode = "0";
                                objResponse.ErrorMessage = "";
                                objResponse.status = 1;
                                objResponse.ReturnReferenceNo = objReq.cl_BookingRefNo;
                            }
                            else
                            {
                                objResponse.ErrorCode = "300";
                                objResponse.ErrorMessage = "Error in Log Creation";
                            }


                        }

                        if (isSucessful) sqltran.Commit(); else sqltran.Rollback();

                        ConnectionDAL.closeConnection(ref sqlcon);
                    }
                }
                return isSucessful;
            }
            catch (Exception ex)
            {
                ConnectionDAL.releaseConnection(ref sqlcon, sqltran);
                objResponse.ErrorCode = "99";
                objResponse.ErrorMessage = ex.Message;
                objResponse.status = 0;
                objResponse.ReturnReferenceNo = "";

                return isSucessful;
            }
        }

        /// <summary>
        /// Follows updateDetails step for step, except that the log row written after the register
        /// update is a cancellation entry with status CAN. The stored booking takes whatever values
        /// the request carries, while its history records a cancellation. Because validation
        /// refuses references already cancelled or picked up, such bookings are rejected here with
        /// ErrorCode 11.111.
        /// </summary>
        public Boolean updateasDelete(tbl_BookingRegister objReq, GlobalClass.UserCredentials objUserCred, string DB, out BookingResponse objResponse)
        {
            Boolean isSucessful = false;
            GlobalClass.AC_DATABASE = DB.Trim();
            SqlConnection sqlcon = null;
            SqlTransaction sqltran = null;
            objResponse = new BookingResponse();
            objResponse.ErrorCode = "1";
            objResponse.ErrorMessage = "";
            objResponse.status = 0;
            objResponse.ReturnReferenceNo = "";

            try
            {
                //pre validate with main table
                if (isInsertValidate(objReq, ref objResponse))
                {

                    if (ConnectionDAL.openConnection(ref sqlcon))
                    {
                        sqltran = sqlcon.BeginTransaction();
                        tbl_BookingRegister[] arrtable = new tbl_BookingRegister[2];

                        arrtable[0] = new tbl_BookingRegister();
                        arrtable[0] = objReq;

                        arrtable[1] = new tbl_BookingRegister();
                        arrtable[1].cl_BookingRefNo = objReq.cl_BookingRefNo;

                        if (DMCreation.update(arrtable, sqlcon, sqltran) > 0)
                        {
                            // Success needs both the register update and the cancellation log row;
                            // either failing leads to the rollback below.
                            if (InsertBookLogCancel(objReq.cl_BookingRefNo, objReq.cl_Origin, objUserCred.UserID, objReq.cl_CustCode, "Booking Edited", sqlcon, sqltran))
                            {
                                isSucessful = true;
                                objResponse.ErrorCode = "0";
                                objResponse.ErrorMessage = "";
                                objResponse.status = 1;
                                objResponse.ReturnReferenceNo = objReq.cl_BookingRefNo;
                            }
                            else
                            {
                                objResponse.ErrorCode = "300";
                                objResponse.ErrorMessage = "Error in Log Creation";
                            }


                        }

                        if (isSucessful) sqltran.Commit(); else sqltran.Rollback();

                        ConnectionDAL.closeConnection(ref sqlcon);
                    }
                }
                return isSucessful;
            }
            catch (Exception ex)
            {
                ConnectionDAL.releaseConnection(ref sqlcon, sqltran);
                objResponse.ErrorCode = "99";
                objResponse.ErrorMessage = ex.Message;
                objResponse.status = 0;
                objResponse.ReturnReferenceNo = "";

                return isSucessful;
            }
        }

        /// <summary>
        /// Rewrites a booking like updateDetails but writes no log entry, so success depends only
        /// on the register update changing a row. The database name is set untrimmed here, unlike
        /// the entry points that trim it.
        /// </summary>
        public Boolean update(tbl_BookingRegister objReq, string DB, out BookingResponse objResponse)
        {
            Boolean isSucessful = false;
            GlobalClass.AC_DATABASE = DB;
            SqlConnection sqlcon = null;
            SqlTransaction sqltran = null;
            objResponse = new BookingResponse();
            objResponse.ErrorCode = "1";
            objResponse.ErrorMessage = "";
            objResponse.status = 0;
            objResponse.ReturnReferenceNo = "";

            try
            {
                //pre validate with main table
                if (isInsertValidate(objReq, ref objResponse))
                {

                    if (ConnectionDAL.openConnection(ref sqlcon))
                    {
                        sqltran = sqlcon.BeginTransaction();
                        tbl_BookingRegister[] arrtable = new tbl_BookingRegister[2];

                        arrtable[0] = new tbl_BookingRegister();
                        arrtable[0] = objReq;

                        arrtable[1] = new tbl_BookingRegister();
                        arrtable[1].cl_BookingRefNo = objReq.cl_BookingRefNo;

                        if (DMCreation.update(arrtable, sqlcon, sqltran) > 0)
                        {
                            isSucessful = true;
                            objResponse.ErrorCode = "0";
                            objResponse.ErrorMessage = "";
                            objResponse.status = 1;
                            objResponse.ReturnReferenceNo = objReq.cl_BookingRefNo;



                        }

                        if (isSucessful) sqltran.Commit(); else sqltran.Rollback();

                        ConnectionDAL.closeConnection(ref sqlcon);



                    }
                }

                return isSucessful;
            }
            catch (Exception ex)
            {
                ConnectionDAL.releaseConnection(ref sqlcon, sqltran);
                objResponse.ErrorCode = "99";
                objResponse.ErrorMessage = ex.Message;
                objResponse.status = 0;
                objResponse.ReturnReferenceNo = "";
                return isSucessful;
            }
        }

        /// <summary>
        /// Deletes the booking given in element 0. It does not set AC_DATABASE, so the target
        /// database is whatever was set last.
        /// </summary>
        public Boolean delete(tbl_BookingRegister objBooking, out BookingResponse objResponse)
        {
            Boolean isSucessful = false;
            SqlConnection sqlcon = null;
            SqlTransaction sqltran = null;
            objResponse = new BookingResponse();
            objResponse.ErrorCode = "1";
            objResponse.ErrorMessage = "";
            objResponse.status = 0;
            objResponse.ReturnReferenceNo = "";

            try
            {
                // There is no validation step: the request goes straight to the delete inside a
                // transaction.
                if (ConnectionDAL.openConnection(ref sqlcon))
                {
                    sqltran = sqlcon.BeginTransaction();
                    tbl_BookingRegister[] arrtable = new tbl_BookingRegister[2];

                    arrtable[0] = new tbl_BookingRegister();
                    arrtable[0] = objBooking;
                    // Success needs at least one row removed; otherwise the transaction is rolled
                    // back and the response keeps ErrorCode "1" and status 0.
                    if (DMCreation.delete(arrtable[0], sqlcon, sqltran) > 0)
                    {
                        isSucessful = true;
                        objResponse.ErrorCode = "0";
                        objResponse.ErrorMessage = "";
                        objResponse.status = 1;
                        objResponse.ReturnReferenceNo = objBooking.cl_BookingRefNo;
                    }

                    if (isSucessful) sqltran.Commit(); else sqltran.Rollback();

                    ConnectionDAL.closeConnection(ref sqlcon);
                }
                return isSucessful;
            }
            catch (Exception ex)
            {
                ConnectionDAL.releaseConnection(ref sqlcon, sqltran);
                objResponse.ErrorCode = "99";
                objResponse.ErrorMessage = ex.Message;
                objResponse.status = 0;
                objResponse.ReturnReferenceNo = "";
                return isSucessful;
            }
        }

        /// <summary>
        /// Loads one booking by reference number into a tbl_BookingRegister. It returns null when
        /// the booking is not found, the connection fails or an error occurs. The response tells
        /// these apart as the complaint reader does: ErrorCode "0" and status 1 on a hit, "1" on a
        /// miss or failed connection, and "99" with the message on error. DB must not be null,
        /// since it is trimmed outside the try block.
        /// </summary>
        public tbl_BookingRegister select(string strBookingNo, string AccountNo, string DB, out BookingResponse objResponse)
        {

            GlobalClass.AC_DATABASE = DB.Trim();

            SqlConnection sqlcon = null;
            tbl_BookingRegister table = null;
            objResponse = new BookingResponse();
            objResponse.ErrorCode = "1";
            objResponse.ErrorMessage = "";
            objResponse.status = 0;
            objResponse.ReturnReferenceNo = "";
            try
            {
                if (ConnectionDAL.openConnection(ref sqlcon))
                {
                    // BooDate is the booking date in style 103, or empty when null, and serves
                    // only to test whether a real date is present.
                    string qry = "select IsNull(Convert(VarChar(10), BookingDate, 103),'') as BooDate,* from BookingRegister ";
                    qry = qry + " where  BookingRefNo=@BookingRefNo";
                    SqlCommand cmd = new SqlCommand(qry, sqlcon);
                    cmd.Parameters.AddWithValue("@BookingRefNo", strBookingNo ?? "");
                    SqlDataReader dr = cmd.ExecuteReader();
                    if (dr.HasRows)
                    {
                        table = new tbl_BookingRegister();
                        objResponse.ErrorCode = "0";
                        objResponse.ErrorMessage = "";
                        objResponse.status = 1;
                        objResponse.ReturnReferenceNo = strBookingNo;
                        // Only the first matching row is read, and the reference is copied from
                        // the argument.
                        dr.Read();
                        table.cl_BookingRefNo = strBookingNo;
                        // The pickup-ready date is converted only when the booking date is valid
                        // and the booking has one (insert does not require it).
                        if (GlobalClass.toString(dr["BooDate"]) != "01/01/1900" && GlobalClass.toString(dr["BooDate"]) != "")
                        {
                            // Both dates are returned as yyyy/MM/dd text, the same shape the
                            // complaint reader uses.
                            table.cl_BookingDate = Convert.ToDateTime(dr["BookingDate"]).ToString("yyyy/MM/dd");
                            if (dr["PickupReadyDate"] != DBNull.Value)
                                table.cl_PickupReadyDate = Convert.ToDateTime(dr["PickupReadyDate"]).ToString("yyyy/MM/dd");
                        }

                        // Every remaining column, including numbers and flags such as PickupDone,
                        // comes back as the text GlobalClass.toString gives. A column missing from
                        // the result would make the reader's indexer throw, ending in ErrorCode
                        // 99.
                        table.cl_BookingPrefix = GlobalClass.toString(dr["BookingPrefix"]);
                        table.cl_BookingTime = GlobalClass.toString(dr["BookingTime"]);
                        table.cl_Origin = GlobalClass.toString(dr["Origin"]);
                        table.cl_Destination = GlobalClass.toString(dr["Destination"]);
                        table.cl_ProductType = GlobalClass.toString(dr["ProductType"]);
                        table.cl_ServiceType = GlobalClass.toString(dr["ServiceType"]);
                        table.cl_VehicleType = GlobalClass.toString(dr["VehicleType"]);
                        table.cl_RefNo = GlobalClass.toString(dr["RefNo"]);
                        table.cl_NoofPieces = GlobalClass.toString(dr["NoofPieces"]);
                        table.cl_NoofShipments = GlobalClass.toString(dr["NoofShipments"]);
                        table.cl_ShipmentWeight = GlobalClass.toString(dr["ShipmentWeight"]);
                        table.cl_CashOnPickup = GlobalClass.toString(dr["CashOnPickup"]);
                        table.cl_ShipmentCash = GlobalClass.toString(dr["ShipmentCash"]);
                        table.cl_ShipmentValue = GlobalClass.toString(dr["ShipmentValue"]);
                        table.cl_ShipmentValueCurrency = GlobalClass.toString(dr["ShipmentValueCurrency"]);
                        table.cl_Confirmed = GlobalClass.toString(dr["Confirmed"]);
                        table.cl_PRemarks = GlobalClass.toString(dr["PRemarks"]);
                        table.cl_PickupReadyTime = GlobalClass.toString(dr["PickupReadyTime"]);
                        table.cl_PickupBeforeTime = GlobalClass.toString(dr["PickupBeforeTime"]);
                        table.cl_PickupInstruction = GlobalClass.toString(dr["PickupInstruction"]);
                        table.cl_CustCode = GlobalClass.toString(dr["CustCode"]);
                        table.cl_PType = GlobalClass.toString(dr["PType"]);
                        table.cl_CustName = GlobalClass.toString(dr["CustName"]);
                        table.cl_BookingContactPerson = GlobalClass.toString(dr["BookingContactPerson"]);
                        table.cl_BookingPhone1 = GlobalClass.toString(dr["BookingPhone1"]);
                        table.cl_BookingPhone2 = GlobalClass.toString(dr["BookingPhone2"]);
                        table.cl_BookingMobile = GlobalClass.toString(dr["BookingMobile"]);
                        table.cl_BookingEmail = GlobalClass.toString(dr["BookingEmail"]);
                        table.cl_BookingAddress1 = GlobalClass.toString(dr["BookingAddress1"]);
                        table.cl_BookingAddress2 = GlobalClass.toString(dr["BookingAddress2"]);
                        table.cl_BookingCity = GlobalClass.toString(dr["BookingCity"]);
                        table.cl_BookingCountry = GlobalClass.toString(dr["BookingCountry"]);
                        table.cl_SendersName = GlobalClass.toString(dr["SendersName"]);
                        table.cl_SendersContactPerson = GlobalClass.toString(dr["SendersContactPerson"]);
                        table.cl_SendersPhone1 = GlobalClass.toString(dr["SendersPhone1"]);
                        table.cl_SendersPhone2 = GlobalClass.toString(dr["SendersPhone2"]);
                        table.cl_SendersMobile = GlobalClass.toString(dr["SendersMobile"]);
                        table.cl_SendersEmail = GlobalClass.toString(dr["SendersEmail"]);
                        table.cl_SendersAddress1 = GlobalClass.toString(dr["SendersAddress1"]);
                        table.cl_SendersAddress2 = GlobalClass.toString(dr["SendersAddress2"]);
                        table.cl_SendersCity = GlobalClass.toString(dr["SendersCity"]);
                        table.cl_SendersCountry = GlobalClass.toString(dr["SendersCountry"]);
                        table.cl_SendersMakaniNo = GlobalClass.toString(dr["SendersMakaniNo"]);
                        table.cl_SendersPinCode = GlobalClass.toString(dr["SendersPinCode"]);
                        table.cl_ReceiversName = GlobalClass.toString(dr["ReceiversName"]);
                        table.cl_ReceiversContactPerson = GlobalClass.toString(dr["ReceiversContactPerson"]);
                        table.cl_ReceiversPhone1 = GlobalClass.toString(dr["ReceiversPhone1"]);
                        table.cl_ReceiversPhone2 = GlobalClass.toString(dr["ReceiversPhone2"]);
                        table.cl_ReceiversMobile = GlobalClass.toString(dr["ReceiversMobile"]);
                        table.cl_ReceiversEmail = GlobalClass.toString(dr["ReceiversEmail"]);
                        table.cl_ReceiversAddress1 = GlobalClass.toString(dr["ReceiversAddress1"]);
                        table.cl_ReceiversAddress2 = GlobalClass.toString(dr["ReceiversAddress2"]);
                        table.cl_ReceiversCity = GlobalClass.toString(dr["ReceiversCity"]);
                        table.cl_ReceiversCountry = GlobalClass.toString(dr["ReceiversCountry"]);
                        table.cl_ReceiversMakaniNo = GlobalClass.toString(dr["ReceiversMakaniNo"]);
                        table.cl_ReceiversPinCode = GlobalClass.toString(dr["ReceiversPinCode"]);
                        table.cl_PickupLandMark = GlobalClass.toString(dr["PickupLandMark"]);
                        table.cl_PickupBranch = GlobalClass.toString(dr["PickupBranch"]);
                        table.cl_ThirdPartyPickup = GlobalClass.toString(dr["ThirdPartyPickup"]);
                        table.cl_ThirdPartyCode = GlobalClass.toString(dr["ThirdPartyCode"]);
                        table.cl_InsShipment = GlobalClass.toString(dr["InsShipment"]);
                        table.cl_InsProvider = GlobalClass.toString(dr["InsProvider"]);
                        table.cl_InsAmount = GlobalClass.toString(dr["InsAmount"]);
                        table.cl_Prioirty = GlobalClass.toString(dr["Prioirty"]);
                        table.cl_PickupDone = GlobalClass.toString(dr["PickupDone"]);
                        table.cl_PickupAllocated = GlobalClass.toString(dr["PickupAllocated"]);
                        table.cl_Route = GlobalClass.toString(dr["Route"]);
                        table.cl_Courier = GlobalClass.toString(dr["Courier"]);
                        table.cl_SMSBooker = GlobalClass.toString(dr["SMSBooker"]);
                        table.cl_SMSShipper = GlobalClass.toString(dr["SMSShipper"]);
                        table.cl_SMSConsignee = GlobalClass.toString(dr["SMSConsignee"]);
                        table.cl_SMSCourier = GlobalClass.toString(dr["SMSCourier"]);
                        table.cl_EmailBooker = GlobalClass.toString(dr["EmailBooker"]);
                        table.cl_EmailShipper = GlobalClass.toString(dr["EmailShipper"]);
                        table.cl_EmailConsignee = GlobalClass.toString(dr["EmailConsignee"]);
                        table.cl_CreatedBy = GlobalClass.toString(dr["CreatedBy"]);
                        table.cl_Cancelled = GlobalClass.toString(dr["Cancelled"]);
                        table.cl_CancelledBy = GlobalClass.toString(dr["CancelledBy"]);
                        table.cl_CancelType = GlobalClass.toString(dr["CancelType"]);
                        table.cl_CancelReason = GlobalClass.toString(dr["CancelReason"]);


                    }
                    dr.Close();
                    ConnectionDAL.closeConnection(ref sqlcon);

                }
                return table;
            }
            catch (Exception ex)
            {
                objResponse.ErrorCode = "99";
                objResponse.ErrorMessage = ex.Message;
                objResponse.status = 0;
                objResponse.ReturnReferenceNo = "";
                table = null;
                return table;
            }

        }
    }
}
