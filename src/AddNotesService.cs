/*
 * Stores and reads document notes, AWB expense bookings and attachments, and reads audit entries,
 * each call opening its own connection to the database the caller names through
 * GlobalClass.AC_DATABASE. Writes go through DMCreation with a transaction variable that is never
 * assigned, so each is a single call with no commit or rollback step. They return true only when
 * more than zero rows are affected. Reads build SQL text, run it through SQLSERVER.ExecuteReader
 * and copy chosen columns into a list. The list is null when no rows come back or the connection
 * fails, so a returned list always holds at least one item.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

namespace SeldaRix
{
    public class AddNotesService
    {
        /// <summary>
        /// Returns true only when the note detail is non-empty and DMCreation.insert reports at
        /// least one row. An empty detail returns false with "Invalid Notes" without connecting. A
        /// failed connection returns false with an empty message.
        /// </summary>
        public bool insert(tbl_DocNotes objReq, string strDatabase, out string strOutString)
        {
            bool isOk = false;
            strOutString = "";
            // The database name is set before the try block, so it changes the shared static even
            // when validation then fails.
            GlobalClass.AC_DATABASE = strDatabase;
            SqlConnection sqlcon = null;
            SqlTransaction sqltran = null;
            try
            {
                if (isValidate(objReq, out strOutString))
                {
                    if (ConnectionDAL.openConnection(ref sqlcon))
                    {
                        // sqltran is still null here, so the insert runs on the bare connection
                        // and a zero count leaves nothing to roll back.
                        if (DMCreation.insert(objReq, sqlcon, sqltran) > 0)
                            isOk = true;
                        else
                            strOutString = "Error in Notes Creation";
                        ConnectionDAL.closeConnection(ref sqlcon);
                    }
                }
                return isOk;
            }
            catch (System.Exception ex)
            {
                // The catch closes the connection only if one was created. It then replaces any
                // earlier message with the exception text rather than appending to it.
                if (sqlcon != null)
                    ConnectionDAL.closeConnection(ref sqlcon);
                strOutString = ex.Message;
                return isOk;
            }
        }
        /// <summary>
        /// Same flow as insert, but an expense is accepted when its NoteCode is non-empty, whatever
        /// its detail, and a zero row count reports the same "Error in Notes Creation" text used
        /// for notes.
        /// </summary>
        public bool insertAWBExpense(tbl_AwbExpenseBooking objReq, string strDatabase, out string strOutString)
        {
            bool isOk = false;
            strOutString = "";
            GlobalClass.AC_DATABASE = strDatabase;
            SqlConnection sqlcon = null;
            SqlTransaction sqltran = null;
            try
            {
                if (isValidateExpense(objReq, out strOutString))
                {
                    if (ConnectionDAL.openConnection(ref sqlcon))
                    {
                        if (DMCreation.insert(objReq, sqlcon, sqltran) > 0)
                            isOk = true;
                        else
                            strOutString = "Error in Notes Creation";
                        ConnectionDAL.closeConnection(ref sqlcon);
                    }
                }
                return isOk;
            }
            catch (System.Exception ex)
            {
                if (sqlcon != null)
                    ConnectionDAL.closeConnection(ref sqlcon);
                strOutString = ex.Message;
                return isOk;
            }
        }
        /// <summary>
        /// Lists the attachments whose trno and trtype match the request, in Adid order. Each item
        /// carries only the description, the row id (Adid renamed to rowid in the query) and the
        /// file name.
        /// </summary>
        public List<tbl_quotattachments_MNF> selectAttachments(tbl_quotattachments_MNF objReq, string strDatabase, out string strOutString)
        {
            strOutString = "";
            SqlConnection sqlcon = null;
            GlobalClass.AC_DATABASE = strDatabase;
            List<tbl_quotattachments_MNF> objList = null;

            try
            {
                if (ConnectionDAL.openConnection(ref sqlcon))
                {

                    string sSql = "Select  trno ,trtype ,Adid as rowid ,filename ,doctype ,DocDescr";
                    sSql += " from quotattachments_MNF where  ";
                    // Request values are put into the SQL text through GlobalClass.C rather than
                    // as parameters.
                    sSql += "   trno =" + GlobalClass.C(objReq.cl_TRNO,0);
                    sSql += " and trtype =" + GlobalClass.C(objReq.cl_TRTYPE,0);
                    sSql += " Order By Adid   ";
                    SQLSERVER objSQLAPI = new SQLSERVER();
                    SqlDataReader objSQLReader = objSQLAPI.ExecuteReader(sSql, sqlcon);
                    // When no row matches, objList stays null and the message becomes "Notes. not
                    // Found". Callers must test for null, not for an empty list.
                    if (objSQLReader.HasRows)
                    {
                        objList = new List<tbl_quotattachments_MNF>();
                        while (objSQLReader.Read())
                        {
                            tbl_quotattachments_MNF objDetails = new tbl_quotattachments_MNF();
                            objDetails.cl_DOCDESCR = GlobalClass.toString(objSQLReader["DocDescr"]);
                            objDetails.cl_ROWID = GlobalClass.toString(objSQLReader["rowid"]);
                            objDetails.cl_FILENAME = GlobalClass.toString(objSQLReader["filename"]);
                            objList.Add(objDetails);
                        }
                    }
                    else
                        strOutString = "Notes. not Found";
                    // The reader is closed before the connection is closed.
                    objSQLReader.Close();
                    ConnectionDAL.closeConnection(ref sqlcon);
                }
                else
                    strOutString = "Error in DB Connection";
                return objList;
            }
            catch (System.Exception ex)
            {
                // On failure the list read so far is returned, which is null when the error came
                // before the first row and partly filled when it came later.
                strOutString = ex.Message;
                return objList;
            }
        }

        /// <summary>
        /// Only a file name that differs from the empty string is inserted. An empty name still
        /// opens and closes a connection and returns false with an empty message, because no
        /// failure text is set on that path.
        /// </summary>
        public bool insertAttachment(tbl_quotattachments_MNF objReq, string strDatabase, out string strOutString)
        {
            bool isOk = false;
            strOutString = "";
            string messageInfo = "";

            GlobalClass.AC_DATABASE = strDatabase;
            SqlConnection sqlcon = null;
            SqlTransaction sqltran = null;
            try
            {
                if (ConnectionDAL.openConnection(ref sqlcon))
                {
                    if (objReq.cl_FILENAME != "")
                    {
                        if (DMCreation.insert(objReq, sqlcon, sqltran) > 0)
                            isOk = true;
                        else
                            strOutString = "Error in Notes Creation";
                    }
                    ConnectionDAL.closeConnection(ref sqlcon);
                }
                return isOk;
            }
            catch (System.Exception ex)
            {
                if (sqlcon != null)
                    ConnectionDAL.closeConnection(ref sqlcon);
                strOutString = ex.Message;
                return isOk;
            }
        }
        /// <summary>
        /// Returns true only when the detail is non-empty and DMCreation.update reports at least
        /// one row. A zero count gives "Error in Notes Updation".
        /// </summary>
        public bool update(tbl_DocNotes objReq, string strDatabase, out string strOutString)
        {
            bool isOk = false;
            strOutString = "";
            GlobalClass.AC_DATABASE = strDatabase;
            SqlConnection sqlcon = null;
            SqlTransaction sqltran = null;
            try
            {
                if (isValidate(objReq, out strOutString))
                {
                    if (ConnectionDAL.openConnection(ref sqlcon))
                    {
                        // Element 0 holds the new values and element 1 holds the key fields (type,
                        // code and ID) that pick the row to update; select hands the ID out as NoteID.
                        tbl_DocNotes[] objDetails = new tbl_DocNotes[2];
                        objDetails[0] = new tbl_DocNotes();
                        objDetails[1] = new tbl_DocNotes();
                        // Element 0 is the caller's own object, so the instance created for it
                        // just above is replaced and the new values are exactly the request's
                        // fields.
                        objDetails[0] = objReq;
                        objDetails[1].cl_NoteType = objReq.cl_NoteType;
                        objDetails[1].cl_NoteCode = objReq.cl_NoteCode;
                        objDetails[1].cl_ID = objReq.cl_NoteID;
                        if (DMCreation.update(objDetails, sqlcon, sqltran) > 0)
                            isOk = true;
                        else
                            strOutString = "Error in Notes Updation";
                        ConnectionDAL.closeConnection(ref sqlcon);
                    }
                }
                return isOk;
            }
            catch (System.Exception ex)
            {
                if (sqlcon != null)
                    ConnectionDAL.closeConnection(ref sqlcon);
                strOutString = ex.Message;
                return isOk;
            }
        }
        /// <summary>
        /// Deletes one attachment by its Adid. An Id that GlobalClass.todecimal turns into 0 skips
        /// the database and returns false with an empty message; for example "15" proceeds and "0"
        /// does not. A zero row count is reported as "Acess Denied".
        /// </summary>
        public bool deleteAttachment(string Id, string strDatabase, string UserId, out string strOutString)
        {
            bool isOk = false;
            strOutString = "";
            GlobalClass.AC_DATABASE = strDatabase;
            SqlConnection sqlcon = null;
            SqlTransaction sqltran = null;
            try
            {
                if (GlobalClass.todecimal(Id) != 0)
                {
                    if (ConnectionDAL.openConnection(ref sqlcon))
                    {
                        if (DMCreation.delete(new tbl_quotattachments_MNF() { cl_AdID = Id }, sqlcon, sqltran) > 0)
                            isOk = true;
                        else
                            strOutString = "Acess Denied";
                        ConnectionDAL.closeConnection(ref sqlcon);
                    }
                }
                return isOk;
            }
            catch (System.Exception ex)
            {
                if (sqlcon != null)
                    ConnectionDAL.closeConnection(ref sqlcon);
                strOutString = ex.Message;
                return isOk;
            }
        }


        /// <summary>
        /// The request must pass the same non-empty detail check as insert, even though the delete
        /// sends only the note ID (read from cl_NoteID) and the caller's UserId as cl_CreatedBy. A
        /// zero row count is reported as "Acess Denied".
        /// </summary>
        public bool delete(tbl_DocNotes objReq, string strDatabase, string UserId, out string strOutString)
        {
            bool isOk = false;
            strOutString = "";
            GlobalClass.AC_DATABASE = strDatabase;
            SqlConnection sqlcon = null;
            SqlTransaction sqltran = null;
            try
            {
                if (isValidate(objReq, out strOutString))
                {
                    if (ConnectionDAL.openConnection(ref sqlcon))
                    {
                        // A fresh object is built, so only the ID and the creator value reach
                        // DMCreation.delete and no other request field does.
                        if (DMCreation.delete(new tbl_DocNotes() { cl_ID = objReq.cl_NoteID, cl_CreatedBy = UserId }, sqlcon, sqltran) > 0)
                            isOk = true;
                        else
                            strOutString = "Acess Denied";
                        ConnectionDAL.closeConnection(ref sqlcon);
                    }
                }
                return isOk;
            }
            catch (System.Exception ex)
            {
                if (sqlcon != null)
                    ConnectionDAL.closeConnection(ref sqlcon);
                strOutString = ex.Message;
                return isOk;
            }
        }
        /// <summary>
        /// Lists UserWork audit rows whose Trcd equals DocId and TrNo equals DocNo, latest crupdate
        /// first. Each row gives the user, date, time and tag.
        /// </summary>
        public List<tbl_UserWork> selectAudit(string DocId,string DocNo,string DocCode, string strDatabase, out string strOutString)
        {
            strOutString = "";
            SqlConnection sqlcon = null;
            GlobalClass.AC_DATABASE = strDatabase;
            List<tbl_UserWork> objList = null;

            try
            {
                if (ConnectionDAL.openConnection(ref sqlcon))
                {

                    string sSql = "Select UserID, Date,Time,Tag";
                    sSql += " from UserWork where 1=1 ";
                    sSql += " and Trcd =" + GlobalClass.C(DocId,0);
                    sSql += " and TrNo =" + GlobalClass.C(DocNo,0);
                    sSql += " Order By crupdate Desc ";
                    SQLSERVER objSQLAPI = new SQLSERVER();
                    SqlDataReader objSQLReader = objSQLAPI.ExecuteReader(sSql, sqlcon);
                    if (objSQLReader.HasRows)
                    {
                        objList = new List<tbl_UserWork>();
                        while (objSQLReader.Read())
                        {
                            tbl_UserWork objDetails = new tbl_UserWork();
                            objDetails.cl_userid = GlobalClass.toString(objSQLReader["UserID"]);
                            // The date is turned into day/month/year text with two digits for day
                            // and month. A database null here makes Convert.ToDateTime throw, and
                            // the catch then returns the rows copied before it.
                            objDetails.cl_date = System.Convert.ToDateTime(objSQLReader["Date"]).ToString("dd/MM/yyyy");
                            objDetails.cl_time = GlobalClass.toString(objSQLReader["Time"]);
                            objDetails.cl_tag = GlobalClass.toString(objSQLReader["Tag"]);
                            objList.Add(objDetails);
                        }
                    }
                    else
                        strOutString = "Notes. not Found";
                    objSQLReader.Close();
                    ConnectionDAL.closeConnection(ref sqlcon);
                }
                else
                    strOutString = "Error in DB Connection";
                return objList;
            }
            catch (System.Exception ex)
            {
                strOutString = ex.Message;
                return objList;
            }
        }

        /// <summary>
        /// Lists expense bookings whose NoteCode matches the request, newest NoteDate first and,
        /// within one date, highest id first. Only NoteCode from the request is used as a filter.
        /// </summary>
        public List<tbl_AwbExpenseBooking> selectExpense(tbl_DocNotes objReq, string strDatabase, out string strOutString)
        {
            strOutString = "";
            SqlConnection sqlcon = null;
            GlobalClass.AC_DATABASE = strDatabase;
            List<tbl_AwbExpenseBooking> objList = null;

            try
            {
                if (ConnectionDAL.openConnection(ref sqlcon))
                {

                    string sSql = "Select  *";
                    sSql += " from AwbExpenseBooking where  1=1";
                    sSql += " and NoteCode =" + GlobalClass.C(objReq.cl_NoteCode,0);
                    sSql += " Order By NoteDate Desc  ,id desc";
                    SQLSERVER objSQLAPI = new SQLSERVER();
                    SqlDataReader objSQLReader = objSQLAPI.ExecuteReader(sSql, sqlcon);
                    if (objSQLReader.HasRows)
                    {
                        objList = new List<tbl_AwbExpenseBooking>();
                        while (objSQLReader.Read())
                        {
                            tbl_AwbExpenseBooking objDetails = new tbl_AwbExpenseBooking();
                            // The database ID goes into cl_NoteID, the same field that select
                            // fills for document notes.
                            objDetails.cl_NoteID = GlobalClass.toString(objSQLReader["ID"]);
                            objDetails.cl_NoteDate = System.Convert.ToDateTime(objSQLReader["NoteDate"]).ToString("dd/MM/yyyy");
                            objDetails.cl_NoteDetail = GlobalClass.toString(objSQLReader["NoteDetail"]);
                            objDetails.cl_CreatedBy = GlobalClass.toString(objSQLReader["CreatedBy"]);
                            objDetails.cl_NotesSubject = GlobalClass.toString(objSQLReader["NotesSubject"]);
                            objDetails.cl_NoteType = GlobalClass.toString(objSQLReader["NoteType"]);
                            objDetails.cl_NoteGrp = GlobalClass.toString(objSQLReader["NoteGrp"]);
                            objDetails.cl_NoteCode = GlobalClass.toString(objSQLReader["NoteCode"]);
                            // BilledAmt is not taken from the row; every item gets the empty
                            // string.
                            objDetails.BilledAmt = "";
                            objList.Add(objDetails);
                        }
                    }
                    else
                        strOutString = "Notes. not Found";
                    objSQLReader.Close();
                    ConnectionDAL.closeConnection(ref sqlcon);
                }
                else
                    strOutString = "Error in DB Connection";
                return objList;
            }
            catch (System.Exception ex)
            {
                strOutString = ex.Message;
                return objList;
            }
        }
        /// <summary>
        /// Lists notes that match company, type and code, newest date first and then highest id
        /// first. The row ID goes into cl_NoteID, which update sends back as cl_ID and delete uses
        /// to choose the row, so a listed item can be passed back to those methods.
        /// </summary>
        public List<tbl_DocNotes> select(tbl_DocNotes objReq, string strDatabase, out string strOutString)
        {
            strOutString = "";
            SqlConnection sqlcon = null;
            GlobalClass.AC_DATABASE = strDatabase;
            List<tbl_DocNotes> objList = null;

            try
            {
                if (ConnectionDAL.openConnection(ref sqlcon))
                {

                    string sSql = "Select ID, NoteDate, NoteDetail,CreatedBy,NoteGrp";
                    sSql += " from DocNotes where NoteComp =" + GlobalClass.C(objReq.cl_NoteComp,0);
                    sSql += " and NoteType =" + GlobalClass.C(objReq.cl_NoteType,0);
                    sSql += " and NoteCode =" + GlobalClass.C(objReq.cl_NoteCode,0);
                    sSql += " Order By NoteDate Desc  ,id desc";
                    SQLSERVER objSQLAPI = new SQLSERVER();
                    SqlDataReader objSQLReader = objSQLAPI.ExecuteReader(sSql, sqlcon);
                    if (objSQLReader.HasRows)
                    {
                        objList = new List<tbl_DocNotes>();
                        while (objSQLReader.Read())
                        {
                            tbl_DocNotes objDetails = new tbl_DocNotes();
                            objDetails.cl_NoteID = GlobalClass.toString(objSQLReader["ID"]);
                            objDetails.cl_NoteDate = System.Convert.ToDateTime(objSQLReader["NoteDate"]).ToString("dd/MM/yyyy");
                            objDetails.cl_NoteDetail = GlobalClass.toString(objSQLReader["NoteDetail"]);
                            objDetails.cl_CreatedBy = GlobalClass.toString(objSQLReader["CreatedBy"]);
                            objDetails.cl_NoteGrp = GlobalClass.toString(objSQLReader["NoteGrp"]);
                            objList.Add(objDetails);
                        }
                    }
                    else
                        strOutString = "Notes. not Found";
                    objSQLReader.Close();
                    ConnectionDAL.closeConnection(ref sqlcon);
                }
                else
                    strOutString = "Error in DB Connection";
                return objList;
            }
            catch (System.Exception ex)
            {
                strOutString = ex.Message;
                return objList;
            }
        }
        /// <summary>
        /// An expense passes when NoteCode is non-empty after GlobalClass.toString. No other field
        /// is checked, and a failure gives "Invalid Notes".
        /// </summary>
        private bool isValidateExpense(tbl_AwbExpenseBooking objReq, out string strOutString)
        {
            strOutString = "";
            bool isOk = false;

           
            if (GlobalClass.toString(objReq.cl_NoteCode) == "")
            {
                strOutString = "Invalid Notes";
                return isOk;
            }
            else
            {
                isOk = true;
                return isOk;
            }
        }
        /// <summary>
        /// Only NoteDetail is checked, so insert, update and delete all need a non-empty detail.
        /// Type, code and ID are not checked, and an empty detail gives "Invalid Notes".
        /// </summary>
        private bool isValidate(tbl_DocNotes objReq, out string strOutString)
        {
            strOutString = "";
            bool isOk = false;
            if (GlobalClass.toString(objReq.cl_NoteDetail) == "")
            {
                strOutString = "Invalid Notes";
                return isOk;
            }
            else
            {
                isOk = true;
                return isOk;
            }
        }
    }
}
