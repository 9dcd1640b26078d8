/*
 * Posts, edits, deletes and reads accounting journal transactions, each made of one header row and
 * a list of ledger lines, and also prices tariff lines for two billing tables. Each write method
 * first validates the header and lines, then opens a connection and starts a transaction. It
 * writes or updates the header through DMCreation, then replaces the ledger lines by deleting the
 * old ones and inserting the new ones. It commits and writes an audit entry only when every step
 * reports success. Read methods open a connection without a transaction and assemble header, lines
 * and due-adjustment rows into result objects. Each public method reports problems through an out
 * message string and catches its own exceptions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls.WebParts;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Diagnostics.Eventing.Reader;
using static System.Collections.Specialized.BitVector32;
using static System.Net.WebRequestMethods;
using System.Security.Claims;
using Microsoft.VisualBasic;
using System.Net.Mail;
using CrystalDecisions.CrystalReports.Engine;
using System.Web.Configuration;
using CrystalDecisions.Shared;

namespace SeldaRix
{
    /// <summary>
    /// Holds no fields: each method works only on its arguments, the connection it opens and the
    /// static GlobalClass settings it assigns.
    /// </summary>
    public class FATranJournal
    {
        /// <summary>
        /// Creates a new transaction. It validates, picks the transaction number, inserts the
        /// header, and then saveDetails writes the lines and due entries inside the same database
        /// transaction. strTrNo receives the final number only when both steps succeed. On false,
        /// strOutMessage carries the reason, with a trailing step marker when the header insert
        /// succeeded. strCompany, strTrnType, strAcYear, strRefNo and strRefDt are only passed
        /// through to saveDetails.
        /// </summary>
        public bool insert(tbl_Mainled objMainled, List<tbl_Mledger> objMledger, List<DueArray> objDue, List<string> DeletedArray, string strCompany, string strDatabase, string strTrnType, string strAcYear,
                             out string strTrNo, string strRefNo, string strRefDt,
                             string UserID, out string strOutMessage)
        {
            
            strOutMessage = "";
            strTrNo = "";

            bool blnResult = false;

            SqlConnection sqlcon = null;
            SqlTransaction sqltran = null;
            // Step marker put into the message so a failure can be located: 2 after validation, 3
            // once the connection opens, 4 before the header insert, 5 after it, 6 when the
            // details are saved. For example, a message ending ',5' means the header insert
            // succeeded but saveDetails failed, and the whole transaction was rolled back.
            string str1 = "1";
            try
            {

                // Validation runs before any connection is opened, so a rejected request touches
                // no database; its reason is returned unchanged in strOutMessage.
                if ((ValidateData(objMainled, objMledger, out strOutMessage) == false))
                    return blnResult;

               
                str1 = "2";

                string strNewTransNo = "";

               
                // AC_DATABASE is assigned just before openConnection in every method of this class
                // that opens a connection.
                GlobalClass.AC_DATABASE = strDatabase;
                // If the connection cannot be opened, nothing is written and the method returns
                // false with the message validation left, which is empty after a successful
                // validation.
                if (ConnectionDAL.openConnection(ref sqlcon))

                {
                    str1 = "3";
                    //Transaction Begins
                    sqltran = sqlcon.BeginTransaction();

                    // Number choice: INVC keeps the caller's number, upper-cased. SAIN and SCEI
                    // share one filter naming both codes. Any other code gets a filter on its own
                    // code, with single quotes doubled for the SQL literal, so O'K becomes O''K.
                    // CheckNewNo's message replaces strOutMessage.
                    if (GlobalClass.toString(objMainled.cl_trcd).ToUpper() == "INVC")
                    {
                        strNewTransNo = GlobalClass.toString(objMainled.cl_trno).ToUpper();
                    }
                    else if (GlobalClass.toString(objMainled.cl_trcd).ToUpper() == "SAIN" || GlobalClass.toString(objMainled.cl_trcd).ToUpper() == "SCEI")
                    {
                        strNewTransNo = GlobalClass.CheckNewNo(strDatabase, "Mainled", objMainled.cl_trno, "trno", "trcd in ('SAIN','SCEI')  ", out strOutMessage);
                    }
                    else
                    {
                        strNewTransNo = GlobalClass.CheckNewNo(strDatabase, "Mainled", objMainled.cl_trno, "trno", "trcd ='" + GlobalClass.toString(objMainled.cl_trcd).Replace("'", "''") + "' ", out strOutMessage);
                    }

                    // The header is stamped with the chosen number before its insert, and
                    // saveDetails stamps the same number on every detail line, so header and lines
                    // share one trno.
                    objMainled.cl_trno = strNewTransNo;
                    str1 = "4";
                    if (DMCreation.insert(objMainled, sqlcon, sqltran) > 0)
                    {

                        str1 = "5";

                        if (saveDetails(strNewTransNo, objMledger, objDue, DeletedArray, strCompany, strTrnType, strAcYear, strTrNo, strRefNo, strRefDt, out strOutMessage, sqlcon, sqltran))
                        {
                            str1 = "6";

                            blnResult = true;
                            strTrNo = strNewTransNo;
                        }

                        // Appended whether or not the details were saved, so a fully successful
                        // insert still returns a message ending in ',6'.
                        strOutMessage = strOutMessage + "," + str1;



                    }
                    else
                        strOutMessage = "Error in Transaction Header Creation";


                    // Commit happens only when both the header and the details succeeded. Any
                    // false result rolls back the header insert as well, so no header is left
                    // without its lines. The audit call comes after the commit, so it is made only
                    // for committed work.
                    if (blnResult == true)
                    {
                        sqltran.Commit();
                        GlobalClass.AuditUpdate("01", "ACC", "", objMainled.cl_trcd, objMainled.cl_trno, "", "A", UserID);

                    }
                    else
                        sqltran.Rollback();


                }
                
                // Reached also when the connection could not be opened. The normal path closes the
                // connection, while the catch below releases it together with any open
                // transaction.
                str1 = "7";

                ConnectionDAL.closeConnection(ref sqlcon);
                return blnResult;

            }
            catch (Exception ex)
            {
                // The catch prefixes the last step marker. For example, '3,,' followed by the
                // exception text means the failure happened after the connection opened but before
                // the header insert.
                strOutMessage = str1 + "," + strOutMessage + "," + ex.Message;
                ConnectionDAL.releaseConnection(ref sqlcon, sqltran);
                return blnResult;
            }
        }

        /// <summary>
        /// Edits an existing transaction under its existing number. It validates, updates the
        /// header, and then saveDetails deletes the old lines and writes the new lines and due
        /// entries, all in one transaction. Unlike insert, no new number is looked up, no step
        /// marker is added, and the audit call passes 'E' where insert passes 'A'.
        /// </summary>
        public bool update(tbl_Mainled objMainled, List<tbl_Mledger> objMledger, List<DueArray> objDue, List<string> DeletedArray, string strCompany, string strDatabase, string strTrnType, string strAcYear,
                            out string strTrNo, string strRefNo, string strRefDt,
                            string UserID, out string strOutMessage)
        {
          
            strOutMessage = "";
            strTrNo = "";

            bool blnResult = false;

            SqlConnection sqlcon = null;
            SqlTransaction sqltran = null;
            try
            {

                if ((ValidateData(objMainled, objMledger, out strOutMessage) == false))
                    return blnResult;

               
                string strNewTransNo = "";

                
                GlobalClass.AC_DATABASE = strDatabase;
                if (ConnectionDAL.openConnection(ref sqlcon))

                {
                    //Transaction Begins
                    sqltran = sqlcon.BeginTransaction();

                    // DMCreation.update receives a two-element array. Element 0 is the caller's
                    // header object itself; element 1 is a fresh header holding only cl_trno and
                    // cl_trcd copied from it.
                    tbl_Mainled[] obj = new tbl_Mainled[2];
                    obj[0] = new tbl_Mainled();
                    obj[0] = objMainled;

                    obj[1] = new tbl_Mainled();
                    obj[1].cl_trno = objMainled.cl_trno;
                    obj[1].cl_trcd = objMainled.cl_trcd;

                    objMainled.cl_trno = objMainled.cl_trno;

                    // A zero result skips the detail save, sets the header-update error message
                    // and leads to a rollback below.
                    if (DMCreation.update(obj, sqlcon, sqltran) > 0)
                    {

                        
                        strNewTransNo = objMainled.cl_trno;

                        // The detail save shares sqlcon and sqltran, so a failure there rolls back
                        // the header update too.
                        if (saveDetails(strNewTransNo, objMledger, objDue, DeletedArray, strCompany, strTrnType, strAcYear, strTrNo, strRefNo, strRefDt, out strOutMessage, sqlcon, sqltran))
                        {

                            blnResult = true;
                            strTrNo = strNewTransNo;
                        }

                    }
                    else
                        strOutMessage = "Error in Transaction Header Updation";


                    if (blnResult == true)
                    {
                        sqltran.Commit();
                        GlobalClass.AuditUpdate("01", "ACC", "", objMainled.cl_trcd, objMainled.cl_trno, "", "E", UserID);

                    }
                    else
                        sqltran.Rollback();

                }

                ConnectionDAL.closeConnection(ref sqlcon);
                return blnResult;


            }
            catch (Exception ex)
            {
                // Unlike insert, the message carries no step marker, only the text built so far
                // and the exception message.
                strOutMessage = strOutMessage + "," + ex.Message;
                ConnectionDAL.releaseConnection(ref sqlcon, sqltran);
                return blnResult;
            }
        }




        /// <summary>
        /// Same flow as insert, but the lines are written by saveDetailsVoucher, which handles no
        /// due entries, no deleted-line list and no amount rounding. The chosen number is
        /// upper-cased for every transaction code, not only INVC.
        /// </summary>
        public bool insertVoucher(tbl_Mainled objMainled, List<tbl_Mledger> objMledger, string strDatabase, string strTrnType, string strAcYear,
                            string UserID, out string strTrNo, out string strOutMessage)
        {
            strOutMessage = "";
            strTrNo = "";
            bool blnResult = false;

            SqlConnection sqlcon = null;
            SqlTransaction sqltran = null;
            string str1 = "1";

            try
            {

                if ((ValidateData(objMainled, objMledger, out strOutMessage) == false))
                    return blnResult;
                str1 = "2";
                string strNewTransNo = "";


                GlobalClass.AC_DATABASE = strDatabase;

                if (ConnectionDAL.openConnection(ref sqlcon))

                {
                    str1 = "3";
                    //Transaction Begins
                    sqltran = sqlcon.BeginTransaction();

                    if (GlobalClass.toString(objMainled.cl_trcd).ToUpper() == "INVC")
                    {
                        strNewTransNo = GlobalClass.toString(objMainled.cl_trno).ToUpper();
                    }
                    else if (GlobalClass.toString(objMainled.cl_trcd).ToUpper() == "SAIN" || GlobalClass.toString(objMainled.cl_trcd).ToUpper() == "SCEI")
                    {
                        strNewTransNo = GlobalClass.CheckNewNo(strDatabase, "Mainled", objMainled.cl_trno, "trno", "trcd in ('SAIN','SCEI')  ", out strOutMessage);
                    }
                    else
                    {
                        strNewTransNo = GlobalClass.CheckNewNo(strDatabase, "Mainled", objMainled.cl_trno, "trno", "trcd ='" + GlobalClass.toString(objMainled.cl_trcd).Replace("'", "''") + "' ", out strOutMessage);
                    }
                    // Upper-casing here means a lower-case number returned by CheckNewNo is stored
                    // upper-cased on both the header and its lines; for example, 'jv12' becomes
                    // 'JV12'.
                    strNewTransNo = strNewTransNo.ToUpper();

                    objMainled.cl_trno = strNewTransNo;
                    str1 = "4";
                    if (DMCreation.insert(objMainled, sqlcon, sqltran) > 0)
                    {
                        str1 = "5";
                        // The header insert and the line inserts share sqltran, so a failed line
                        // insert also discards the header.
                        if (saveDetailsVoucher(strNewTransNo, objMledger, strTrnType, strTrNo, out strOutMessage, sqlcon, sqltran))
                        {
                            str1 = "6";
                            blnResult = true;
                            strTrNo = strNewTransNo;
                        }

                        strOutMessage = strOutMessage + "," + str1;


                    }
                    else
                        strOutMessage = "Error in Transaction Header Creation";


                    if (blnResult == true)
                    {
                        sqltran.Commit();
                        GlobalClass.AuditUpdate("01", "ACC", "", objMainled.cl_trcd, objMainled.cl_trno, "", "A", UserID);

                    }
                    else
                        sqltran.Rollback();


                }
                str1 = "7";

                ConnectionDAL.closeConnection(ref sqlcon);
                return blnResult;


            }
            catch (Exception ex)
            {
                strOutMessage = str1 + "," + strOutMessage + "," + ex.Message;
                ConnectionDAL.releaseConnection(ref sqlcon, sqltran);
                return blnResult;
            }
        }

        /// <summary>
        /// Voucher counterpart of update. It updates the header, then saveDetailsVoucher replaces
        /// the lines, and it commits and audits with 'E' only when both succeed.
        /// </summary>
        public bool updateVoucher(tbl_Mainled objMainled, List<tbl_Mledger> objMledger, string strDatabase, string strTrnType, string strAcYear,
                           string UserID, out string strTrNo, out string strOutMessage)
        {

            strOutMessage = "";
            strTrNo = "";

            bool blnResult = false;

            SqlConnection sqlcon = null;
            SqlTransaction sqltran = null;
            try
            {

                if ((ValidateData(objMainled, objMledger, out strOutMessage) == false))
                    return blnResult;

                
                string strNewTransNo = "";

                
                GlobalClass.AC_DATABASE = strDatabase;
                if (ConnectionDAL.openConnection(ref sqlcon))

                {
                    //Transaction Begins
                    sqltran = sqlcon.BeginTransaction();


                    // Same two-element header array as update: element 0 is the full caller
                    // header, element 1 a copy holding only trno and trcd.
                    tbl_Mainled[] obj = new tbl_Mainled[2];
                    obj[0] = new tbl_Mainled();
                    obj[0] = objMainled;

                    obj[1] = new tbl_Mainled();
                    obj[1].cl_trno = objMainled.cl_trno;
                    obj[1].cl_trcd = objMainled.cl_trcd;

                    objMainled.cl_trno = objMainled.cl_trno;

                    if (DMCreation.update(obj, sqlcon, sqltran) > 0)
                    {
                        strNewTransNo = objMainled.cl_trno;
                        if (saveDetailsVoucher(strNewTransNo, objMledger, strTrnType, strTrNo, out strOutMessage, sqlcon, sqltran))
                        {

                            blnResult = true;
                            strTrNo = strNewTransNo;
                        }

                    }
                    else
                        strOutMessage = "Error in Transaction Header Updation";


                    if (blnResult == true)
                    {
                        sqltran.Commit();
                        GlobalClass.AuditUpdate("01", "ACC", "", objMainled.cl_trcd, objMainled.cl_trno, "", "E", UserID);

                    }
                    else
                        sqltran.Rollback();

                }

                ConnectionDAL.closeConnection(ref sqlcon);
                return blnResult;


            }
            catch (Exception ex)
            {
                strOutMessage = strOutMessage + "," + ex.Message;
                ConnectionDAL.releaseConnection(ref sqlcon, sqltran);
                return blnResult;
            }
        }

        /// <summary>
        /// Removes a transaction: the header first, then all its ledger lines, in one transaction.
        /// Both deletes must report at least one affected row. A header that has no ledger lines
        /// therefore makes deleteDetails return false, and the header deletion is rolled back.
        /// </summary>
        public bool delete(tbl_Mainled objMainled, string strDatabase, string strTrnType,
                              string UserID, out string strOutMessage)
        {

          
            strOutMessage = "";
            bool blnResult = false;

            SqlConnection sqlcon = null;
            SqlTransaction sqltran = null;
            try
            {

                // A false result stops the deletion before any connection is opened.
                if ((ValidateUserRights(objMainled, out strOutMessage) == false))
                    return blnResult;

                
                GlobalClass.AC_DATABASE = strDatabase;
                if (ConnectionDAL.openConnection(ref sqlcon))

                {
                    //Transaction Begins
                    sqltran = sqlcon.BeginTransaction();


                    // The object passed to DMCreation.delete carries only trno and trcd taken from
                    // the caller's header.
                    tbl_Mainled obj = new tbl_Mainled();

                    obj.cl_trno = objMainled.cl_trno;
                    obj.cl_trcd = objMainled.cl_trcd;
                    objMainled.cl_trno = objMainled.cl_trno;

                    if (DMCreation.delete(obj, sqlcon, sqltran) > 0)
                    {

                        if (deleteDetails(objMainled.cl_trno, objMainled.cl_trcd, out strOutMessage, sqlcon, sqltran))
                        {

                            blnResult = true;
                        }

                    }
                    else
                        strOutMessage = "Error in Transaction Header Deletion";


                    if (blnResult == true)
                    {
                        sqltran.Commit();
                        GlobalClass.AuditUpdate("01", "ACC", "", objMainled.cl_trcd, objMainled.cl_trno, "", "D", UserID);

                    }
                    else
                        sqltran.Rollback();

                }

                ConnectionDAL.closeConnection(ref sqlcon);
                return blnResult;


            }
            catch (Exception ex)
            {
                strOutMessage = strOutMessage + "," + ex.Message;
                ConnectionDAL.releaseConnection(ref sqlcon, sqltran);
                return blnResult;
            }
        }

        /// <summary>
        /// Prices the tariff lines of the other-service table through getCLAData and wraps them in
        /// FATranDetailATA. Returns null when the connection cannot be opened or an exception
        /// occurs. Otherwise the returned object is non-null, and FATranFooter is assigned only
        /// when at least one tariff row passed the filter.
        /// </summary>
        public FATranDetailATA getTranCLADetails(string strDatabase, string strTrnType, string strDivision, string strTrNo, string Carrier, out string strOutMessage)
        {
            strOutMessage = "";

            FATranDetailATA objData = null;
            SqlConnection sqlcon = null;
            try
            {
                GlobalClass.AC_DATABASE = strDatabase;
                if (ConnectionDAL.openConnection(ref sqlcon))
                {

                    strOutMessage = strOutMessage + " :ReadMain";

                    strOutMessage = strOutMessage + " :ReadDtls";

                    objData = new FATranDetailATA();

                    List<tbl_Mledger> lstMledger = null;
                    // getCLAData assigns its out message afresh, so after this call strOutMessage
                    // holds only its text; ' :Read' is then appended to that.
                    bool blnresult1 = getCLAData(strTrnType, strTrNo, strDivision, Carrier, sqlcon, out lstMledger, out strOutMessage);
                    if (blnresult1 == true)
                    {
                        objData.FATranFooter = lstMledger;
                    }
                    strOutMessage = strOutMessage + " :Read";

                }
                ConnectionDAL.closeConnection(ref sqlcon);
                return objData;


            }
            catch (Exception ex)
            {
                objData = null;
                strOutMessage = ex.Message;
                return objData;
            }

        }
        /// <summary>
        /// Same as getTranCLADetails, but prices from the TariffMastATA table through getATAData.
        /// </summary>
        public FATranDetailATA getTranATADetails(string strDatabase, string strTrnType, string strDivision, string strTrNo, string Carrier, out string strOutMessage)
        {
            strOutMessage = "";

            FATranDetailATA objData = null;
            SqlConnection sqlcon = null;
            try
            {
                GlobalClass.AC_DATABASE = strDatabase;
                if (ConnectionDAL.openConnection(ref sqlcon))
                {

                    strOutMessage = strOutMessage + " :ReadMain";

                    strOutMessage = strOutMessage + " :ReadDtls";

                    objData = new FATranDetailATA();

                    List<tbl_Mledger> lstMledger = null;
                    bool blnresult1 = getATAData(strTrnType, strTrNo, strDivision, Carrier, sqlcon, out lstMledger, out strOutMessage);
                    if (blnresult1 == true)
                    {
                        objData.FATranFooter = lstMledger;
                    }
                    strOutMessage = strOutMessage + " :Read";

                }
                ConnectionDAL.closeConnection(ref sqlcon);
                return objData;


            }
            catch (Exception ex)
            {
                objData = null;
                strOutMessage = ex.Message;
                return objData;
            }

        }
        /// <summary>
        /// Loads a full transaction: the header through getHeaderData, then the ledger lines and
        /// due rows through getFooterData on the same connection. Returns null for a blank type or
        /// number, for a missing header, or on exception. A header that exists but has no lines in
        /// the read range yields a non-null FATranData with nothing assigned.
        /// </summary>
        public FATranData getdetails(string strDatabase, string strTrnType, string strDivision, string strTrNo, out string strOutMessage)
        {
            strOutMessage = "";

            FATranData objData = null;
            SqlConnection sqlcon = null;
            try
            {


                // The blank checks run before connecting. A null type or number throws on Trim and
                // comes back through the catch as the exception message.
                if (strTrnType.Trim() == "")
                {
                    strOutMessage = "Transaction Type Not Found";
                    return objData;
                }


                if (strTrNo.Trim() == "")
                {
                    strOutMessage = "Transaction No. Not Found";
                    return objData;
                }




                GlobalClass.AC_DATABASE = strDatabase;
                if (ConnectionDAL.openConnection(ref sqlcon))
                {
                    // On success getHeaderData leaves the executed SQL text in strOutMessage, so '
                    // :ReadMain' is appended to that text.
                    tbl_Mainled objHeader = getHeaderData(strTrnType, strTrNo, sqlcon, out strOutMessage);
                    strOutMessage = strOutMessage + " :ReadMain";

                    if (objHeader != null)
                    {
                        strOutMessage = strOutMessage + " :ReadDtls";

                        objData = new FATranData();

                        List<tbl_Mledger> lstMledger = null;
                        List<DueArray> lstDue = null;
                        // strDivision only narrows the due rows by CCode; the ledger lines are
                        // read for the whole type and number.
                        bool blnresult1 = getFooterData(strTrnType, strTrNo, strDivision, sqlcon, out lstMledger, out lstDue, out strOutMessage);
                        if (blnresult1 == true)
                        {
                            objData.FATranHeader = objHeader;
                            objData.FATranFooter = lstMledger;
                            objData.FADue = lstDue;
                            // The message gains the header's trno only on this path, where both
                            // the header and at least one line were read.
                            strOutMessage = strOutMessage + objHeader.cl_trno;
                        }



                    }

                    strOutMessage = strOutMessage + " :Read";

                }
                ConnectionDAL.closeConnection(ref sqlcon);
                return objData;


            }
            catch (Exception ex)
            {
                objData = null;
                strOutMessage = ex.Message;
                return objData;
            }

        }
        /// <summary>
        /// Reads the Mainled row for one type and number and maps its columns onto a new
        /// tbl_Mainled. Returns null when no row exists, and reads only the first row if several
        /// match. On success strOutMessage holds the SQL text; on exception it holds the exception
        /// message.
        /// </summary>
        private tbl_Mainled getHeaderData(string strTrnType, string strTrNo, SqlConnection sqlcon, out string strOutMessage)
        {
            strOutMessage = "";

            tbl_Mainled objHeader = null;


            try
            {



                string strSQL = "select * from Mainled where TrCd =" + GlobalClass.C(strTrnType,0) + " and TrNo =" + GlobalClass.C(strTrNo,0);



                SQLSERVER objSQL = new SQLSERVER();
                SqlDataReader dr = objSQL.ExecuteReader(strSQL, sqlcon);

                if (dr.HasRows)
                {
                    objHeader = new tbl_Mainled();
                    dr.Read();

                    // cl_trcd and cl_trno are set from the arguments, not read from the row.
                    objHeader.cl_yrcd = GlobalClass.toString(dr["yrcd"]);
                    objHeader.cl_trcd = strTrnType;
                    objHeader.cl_trno = strTrNo;
                    // An empty trdt leaves cl_trdt unassigned; otherwise it is reformatted as
                    // year/month/day with slashes. refdt and duedate are copied in their raw
                    // string form.
                    if ((GlobalClass.toString(dr["trdt"]) != ""))
                        objHeader.cl_trdt = Convert.ToDateTime(dr["trdt"]).ToString("yyyy/MM/dd");
                    objHeader.cl_accode = GlobalClass.toString(dr["accode"]);
                    objHeader.cl_ccode = GlobalClass.toString(dr["ccode"]);
                    objHeader.cl_refno = GlobalClass.toString(dr["refno"]);
                    objHeader.cl_refdt = GlobalClass.toString(dr["refdt"]);
                    objHeader.cl_rcpy = GlobalClass.toString(dr["rcpy"]);
                    objHeader.cl_descp = GlobalClass.toString(dr["descp"]);
                    objHeader.cl_curcode = GlobalClass.toString(dr["curcode"]);
                    objHeader.cl_dramt = GlobalClass.toString(dr["dramt"]);
                    objHeader.cl_cramt = GlobalClass.toString(dr["cramt"]);
                    objHeader.cl_fcrte = GlobalClass.toString(dr["fcrte"]);
                    objHeader.cl_fcamt = GlobalClass.toString(dr["fcamt"]);
                    objHeader.cl_lslno = GlobalClass.toString(dr["lslno"]);
                    objHeader.cl_duedate = GlobalClass.toString(dr["duedate"]);
                    objHeader.cl_cancelled = GlobalClass.toString(dr["cancelled"]);
                    objHeader.cl_notes = GlobalClass.toString(dr["notes"]);
                    objHeader.cl_bank = GlobalClass.toString(dr["bank"]);
                    objHeader.cl_rcpy = GlobalClass.toString(dr["rcpy"]);
                    objHeader.cl_CONFIRMED = GlobalClass.toString(dr["confirmed"]);
                    objHeader.cl_DESCX = GlobalClass.toString(dr["descx"]);
                    objHeader.cl_REMARKS = GlobalClass.toString(dr["remarks"]);


                    objHeader.cl_dono = GlobalClass.toString(dr["dono"]);
                    objHeader.cl_dono1 = GlobalClass.toString(dr["dono1"]);
                    objHeader.cl_dono3 = GlobalClass.toString(dr["dono3"]);
                    objHeader.cl_jbcode = GlobalClass.toString(dr["jbcode"]);
                    objHeader.cl_dono2 = GlobalClass.toString(dr["dono2"]);
                    objHeader.cl_CONFIRMED = GlobalClass.toString(dr["CONFIRMED"]);
                    objHeader.cl_VATAmount = GlobalClass.toString(dr["VATAmount"]);
                }



                // The reader is closed so the same connection can run getFooterData's queries
                // next, since a SqlConnection allows only one open reader at a time by default.
                dr.Close();
                strOutMessage = strSQL;
                return objHeader;


            }
            catch (Exception ex)
            {
                strOutMessage = ex.Message;
                return objHeader;
            }

        }

        //--------------Billing Details-------------

        private bool getATAData(string strTrnType, string strTrNo, string strDivision, string Carrier, SqlConnection sqlcon, out List<tbl_Mledger> lstMledger, out string strOutMessage)
        {
            // Builds priced credit lines from TariffMastATA rows in TariffID order. It keeps rows
            // whose accode equals strTrnType and whose Wtfrom to wtto band contains strDivision
            // read as a number. strTrNo is read as a number that multiplies per-unit rates, and
            // strDivision is also the divisor for FIX rates. Returns true only if at least one row
            // passed the FromCountry filter.
            bool blnResult = false;

            strOutMessage = "";
            lstMledger = null;

            string strSQL = "";
            double decCount = 0;
            double decAmount = 0;
            double decMinimum = 0;
            double decconvertedAmount = 0;
            try
            {

                strSQL = "select Sacc ,Grpcd ,Descr,Amount,MinAmount ,Ratetype ,FromCountry  from TariffMastATA ,accmst where    TariffMastATA.Sacc =accmst.accode and  TariffMastATA.accode =" + GlobalClass.C(strTrnType,0) + " and Wtfrom <=" + GlobalClass.N(strDivision,0) + " and wtto >=" + GlobalClass.N(strDivision,0);
                strSQL += "  order by TariffID ";

                SQLSERVER objSQL = new SQLSERVER();
                DataSet dsCredit = new DataSet();
                dsCredit = objSQL.ExecuteDataSet(strSQL, CommandType.Text, null, sqlcon);
                lstMledger = new List<tbl_Mledger>();
                tbl_Mledger objFooter;

                foreach (DataRow dr in dsCredit.Tables[0].Rows)
                {
                    // A blank FromCountry applies to every carrier; otherwise it must equal
                    // Carrier ignoring case. Filtered-out rows do not advance decCount, so slno
                    // runs 1, 2, 3 over the kept rows only.
                    if ((GlobalClass.toString(dr["FromCountry"]).ToUpper() == "" || GlobalClass.toString(dr["FromCountry"]).ToUpper() == Carrier.ToUpper()))
                    {
                        decCount = decCount + 1;

                        // FIX takes Amount as it is, and any other rate type multiplies Amount by
                        // strTrNo. For example, Amount 2.5 with strTrNo 10 gives 25, which a
                        // MinAmount of 30 then raises to 30.
                        if (GlobalClass.toString(dr["Ratetype"]).ToUpper() == "FIX")
                            decAmount = GlobalClass.toDouble(dr["Amount"]);
                        else
                        {
                            decAmount =(GlobalClass.toDouble(dr["Amount"]) * GlobalClass.toDouble(strTrNo));
                        }

                        decMinimum = GlobalClass.toDouble(dr["MinAmount"]);
                        if ((decAmount < decMinimum))
                            decAmount = decMinimum;

                        objFooter = new tbl_Mledger();

                        // FIX amounts are scaled after the minimum is applied, by strTrNo divided
                        // by strDivision. For example, Amount 50, MinAmount 40, strTrNo 12 and
                        // strDivision 8 give 50 × 1.5 = 75.00, while strTrNo 4 gives 25.00, below
                        // the minimum. The zero checks skip scaling when either value is 0, so no
                        // division by zero occurs.
                        if (GlobalClass.toString(dr["Ratetype"]).ToUpper() == "FIX" && GlobalClass.toDouble(strTrNo) != 0 && GlobalClass.toDouble(strDivision) != 0)
                        {
                            decconvertedAmount = GlobalClass.toDouble(strTrNo) / GlobalClass.toDouble(strDivision);
                            decAmount = Math.Round(decAmount * decconvertedAmount, 2);
                        }

                        // Every amount is rounded up to a whole unit: 25.01 becomes 26 and 75.00
                        // stays 75.
                        decAmount = Math.Ceiling(decAmount); 

                        // Each priced line is a credit: cramt, fcamt and grsamt carry the amount,
                        // the debit fields are zero, both rates are 1, and the company code and
                        // currency are fixed literals.
                        objFooter.cl_accode = GlobalClass.toString(dr["Sacc"]);
                        objFooter.cl_grpcd = GlobalClass.toString(dr["grpcd"]);
                        objFooter.cl_ccode = GlobalClass.toString("01");
                        objFooter.cl_refno = "";
                        objFooter.cl_descr = GlobalClass.toString(dr["descr"]);
                        objFooter.cl_curcode = GlobalClass.toString("AED");
                        objFooter.cl_dramt = GlobalClass.toString(0);
                        objFooter.cl_fdamt = GlobalClass.toString(0);
                        objFooter.cl_grsamt = GlobalClass.toString(decAmount);
                        objFooter.cl_cramt = GlobalClass.toString(decAmount);
                        objFooter.cl_fcamt = GlobalClass.toString(decAmount);
                        objFooter.cl_fcrte = GlobalClass.toString(1);
                        objFooter.cl_bkrte = GlobalClass.toString(1);
                        objFooter.cl_Xcode = GlobalClass.toString("");
                        objFooter.cl_Xgrpcd = GlobalClass.toString("");
                        objFooter.cl_adjamt = GlobalClass.toString("");
                        objFooter.cl_slno = GlobalClass.toString(decCount);
                        objFooter.cl_trntype = GlobalClass.toString("");
                        objFooter.cl_AWBRef = GlobalClass.toString("");
                        objFooter.cl_BCode = GlobalClass.toString("");

                        lstMledger.Add(objFooter);



                        blnResult = true;
                    }
                }



                return blnResult;


            }
            catch (Exception ex)
            {
                blnResult = false;
                strOutMessage = ex.Message;
                return blnResult;
            }

        }
        //--------------CLA Details-------------
        private bool getCLAData(string strTrnType, string strTrNo, string strDivision, string Carrier, SqlConnection sqlcon, out List<tbl_Mledger> lstMledger, out string strOutMessage)
        {
            // Same pricing as getATAData but over TariffMastOthService, aliased as TariffMastATA
            // so the join and filter use that name. It adds a third rate type, ADD, which uses the
            // selected ToCountry column as a numeric threshold.
            bool blnResult = false;

            strOutMessage = "";
            lstMledger = null;

            string strSQL = "";
            double decCount = 0;
            double decAmount = 0;
            double decMinimum = 0;
            double decconvertedAmount = 0;
            double decAdditional = 0;
            try
            {

                strSQL = "select Sacc ,Grpcd ,Descr,Amount,MinAmount ,Ratetype ,FromCountry,ToCountry,Wtfrom  from TariffMastOthService TariffMastATA ,accmst where    TariffMastATA.Sacc =accmst.accode and  TariffMastATA.accode =" + GlobalClass.C(strTrnType,0) + " and Wtfrom <=" + GlobalClass.N(strDivision,0) + " and wtto >=" + GlobalClass.N(strDivision,0);
                strSQL += "  order by TariffID ";

                SQLSERVER objSQL = new SQLSERVER();
                DataSet dsCredit = new DataSet();
                dsCredit = objSQL.ExecuteDataSet(strSQL, CommandType.Text, null, sqlcon);
                lstMledger = new List<tbl_Mledger>();
                tbl_Mledger objFooter;

                foreach (DataRow dr in dsCredit.Tables[0].Rows)
                {
                    if ((GlobalClass.toString(dr["FromCountry"]).ToUpper() == "" || GlobalClass.toString(dr["FromCountry"]).ToUpper() == Carrier.ToUpper()))
                    {
                        decCount = decCount + 1;

                        // decAdditional is reset for each row, so an ADD surcharge from one row
                        // never carries into the next.
                        decAdditional = 0;
                        if (GlobalClass.toString(dr["Ratetype"]).ToUpper() == "FIX")
                            decAmount = GlobalClass.toDouble(dr["Amount"]); 
                        else if (GlobalClass.toString(dr["Ratetype"]).ToUpper() == "ADD")
                        {
                            // ADD starts from MinAmount and adds Amount for each unit of
                            // strDivision above ToCountry. For example, MinAmount 100, ToCountry
                            // 10, strDivision 15 and Amount 4 give 100 + 5 × 4 = 120. When
                            // strDivision is below ToCountry the addition is negative, and the
                            // minimum check lifts the total back to MinAmount.
                            decAmount = GlobalClass.toDouble(dr["MinAmount"]);
                            decAdditional = (GlobalClass.toDouble(strDivision) - GlobalClass.toDouble(dr["ToCountry"])) * GlobalClass.toDouble(dr["Amount"]);
                            decAmount += decAdditional;
                        }
                        else
                        {
                            decAmount = (GlobalClass.toDouble(dr["Amount"]) * GlobalClass.toDouble(strTrNo));
                        }


                        decMinimum = GlobalClass.toDouble(dr["MinAmount"]);
                        if ((decAmount < decMinimum))
                            decAmount = decMinimum;

                        objFooter = new tbl_Mledger();

                        // As in getATAData, only FIX rows are scaled by strTrNo / strDivision; ADD
                        // and per-unit amounts get only the ceiling.
                        if (GlobalClass.toString(dr["Ratetype"]).ToUpper() == "FIX" && GlobalClass.toDouble(strTrNo) != 0 && GlobalClass.toDouble(strDivision) != 0)
                        {
                            decconvertedAmount = GlobalClass.toDouble(strTrNo) / GlobalClass.toDouble(strDivision);
                            decAmount = Math.Round(decAmount * decconvertedAmount, 2);
                        }

                        decAmount = Math.Ceiling(decAmount);

                        objFooter.cl_accode = GlobalClass.toString(dr["Sacc"]);
                        objFooter.cl_grpcd = GlobalClass.toString(dr["grpcd"]);
                        objFooter.cl_ccode = GlobalClass.toString("01");
                        objFooter.cl_refno = "";
                        objFooter.cl_descr = GlobalClass.toString(dr["descr"]);
                        objFooter.cl_curcode = GlobalClass.toString("AED");
                        objFooter.cl_dramt = GlobalClass.toString(0);
                        objFooter.cl_fdamt = GlobalClass.toString(0);
                        objFooter.cl_grsamt = GlobalClass.toString(decAmount);
                        objFooter.cl_cramt = GlobalClass.toString(decAmount);
                        objFooter.cl_fcamt = GlobalClass.toString(decAmount);
                        objFooter.cl_fcrte = GlobalClass.toString(1);
                        objFooter.cl_bkrte = GlobalClass.toString(1);
                        objFooter.cl_Xcode = GlobalClass.toString("");
                        objFooter.cl_Xgrpcd = GlobalClass.toString("");
                        objFooter.cl_adjamt = GlobalClass.toString("");
                        objFooter.cl_slno = GlobalClass.toString(decCount);
                        objFooter.cl_trntype = GlobalClass.toString("");
                        objFooter.cl_AWBRef = GlobalClass.toString("");
                        objFooter.cl_BCode = GlobalClass.toString("");

                        lstMledger.Add(objFooter);



                        blnResult = true;
                    }
                }



                return blnResult;


            }
            catch (Exception ex)
            {
                blnResult = false;
                strOutMessage = ex.Message;
                return blnResult;
            }

        }
        /// <summary>
        /// Reads the ledger lines of one transaction into tbl_Mledger objects, ordered by slno and
        /// limited to slno other than 0 and below 5000. It then reads the DUE adjustment rows into
        /// DueArray objects. Returns true only if at least one ledger line was read. lstDue stays
        /// null when no due row matches, so callers get a null list rather than an empty one.
        /// </summary>
        private bool getFooterData(string strTrnType, string strTrNo, string strDivision, SqlConnection sqlcon, out List<tbl_Mledger> lstMledger, out List<DueArray> lstDue, out string strOutMessage)
        {
            bool blnResult = false;

            strOutMessage = "";
            lstMledger = null;
            lstDue = null;

            string strSQL = "";
            string strSQL2 = "";
            try
            {

                strSQL = "select * from Mledger where TrCd =" + GlobalClass.C(strTrnType,0) + " and TrNo =" + GlobalClass.C(strTrNo,0);
                strSQL += " and SlNo <>0  and  SlNo < 5000  order by slno";

                SQLSERVER objSQL = new SQLSERVER();
                DataSet dsCredit = new DataSet();
                dsCredit = objSQL.ExecuteDataSet(strSQL, CommandType.Text, null, sqlcon);
                lstMledger = new List<tbl_Mledger>();
                tbl_Mledger objFooter;

                foreach (DataRow dr in dsCredit.Tables[0].Rows)
                {
                    objFooter = new tbl_Mledger();

                    objFooter.cl_yrcd = GlobalClass.toString(dr["yrcd"]);
                    objFooter.cl_trcd = strTrnType;
                    objFooter.cl_trno = strTrNo;
                    // Each date column is converted only when non-empty, because
                    // Convert.ToDateTime throws on a DBNull value. A null chqdt or recondate
                    // simply leaves its property unassigned.
                    if ((GlobalClass.toString(dr["trdt"]) != ""))
                        objFooter.cl_trdt = Convert.ToDateTime(dr["trdt"]).ToString("yyyy/MM/dd");
                    objFooter.cl_accode = GlobalClass.toString(dr["accode"]);
                    objFooter.cl_grpcd = GlobalClass.toString(dr["grpcd"]);
                    objFooter.cl_ccode = GlobalClass.toString(dr["ccode"]);
                    objFooter.cl_refno = GlobalClass.toString(dr["refno"]);
                    objFooter.cl_cccode = GlobalClass.toString(dr["cccode"]);
                    if ((GlobalClass.toString(dr["refdt"]) != ""))
                        objFooter.cl_refdt = Convert.ToDateTime(dr["refdt"]).ToString("yyyy/MM/dd");
                    objFooter.cl_chqno = GlobalClass.toString(dr["chqno"]);
                    if ((GlobalClass.toString(dr["chqdt"]) != ""))
                        objFooter.cl_chqdt = Convert.ToDateTime(dr["chqdt"]).ToString("yyyy/MM/dd");
                    objFooter.cl_mautag = GlobalClass.toString(dr["mautag"]);
                    objFooter.cl_descr = GlobalClass.toString(dr["descr"]);
                    objFooter.cl_curcode = GlobalClass.toString(dr["curcode"]);
                    objFooter.cl_dramt = GlobalClass.toString(dr["dramt"]);
                    objFooter.cl_fdamt = GlobalClass.toString(dr["fdamt"]);
                    objFooter.cl_cramt = GlobalClass.toString(dr["cramt"]);
                    objFooter.cl_fcamt = GlobalClass.toString(dr["fcamt"]);
                    objFooter.cl_fcrte = GlobalClass.toString(dr["fcrte"]);
                    objFooter.cl_bkrte = GlobalClass.toString(dr["bkrte"]);
                    objFooter.cl_Xcode = GlobalClass.toString(dr["xcode"]);
                    objFooter.cl_grsamt = GlobalClass.toString(dr["grsamt"]);
                    objFooter.cl_Xgrpcd = GlobalClass.toString(dr["xgrpcd"]);
                    if ((GlobalClass.toString(dr["duedate"]) != ""))
                        objFooter.cl_duedate = Convert.ToDateTime(dr["duedate"]).ToString("yyyy/MM/dd");
                    if ((GlobalClass.toString(dr["recondate"]) != ""))
                        objFooter.cl_recondate = Convert.ToDateTime(dr["recondate"]).ToString("yyyy/MM/dd");
                    objFooter.cl_adjamt = GlobalClass.toString(dr["adjamt"]);
                    objFooter.cl_slno = GlobalClass.toString(dr["slno"]);
                    objFooter.cl_trntype = GlobalClass.toString(dr["trntype"]);
                    objFooter.cl_cancelled = GlobalClass.toString(dr["cancelled"]);
                    objFooter.cl_refslno = GlobalClass.toString(dr["refslno"]);
                    objFooter.cl_LCNo = GlobalClass.toString(dr["lcno"]);
                    objFooter.cl_INVREF = GlobalClass.toString(dr["invref"]);
                    objFooter.cl_KEYNO = GlobalClass.toString(dr["keyno"]);
                    objFooter.cl_ItemCode = GlobalClass.toString(dr["ItemCode"]);
                    objFooter.cl_RunRef = GlobalClass.toString(dr["RunRef"]);
                    objFooter.cl_jbcode = GlobalClass.toString(dr["jbcode"]);
                    objFooter.cl_AWBRef = GlobalClass.toString(dr["AWBRef"]);
                    objFooter.cl_VatPer = GlobalClass.toString(dr["VatPer"]);
                    objFooter.cl_BCode = GlobalClass.toString(dr["bcode"]);

                    lstMledger.Add(objFooter);



                    blnResult = true;
                }

                // Due rows are filtered by type and number, and also by CCode when strDivision is
                // non-empty; 'Order By 1' sorts on the first selected column, slno.
                strSQL2 = "Select slno,yrcd1,trcd1,trno1,slno1,adjamt,adjamtf FROM DUE";
                strSQL2 = strSQL2 + " WHERE TRCD = " + GlobalClass.C(strTrnType,0);
                if (GlobalClass.toString(strDivision) != "")
                    strSQL2 = strSQL2 + " AND CCode = " + GlobalClass.C(strDivision,0);
                strSQL2 = strSQL2 + " AND TRNO = " + GlobalClass.C(strTrNo,0) + " Order By 1";

                SqlDataReader objDR = objSQL.ExecuteReader(strSQL2, sqlcon);

                DueArray objdue;
                if (objDR.HasRows)
                {
                    lstDue = new List<DueArray>();
                    while (objDR.Read())
                    {
                        objdue = new DueArray();

                        objdue.gdYRCD = GlobalClass.toString(objDR["yrcd1"]);
                        objdue.gdTRCD = GlobalClass.toString(objDR["trcd1"]);
                        objdue.gdTRNO = GlobalClass.toString(objDR["trno1"]);
                        objdue.gdSLNO = GlobalClass.toString(objDR["slno1"]);
                        objdue.gdADJAMT = GlobalClass.toString(objDR["adjamt"]);
                        objdue.gdADJAMTF = GlobalClass.toString(objDR["adjamtf"]);
                        // Every loaded due row is tagged 'OB', and gdCurADJAMT starts equal to
                        // adjamt. gdxSLNO holds the DUE row's own slno; saveDetails matches its
                        // deleted list against this value and retags matches as 'DD'.
                        objdue.gdRECTAG = "OB";
                        objdue.gdxSLNO = GlobalClass.toString(objDR["slno"]);
                        objdue.gdCurADJAMT = GlobalClass.toString(objDR["adjamt"]);

                        lstDue.Add(objdue);
                    }
                }

                objDR.Close();


                return blnResult;


            }
            catch (Exception ex)
            {
                blnResult = false;
                strOutMessage = ex.Message;
                return blnResult;
            }

        }

        /// <summary>
        /// Checks a header and its lines before any write. The date check runs first and outside
        /// the try, so its message wins over all others and an exception from it reaches the
        /// caller's catch. Debit and credit totals are then summed from values each rounded to 2
        /// decimals, and per-line problems are collected. Header checks follow in a fixed order,
        /// and the first failure sets the message.
        /// </summary>
        private bool ValidateData(tbl_Mainled objHeadr, List<tbl_Mledger> objFootr, out string strOutMessage)
        {
            bool blnResult = false;
            double decDramt = 0;
            double decCramt = 0;
            strOutMessage = "";
            string strResult = "";

            //--DateCheck
            bool blnDateCheck = true;

            blnDateCheck = GlobalClass.ValidateDate(objHeadr.cl_trdt); 

            if (blnDateCheck == false)
            {
                blnResult = false;
                strOutMessage = "Date Higher";
                return blnResult;

            }

            try
            {


                // Each failing line overwrites strResult, so with several bad lines only the last
                // one's message is reported. A line with a blank account and zero amounts passes,
                // because the account and group checks apply only when fdamt + fcamt is positive,
                // and the description check applies only when an account is given. A null list
                // throws and returns ' validation ; ' plus the exception text.
                foreach (tbl_Mledger dr in objFootr)
                {
                    decDramt = decDramt + Math.Round(GlobalClass.toDouble(dr.cl_dramt), 2);
                    decCramt = decCramt + Math.Round(GlobalClass.toDouble(dr.cl_cramt), 2);




                    if ((GlobalClass.toString(dr.cl_accode) == "" && (GlobalClass.toDouble(dr.cl_fdamt) + GlobalClass.toDouble(dr.cl_fcamt)) > 0))
                        strResult = "Invalid Item Account";
                    else if ((GlobalClass.toString(dr.cl_grpcd) == "" && (GlobalClass.toDouble(dr.cl_fdamt) + GlobalClass.toDouble(dr.cl_fcamt)) > 0))
                        strResult = "Invalid Item Group";
                    else if ((GlobalClass.toString(dr.cl_accode) != "" && GlobalClass.toString(dr.cl_descr) == ""))
                        strResult = "Invalid Item Description";

                }


                // Order of header checks: trcd, trno, description, then the debit/credit tally,
                // then the collected line problems. The tally allows a gap of up to 1: debits
                // 100.40 against credits 99.60 pass, a gap of exactly 1.00 passes, and 101.50
                // against 100 fails.
                if ((GlobalClass.toString(objHeadr.cl_trcd) == ""))
                    strOutMessage = "Invalid Transaction Type";
                else if ((GlobalClass.toString(objHeadr.cl_trno) == ""))
                    strOutMessage = "Invalid Transaction No";
                else if ((GlobalClass.toString(objHeadr.cl_descp).Trim() == ""))
                    strOutMessage = "Invalid Description";
                else if (Math.Abs(decDramt - decCramt) > 1)
                    strOutMessage = "Debit Credit Tally Error";
                else if ((GlobalClass.toString(strResult).Trim() != ""))
                    strOutMessage = strResult;
             
                else
                    blnResult = true;

                return blnResult;



            }
            catch (Exception ex)
            {
                strOutMessage = " validation ; " + ex.Message;
                return blnResult;

            }

        }

        /// <summary>
        /// Used only by delete; a false result stops the deletion before a connection is opened.
        /// </summary>
        private bool ValidateUserRights(tbl_Mainled objHeadr, out string strOutMessage)
        {

            bool blnResult = false;

            strOutMessage = "";
            try
            {


                blnResult = true;
                return blnResult;


            }
            catch (Exception ex)
            {
                strOutMessage = ex.Message;
                return blnResult;

            }
        }
        /// <summary>
        /// Replaces the ledger lines of one transaction inside the caller's transaction. It retags
        /// due rows from the deleted list, deletes the existing lines, saves due entries through
        /// GlobalClass.CallDueSaveEntry, then inserts each line that has an account code after
        /// rounding its amounts. Returns true only when at least one line was inserted and every
        /// insert succeeded; a false result makes the caller roll everything back.
        /// </summary>
        private bool saveDetails(string strVocherNo,
                                 List<tbl_Mledger> objTrnDtls, List<DueArray> objDue, List<string> DeletedArray,
                                 string strCompany, string strTrnType, string strAcYear, string strTrNo,
                                  string strRefNo, string strRefDt,
                                 out string strOutMessage,
                                 SqlConnection sqlcon, SqlTransaction sqltran)
        {

         
            strOutMessage = "";
            bool blnResult = false;

            string str1 = "1";
            try
            {

                // Each serial number in DeletedArray retags every due row whose gdxSLNO equals it
                // as 'DD'. A null DeletedArray, or a non-empty one with a null objDue, throws, and
                // the method returns false through the catch.
                if (DeletedArray.Count > 0)
                {
                    strOutMessage = "T2";
                    SQLSERVER obj = new SQLSERVER();
                   
                    foreach (string Slno in DeletedArray)
                    {
                        foreach (DueArray dr in objDue)
                        {
                            if (dr.gdxSLNO == GlobalClass.toString(Slno))
                                dr.gdRECTAG = "DD";
                        }
                    }
                    obj = null;
                }


                // The result of deleting the old lines is not checked, so a new transaction with
                // nothing to delete still goes on to insert its lines. The type comes from the
                // first line, so an empty line list throws here and the method returns false.
                deleteDetails(strVocherNo, objTrnDtls[0].cl_trcd, out strOutMessage, sqlcon, sqltran);

                str1 = "2";

                // Lines are inserted only if the due save succeeds; otherwise the method returns
                // false with the message CallDueSaveEntry set.
                if (GlobalClass.CallDueSaveEntry(objTrnDtls, strVocherNo, objDue, strCompany, strTrnType, strAcYear, strTrNo,
                                 strRefNo, strRefDt, sqlcon, sqltran, out strOutMessage) == true)
                {
                    foreach (tbl_Mledger dr in objTrnDtls)
                    {
                        str1 = "3";
                        // Lines with a blank account code are skipped without error. If every line
                        // is blank, blnResult stays false and the caller rolls back.
                        if (GlobalClass.toString(dr.cl_accode).Trim() != "")
                        {
                            str1 = "4";
                            dr.cl_trno = strVocherNo;
                            dr.cl_accode = GlobalClass.toString(dr.cl_accode).ToUpper();

                            // Foreign amounts keep 2 decimals at a rate of exactly 1 and 3
                            // decimals otherwise. For example, fcamt 10.4567 becomes 10.46 at rate
                            // 1 and 10.457 at rate 3.67; local dramt and cramt always keep 2.
                            if (GlobalClass.toDouble(dr.cl_fcrte) == 1)
                            {
                                dr.cl_fdamt = GlobalClass.toString(Math.Round(GlobalClass.toDouble(dr.cl_fdamt), 2));
                                dr.cl_fcamt = GlobalClass.toString(Math.Round(GlobalClass.toDouble(dr.cl_fcamt), 2));
                            }
                            else
                            {
                                dr.cl_fdamt = GlobalClass.toString(Math.Round(GlobalClass.toDouble(dr.cl_fdamt), 3));
                                dr.cl_fcamt = GlobalClass.toString(Math.Round(GlobalClass.toDouble(dr.cl_fcamt), 3));
                            }
                            dr.cl_dramt = GlobalClass.toString(Math.Round(GlobalClass.toDouble(dr.cl_dramt), 2));
                            dr.cl_cramt = GlobalClass.toString(Math.Round(GlobalClass.toDouble(dr.cl_cramt), 2));

                            // The first failed insert returns false at once; earlier inserts are
                            // undone only by the caller's rollback.
                            if (DMCreation.insert(dr, sqlcon, sqltran) > 0)
                            {

                                blnResult = true;
                            }
                            else
                            {
                                strOutMessage = "Error in Transaction Detail Creation";
                                return false;
                            }

                        }

                    }
                }
                return blnResult;
            }
            catch (Exception ex)
            {
                strOutMessage = ex.Message;
                return blnResult;
            }

        }
        /// <summary>
        /// Voucher version of saveDetails. It deletes the old lines, then inserts each line that
        /// has an account code, stamped with the upper-cased number and account code, with no due
        /// handling and no rounding. The same rules hold: an empty list throws and returns false,
        /// blank-account lines are skipped, and true requires at least one insert.
        /// </summary>
        private bool saveDetailsVoucher(string strVocherNo,
                       List<tbl_Mledger> objTrnDtls,
                       string strTrnType, string strTrNo,
                       out string strOutMessage,
                       SqlConnection sqlcon, SqlTransaction sqltran)
        {

            strOutMessage = "";
            bool blnResult = false;

            string str1 = "1";
            try
            {

                deleteDetails(strVocherNo, objTrnDtls[0].cl_trcd, out strOutMessage, sqlcon, sqltran);

                str1 = "2";
                foreach (tbl_Mledger dr in objTrnDtls)
                {
                    str1 = "3";
                    if (GlobalClass.toString(dr.cl_accode).Trim() != "")
                    {
                        str1 = "4";
                        dr.cl_trno = strVocherNo.ToUpper();
                        dr.cl_accode = dr.cl_accode.ToUpper();
                        if (DMCreation.insert(dr, sqlcon, sqltran) > 0)
                        {

                            blnResult = true;
                        }
                        else
                        {
                            strOutMessage = "Error in Transaction Detail Creation";
                            return false;
                        }

                    }
                }
                return blnResult;
            }
            catch (Exception ex)
            {
                strOutMessage = ex.Message;
                return blnResult;
            }

        }

        /// <summary>
        /// Deletes the ledger lines of one type and number by passing DMCreation.delete an object
        /// that carries only those two values. Returns true only when at least one row is reported
        /// deleted, so a transaction with no lines gives false. saveDetails ignores that result,
        /// while delete treats it as a failure.
        /// </summary>
        private bool deleteDetails(string strVocherNo, string strTrnType, out string strOutMessage,
                                   SqlConnection sqlcon, SqlTransaction sqltran)
        {
            
            strOutMessage = "";
            bool blnResult = false;

            try
            {


                tbl_Mledger obj = new tbl_Mledger();


                obj.cl_trcd = strTrnType;
                obj.cl_trno = strVocherNo;




                if (DMCreation.delete(obj, sqlcon, sqltran) > 0)
                {

                    blnResult = true;
                }


                return blnResult;


            }
            catch (Exception ex)
            {
                strOutMessage = ex.Message;
                return blnResult;
            }

        }

    }

  
}
