/*
 * Writes, edits, removes and reads a ledger transaction kept as a Mainled header row, Mledger line
 * rows and DUE adjustment rows. The insert, update and delete methods first check the input, then
 * set GlobalClass.AC_DATABASE before opening a connection through ConnectionDAL. Each opens one
 * SqlTransaction and writes the header through DMCreation. It then hands the same connection and
 * transaction to saveDetails or deleteDetails, so header and lines commit or roll back together.
 * Commit happens only when every step has reported success. getdetails reads the header, then the
 * lines and due rows, on one connection with no transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Security.Cryptography;
using Newtonsoft.Json;
using System.Linq;

namespace SeldaRix
{
    public class FATranJV
    {
        // insert
        public bool insert(tbl_Mainled objMainled, List<tbl_Mledger> objMledger, List<DueArray> objDue, List<string> DeletedArray, string strCompany, string strDatabase, string strTrnType, string strAcYear, string UserID, out string strTrNo, string strRefNo, string strRefDt, out string strOutMessage)
        {
            // The out values are set first so that every early return gives the caller an empty
            // number and a defined message.
            strOutMessage = "";
            strTrNo = "";
            bool blnReturn = false;
            SqlConnection sqlCon = null;
            SqlTransaction sqlTran = null;
            // A step marker that moves from 1 to 7 and is added to the message so the caller can
            // see how far the save got. For example, a failure inside saveDetails leaves the
            // message ending in ",5".
            string strEvent = "1";
            try
            {
                // Validation runs before any connection is opened, so a rejected transaction never
                // touches the database and returns ValidateData's message.
                if (!ValidateData(objMainled, objMledger, out strOutMessage))
                    return blnReturn;

                strEvent = "2";
                string strVocherNo = "";
                // This is a class-level setting that every caller shares. It has to be assigned
                // before openConnection runs.
                GlobalClass.AC_DATABASE = strDatabase;
                // If the connection cannot be opened, no transaction starts and the method returns
                // false. The message stays empty here, because a passing ValidateData leaves it as
                // "".
                if (ConnectionDAL.openConnection(ref sqlCon) == true)
                {
                    strEvent = "3";
                    sqlTran = sqlCon.BeginTransaction();
                    // The voucher number is the caller's cl_trno run through GlobalClass.toString.
                    // Nothing in this method allocates a new number.
                    strVocherNo = GlobalClass.toString(objMainled.cl_trno);
                    objMainled.cl_trno = strVocherNo;

                    strEvent = "4";
                    // A header insert counts as done only when DMCreation reports more than zero
                    // affected rows.
                    if (DMCreation.insert(objMainled, sqlCon, sqlTran) > 0)
                    {
                        strEvent = "5";
                        // The lines and due entries are written inside the header's transaction. A
                        // failure there rolls back the header insert as well.
                        if (saveDetails(strVocherNo, objMledger, objDue, DeletedArray, strCompany, strTrnType, strAcYear, strTrNo, strRefNo, strRefDt, out strOutMessage, sqlCon, sqlTran))
                        {
                            strEvent = "6";
                            blnReturn = true;
                            // strTrNo is filled only on success, so a caller that gets false also
                            // sees an empty number.
                            strTrNo = strVocherNo;
                        }

                        // On success the message ends in ",6". On a detail failure it holds
                        // saveDetails' message followed by ",5".
                        strOutMessage = strOutMessage + "," + strEvent;
                    }
                    else
                        strOutMessage = "Error in Transaction Header Creation";

                    if (blnReturn == true)
                    {
                        // The commit comes before the audit call, so only committed transactions
                        // get an "A" audit entry.
                        sqlTran.Commit();
                        GlobalClass.AuditUpdate("01", "ACC", "", objMainled.cl_trcd, objMainled.cl_trno, "", "A", UserID);
                    }
                    else
                        sqlTran.Rollback();
                }

                strEvent = "7";
                ConnectionDAL.closeConnection(ref sqlCon);
                return blnReturn;
            }
            catch (Exception ex)
            {
                // The last step marker reached goes at the front. For example, an exception after
                // step 3 with an empty message gives "3,," followed by the exception text.
                strOutMessage = strEvent + "," + strOutMessage + "," + ex.Message;
                return blnReturn;
            }
        }

        // update
        public bool update(tbl_Mainled objMainled, List<tbl_Mledger> objMledger, List<DueArray> objDue, List<string> DeletedArray, string strCompany, string strDatabase, string strTrnType, string strAcYear, string UserID, out string strTrNo, string strRefNo, string strRefDt, out string strOutMessage)
        {
            strOutMessage = "";
            strTrNo = "";
            bool blnReturn = false;
            SqlConnection sqlCon = null;
            SqlTransaction sqlTran = null;
            try
            {
                // The same balance and field checks as insert run before any connection work.
                if (!ValidateData(objMainled, objMledger, out strOutMessage))
                    return blnReturn;

                string strVocherNo = "";
                GlobalClass.AC_DATABASE = strDatabase;
                if (ConnectionDAL.openConnection(ref sqlCon) == true)
                {
                    sqlTran = sqlCon.BeginTransaction();
                    // Element 0 is the caller's own header object, which carries the new values.
                    // Element 1 holds only cl_trno and cl_trcd, the pair that identifies the
                    // stored row. Both are passed together to DMCreation.update.
                    tbl_Mainled[] objCondHeadr = new tbl_Mainled[2];
                    objCondHeadr[0] = new tbl_Mainled();
                    objCondHeadr[0] = objMainled;
                    objCondHeadr[1] = new tbl_Mainled();
                    objCondHeadr[1].cl_trno = objMainled.cl_trno;
                    objCondHeadr[1].cl_trcd = objMainled.cl_trcd;
                    objMainled.cl_trno = objMainled.cl_trno;

                    // The update must affect at least one row. An unknown type and number pair
                    // therefore fails with the updation message and rolls back.
                    if (DMCreation.update(objCondHeadr, sqlCon, sqlTran) > 0)
                    {
                        strVocherNo = objMainled.cl_trno;
                        // saveDetails first removes every stored line for this voucher and then
                        // inserts the submitted lines. An edit therefore replaces the full line
                        // set rather than merging into it.
                        if (saveDetails(strVocherNo, objMledger, objDue, DeletedArray, strCompany, strTrnType, strAcYear, strTrNo, strRefNo, strRefDt, out strOutMessage, sqlCon, sqlTran))
                        {
                            blnReturn = true;
                            strTrNo = strVocherNo;
                        }
                    }
                    else
                        strOutMessage = "Error in Transaction Header Updation";

                    if (blnReturn == true)
                    {
                        sqlTran.Commit();
                        // The audit entry uses action "E" here, where insert uses "A".
                        GlobalClass.AuditUpdate("01", "ACC", "", objMainled.cl_trcd, objMainled.cl_trno, "", "E", UserID);
                    }
                    else
                        sqlTran.Rollback();
                }

                ConnectionDAL.closeConnection(ref sqlCon);
                return blnReturn;
            }
            catch (Exception ex)
            {
                // Unlike insert, no step marker is added, so only the earlier message and the
                // exception text reach the caller.
                strOutMessage = strOutMessage + "," + ex.Message;
                return blnReturn;
            }
        }

        // delete
        public bool delete(tbl_Mainled objMainled, string strDatabase, string strTrnType, out string strOutMessage)
        {
            strOutMessage = "";
            bool blnReturn = false;
            SqlConnection sqlCon = null;
            SqlTransaction sqlTran = null;
            try
            {
                if (!ValidateUserRights(objMainled, out strOutMessage))
                    return blnReturn;

                GlobalClass.AC_DATABASE = strDatabase;
                if (ConnectionDAL.openConnection(ref sqlCon) == true)
                {
                    sqlTran = sqlCon.BeginTransaction();
                    // header
                    tbl_Mainled objDelHeadr = new tbl_Mainled();
                    objDelHeadr.cl_trno = objMainled.cl_trno;
                    objDelHeadr.cl_trcd = objMainled.cl_trcd;
                    objMainled.cl_trno = objMainled.cl_trno;

                    if (DMCreation.delete(objDelHeadr, sqlCon, sqlTran) > 0)
                    {
                        // details
                        if (deleteDetails(objMainled.cl_trno, objMainled.cl_trcd, out strOutMessage, sqlCon, sqlTran))
                        {
                            blnReturn = true;
                        }
                    }
                    else
                        strOutMessage = "Error in Transaction Header Deletion";

                    // No audit entry is written for a delete.
                    if (blnReturn == true)
                        sqlTran.Commit();
                    else
                        sqlTran.Rollback();
                }

                ConnectionDAL.closeConnection(ref sqlCon);
                return blnReturn;
            }
            catch (Exception ex)
            {
                strOutMessage = strOutMessage + "," + ex.Message;
                return blnReturn;
            }
        }

        // datas
        public FATranData getdetails(string strDatabase, string strTrnType, string strDivision, string strTrNo, out string strOutMessage)
        {
            strOutMessage = "";
            FATranData objBankData = null;
            SqlConnection sqlCon = null;
            try
            {
                // Both keys are trimmed before the check. A null value throws instead, and the
                // catch returns null with the exception text.
                if (strTrnType.Trim() == "") { strOutMessage = "Transaction Type Not Found"; return objBankData; }
                if (strTrNo.Trim() == "") { strOutMessage = "Transaction No. Not Found"; return objBankData; }

                GlobalClass.AC_DATABASE = strDatabase;
                if (ConnectionDAL.openConnection(ref sqlCon) == true)
                {
                    // On success getHeaderData returns the query text as its message. The markers
                    // added next build on that text.
                    tbl_Mainled objHeadr = getHeaderData(strTrnType, strTrNo, sqlCon, out strOutMessage);
                    strOutMessage = strOutMessage + " :ReadMain";
                    if (objHeadr != null)
                    {
                        strOutMessage = strOutMessage + " :ReadDtls";
                        objBankData = new FATranData();

                        List<tbl_Mledger> objMledger = null;

                        List<DueArray> objDue = null;
                        // getFooterData replaces the message through its out parameter. A
                        // successful read therefore ends as the transaction number followed by "
                        // :Read", with no query text.
                        bool blnRetFoot = getFooterData(strTrnType, strTrNo, strDivision, sqlCon, out objMledger, out objDue, out strOutMessage);
                        // A header that has no line rows with serial from 1 to 4999 makes this
                        // false. The returned object is then non-null but its header, line and due
                        // fields stay null. FAPDC is never filled here.
                        if (blnRetFoot)
                        {
                            objBankData.FATranHeader = objHeadr;
                            objBankData.FATranFooter = objMledger;
                            objBankData.FADue = objDue;
                            strOutMessage = strOutMessage + objHeadr.cl_trno;
                        }
                    }
                    strOutMessage = strOutMessage + " :Read";
                }
                ConnectionDAL.closeConnection(ref sqlCon);
                return objBankData;
            }
            catch (Exception ex)
            {
                objBankData = null;
                strOutMessage = ex.Message;
                return objBankData;
            }
        }

        // header
        private tbl_Mainled getHeaderData(string strTrnType, string strTrNo, SqlConnection sqlcon, out string strOutMessage)
        {
            strOutMessage = "";
            tbl_Mainled objHeadr = null;
            try
            {
                // Only the first matching row is read. Type and number are the lookup keys.
                string strQryHeadr = "select * from Mainled where TrCd =" + GlobalClass.C(strTrnType, 0) + " and TrNo =" + GlobalClass.C(strTrNo, 0);

                SQLSERVER objData = new SQLSERVER();

                SqlDataReader sqldrHeadr = objData.ExecuteReader(strQryHeadr, sqlcon);
                // When no row matches, the method returns null and the message is the query text.
                if (sqldrHeadr.HasRows)
                {
                    objHeadr = new tbl_Mainled();
                    sqldrHeadr.Read();

                    objHeadr.cl_yrcd = GlobalClass.toString(sqldrHeadr["yrcd"]);
                    // Type and number come from the arguments, not from the reader.
                    objHeadr.cl_trcd = strTrnType;
                    objHeadr.cl_trno = strTrNo;
                    // Dates are copied only when the column gives a non-empty string. They are
                    // reformatted as yyyy/MM/dd, so 5 March 2021 becomes "2021/03/05".
                    if (GlobalClass.toString(sqldrHeadr["trdt"]) != "")
                        objHeadr.cl_trdt = Convert.ToDateTime(sqldrHeadr["trdt"]).ToString("yyyy/MM/dd");
                    if (GlobalClass.toString(sqldrHeadr["refdt"]) != "")
                        objHeadr.cl_refdt = Convert.ToDateTime(sqldrHeadr["refdt"]).ToString("yyyy/MM/dd");
                    objHeadr.cl_accode = GlobalClass.toString(sqldrHeadr["accode"]);
                    objHeadr.cl_ccode = GlobalClass.toString(sqldrHeadr["ccode"]);
                    objHeadr.cl_refno = GlobalClass.toString(sqldrHeadr["refno"]);
                    objHeadr.cl_rcpy = GlobalClass.toString(sqldrHeadr["rcpy"]);
                    objHeadr.cl_descp = GlobalClass.toString(sqldrHeadr["descp"]);
                    objHeadr.cl_curcode = GlobalClass.toString(sqldrHeadr["curcode"]);
                    objHeadr.cl_dramt = GlobalClass.toString(sqldrHeadr["dramt"]);
                    objHeadr.cl_cramt = GlobalClass.toString(sqldrHeadr["cramt"]);
                    objHeadr.cl_fcrte = GlobalClass.toString(sqldrHeadr["fcrte"]);
                    objHeadr.cl_fcamt = GlobalClass.toString(sqldrHeadr["fcamt"]);
                    objHeadr.cl_lslno = GlobalClass.toString(sqldrHeadr["lslno"]);
                    objHeadr.cl_duedate = GlobalClass.toString(sqldrHeadr["duedate"]);
                    objHeadr.cl_cancelled = GlobalClass.toString(sqldrHeadr["cancelled"]);
                    objHeadr.cl_notes = GlobalClass.toString(sqldrHeadr["notes"]);
                    objHeadr.cl_bank = GlobalClass.toString(sqldrHeadr["bank"]);
                    objHeadr.cl_CONFIRMED = GlobalClass.toString(sqldrHeadr["confirmed"]);
                    objHeadr.cl_DESCX = GlobalClass.toString(sqldrHeadr["descx"]);
                    objHeadr.cl_REMARKS = GlobalClass.toString(sqldrHeadr["remarks"]);
                }
                sqldrHeadr.Close();

                // On success the query text is returned as the message.
                strOutMessage = strQryHeadr;
                return objHeadr;
            }
            catch (Exception ex)
            {
                strOutMessage = ex.Message;
                return objHeadr;
            }
        }

        // footer
        private bool getFooterData(string strTrnType, string strTrNo, string strDivision, SqlConnection sqlcon, out List<tbl_Mledger> lstMledger, out List<DueArray> lstDue, out string strOutMessage)
        {
            bool blnReturn = false;
            strOutMessage = "";
            lstMledger = null;
            lstDue = null;

            string strQry = "";

            try
            {
                SQLSERVER objData = new SQLSERVER();

                string strQryDet = "select * from Mledger where TrCd =" + GlobalClass.C(strTrnType, 0) + " and TrNo =" + GlobalClass.C(strTrNo, 0);
                // Rows with serial 0 and rows with serial 5000 or above are left out. The
                // remaining lines come back in serial order.
                strQryDet += " and SlNo <>0  and  SlNo < 5000  order by slno";

                DataSet dsdoDetl = new DataSet();
                dsdoDetl = objData.ExecuteDataSet(strQryDet, CommandType.Text, null, sqlcon);

                // The line list is always created, even when empty. Contrast the due list below,
                // which stays null when there are no rows.
                lstMledger = new List<tbl_Mledger>();
                tbl_Mledger objMledger;
                foreach (DataRow item in dsdoDetl.Tables[0].Rows)
                {
                    objMledger = new tbl_Mledger();

                    objMledger.cl_yrcd = GlobalClass.toString(item["yrcd"]);
                    objMledger.cl_trcd = strTrnType;
                    objMledger.cl_trno = strTrNo;
                    if (GlobalClass.toString(item["trdt"]) != "")
                        objMledger.cl_trdt = Convert.ToDateTime(item["trdt"]).ToString("yyyy/MM/dd");
                    objMledger.cl_accode = GlobalClass.toString(item["accode"]);
                    objMledger.cl_grpcd = GlobalClass.toString(item["grpcd"]);
                    objMledger.cl_ccode = GlobalClass.toString(item["ccode"]);
                    objMledger.cl_refno = GlobalClass.toString(item["refno"]);
                    objMledger.cl_cccode = GlobalClass.toString(item["cccode"]);
                    if (GlobalClass.toString(item["refdt"]) != "")
                        objMledger.cl_refdt = Convert.ToDateTime(item["refdt"]).ToString("yyyy/MM/dd");
                    objMledger.cl_chqno = GlobalClass.toString(item["chqno"]);
                    if (GlobalClass.toString(item["chqdt"]) != "")
                        objMledger.cl_chqdt = Convert.ToDateTime(item["chqdt"]).ToString("yyyy/MM/dd");
                    objMledger.cl_mautag = GlobalClass.toString(item["mautag"]);
                    objMledger.cl_descr = GlobalClass.toString(item["descr"]);
                    objMledger.cl_curcode = GlobalClass.toString(item["curcode"]);
                    objMledger.cl_dramt = GlobalClass.toString(item["dramt"]);
                    objMledger.cl_fdamt = GlobalClass.toString(item["fdamt"]);
                    objMledger.cl_cramt = GlobalClass.toString(item["cramt"]);
                    objMledger.cl_fcamt = GlobalClass.toString(item["fcamt"]);
                    objMledger.cl_fcrte = GlobalClass.toString(item["fcrte"]);
                    objMledger.cl_bkrte = GlobalClass.toString(item["bkrte"]);
                    objMledger.cl_Xcode = GlobalClass.toString(item["xcode"]);
                    objMledger.cl_Xgrpcd = GlobalClass.toString(item["xgrpcd"]);
                    if (GlobalClass.toString(item["duedate"]) != "")
                        objMledger.cl_duedate = Convert.ToDateTime(item["duedate"]).ToString("yyyy/MM/dd");
                    if (GlobalClass.toString(item["recondate"]) != "")
                        objMledger.cl_recondate = Convert.ToDateTime(item["recondate"]).ToString("yyyy/MM/dd");
                    objMledger.cl_adjamt = GlobalClass.toString(item["adjamt"]);
                    objMledger.cl_slno = GlobalClass.toString(item["slno"]);
                    objMledger.cl_trntype = GlobalClass.toString(item["trntype"]);
                    objMledger.cl_cancelled = GlobalClass.toString(item["cancelled"]);
                    objMledger.cl_refslno = GlobalClass.toString(item["refslno"]);
                    objMledger.cl_LCNo = GlobalClass.toString(item["lcno"]);
                    objMledger.cl_INVREF = GlobalClass.toString(item["invref"]);
                    objMledger.cl_KEYNO = GlobalClass.toString(item["keyno"]);
                    objMledger.cl_ItemCode = GlobalClass.toString(item["ItemCode"]);
                    objMledger.cl_jbcode = GlobalClass.toString(item["jbcode"]);
                    objMledger.cl_BCode = GlobalClass.toString(item["bcode"]);
                    lstMledger.Add(objMledger);
                    // The method returns true only if at least one line row was read.
                    blnReturn = true;
                }

                strQry = "Select slno,yrcd1,trcd1,trno1,slno1,adjamt,adjamtf FROM DUE";
                strQry = strQry + " WHERE TRCD = " + GlobalClass.C(strTrnType, 0);
                // The division filter is added only when a division is given. Otherwise due rows
                // from every CCode for this type and number match.
                if (GlobalClass.toString(strDivision) != "")
                    strQry = strQry + " AND CCode = " + GlobalClass.C(strDivision, 0);
                // "Order By 1" sorts on the first selected column, slno.
                strQry = strQry + " AND TRNO = " + GlobalClass.C(strTrNo, 0) + " Order By 1";

                SqlDataReader sqldrDocm = objData.ExecuteReader(strQry, sqlcon);
                if (sqldrDocm.HasRows)
                {
                    lstDue = new List<DueArray>();
                    while (sqldrDocm.Read())
                    {
                        DueArray objDue = new DueArray();
                        objDue.gdYRCD = GlobalClass.toString(sqldrDocm["yrcd1"]);
                        objDue.gdTRCD = GlobalClass.toString(sqldrDocm["trcd1"]);
                        objDue.gdTRNO = GlobalClass.toString(sqldrDocm["trno1"]);
                        objDue.gdSLNO = GlobalClass.toString(sqldrDocm["slno1"]);
                        objDue.gdADJAMT = GlobalClass.toString(sqldrDocm["adjamt"]);
                        objDue.gdADJAMTF = GlobalClass.toString(sqldrDocm["adjamtf"]);
                        // Loaded rows are tagged "OB". saveDetails retags to "DD" those whose own
                        // serial is in the caller's deleted list.
                        objDue.gdRECTAG = "OB";
                        // gdxSLNO keeps this DUE row's own serial, which saveDetails matches
                        // against the deleted list. gdSLNO holds slno1, the serial of the
                        // referenced entry.
                        objDue.gdxSLNO = GlobalClass.toString(sqldrDocm["slno"]);
                        // The current adjustment starts equal to the stored adjustment amount.
                        objDue.gdCurADJAMT = GlobalClass.toString(sqldrDocm["adjamt"]);
                        
                        lstDue.Add(objDue);
                    }
                }
                sqldrDocm.Close();

                return blnReturn;
            }
            catch (Exception ex)
            {
                blnReturn = false;
                strOutMessage = ex.Message;
                return blnReturn;
            }
        }

        // validate
        private bool ValidateData(tbl_Mainled objHeadr, List<tbl_Mledger> objFootr, out string strOutMessage)
        {
            bool blnReturn = false;
            double dblTotDrAmt = 0;
            double dblTotCrAmt = 0;
            strOutMessage = "";
            string strInvalidAcCode = "";
            bool blnRetVal = true;

            // The date check runs outside the try. An exception from it goes up to the caller's
            // catch, and a false result stops validation before any amounts are read.
            blnRetVal = GlobalClass.ValidateDate(objHeadr.cl_trdt);
            if (!blnRetVal)
            {
                blnReturn = false;
                strOutMessage = "Billdate Higher";
                return blnReturn;
            }

            try
            {
                foreach (var objItrc in objFootr)
                {
                    // Each line is rounded to 2 decimals before it is added, so the tally compares
                    // rounded sums.
                    dblTotDrAmt += Math.Round(GlobalClass.toDouble(objItrc.cl_dramt), 2);
                    dblTotCrAmt += Math.Round(GlobalClass.toDouble(objItrc.cl_cramt), 2);

                    // A line with no account code but positive foreign amounts, or with an account
                    // code but no description, is flagged. If several lines fail, only the last
                    // line's message is kept.
                    if (GlobalClass.toString(objItrc.cl_accode) == "" && (GlobalClass.toDouble(objItrc.cl_fdamt) + GlobalClass.toDouble(objItrc.cl_fcamt)) > 0)
                        strInvalidAcCode = "Invalid Item Account";
                    else if (GlobalClass.toString(objItrc.cl_accode) != "" && GlobalClass.toString(objItrc.cl_descr) == "")
                        strInvalidAcCode = "Invalid Item Description";
                }

                // The checks run in order: type, number, description, tally, then line errors.
                // Only the first failure is reported.
                if (GlobalClass.toString(objHeadr.cl_trcd) == "")
                    strOutMessage = "Invalid Transaction Type";
                else if (GlobalClass.toString(objHeadr.cl_trno) == "")
                    strOutMessage = "Invalid Transaction No";
                else if (GlobalClass.toString(objHeadr.cl_descp).Trim() == "")
                    strOutMessage = "Invalid Description";
                else if (Math.Abs(dblTotDrAmt - dblTotCrAmt) > 1)
                    strOutMessage = "Debit Credit Tally Error";
                else if (GlobalClass.toString(strInvalidAcCode).Trim() != "")
                    strOutMessage = strInvalidAcCode;
                else
                    blnReturn = true;

                return blnReturn;
            }
            catch (Exception ex)
            {
                strOutMessage = " validation ; " + ex.Message;
                return blnReturn;
            }
        }

        private bool ValidateUserRights(tbl_Mainled objHeadr, out string strOutMessage)
        {
            bool blnReturn = false;
            strOutMessage = "";

            try
            {
                blnReturn = true;
                return blnReturn;
            }
            catch (Exception ex)
            {
                strOutMessage = ex.Message;
                return blnReturn;
            }
        }

        // save details
        private bool saveDetails(string strVocherNo, List<tbl_Mledger> objTrnDtls, List<DueArray> objDue, List<string> DeletedArray, string strCompany, string strTrnType, string strAcYear, string strTrNo, string strRefNo, string strRefDt, out string strOutMessage, SqlConnection sqlcon, SqlTransaction sqltran)
        {
            strOutMessage = "";
            bool blnRetVal = false;

            string strEvent = "1";

            try
            {
                // DeletedArray has to be non-null here. When it has entries, objDue has to be
                // non-null as well.
                if (DeletedArray.Count > 0)
                {
                    strOutMessage = "T2";
                    SQLSERVER objData = new SQLSERVER();
                    foreach (string strItem in DeletedArray)
                    {
                        foreach (DueArray objItem in objDue)
                        {
                            // Each due row whose own serial matches a deleted serial is tagged
                            // "DD", so that CallDueSaveEntry receives the removals.
                            if (objItem.gdxSLNO == GlobalClass.toString(strItem))
                                objItem.gdRECTAG = "DD";
                        }
                    }
                    objData = null;
                }

                // delete details
                deleteDetails(strVocherNo, objTrnDtls[0].cl_trcd, out strOutMessage, sqlcon, sqltran);

                strEvent = "2";
                // Due entries are processed before any line is inserted. If this call fails, the
                // method returns false with the call's message.
                if (GlobalClass.CallDueSaveEntry(objTrnDtls, strVocherNo, objDue, strCompany, strTrnType, strAcYear, strTrNo, strRefNo, strRefDt, sqlcon, sqltran, out strOutMessage))
                {
                    foreach (tbl_Mledger objItem in objTrnDtls)
                    {
                        // save details
                        strEvent = "3";
                        // Lines with a blank account code are skipped, not stored.
                        if (GlobalClass.toString(objItem.cl_accode).Trim() != "")
                        {
                            strEvent = "4";
                            objItem.cl_trno = strVocherNo;
                            // With a rate of exactly 1, foreign amounts are rounded to 2 decimals.
                            // Any other rate rounds them to 3 decimals, so 12.3456 becomes 12.346.
                            if (GlobalClass.toDouble(objItem.cl_fcrte) == 1)
                            {
                                objItem.cl_fdamt = GlobalClass.toString(Math.Round(GlobalClass.toDouble(objItem.cl_fdamt), 2));
                                objItem.cl_fcamt = GlobalClass.toString(Math.Round(GlobalClass.toDouble(objItem.cl_fcamt), 2));
                            }
                            else
                            {
                                objItem.cl_fdamt = GlobalClass.toString(Math.Round(GlobalClass.toDouble(objItem.cl_fdamt), 3));
                                objItem.cl_fcamt = GlobalClass.toString(Math.Round(GlobalClass.toDouble(objItem.cl_fcamt), 3));
                            }
                            // Base debit and credit amounts are always rounded to 2 decimals
                            // before storing.
                            objItem.cl_dramt = GlobalClass.toString(Math.Round(GlobalClass.toDouble(objItem.cl_dramt), 2));
                            objItem.cl_cramt = GlobalClass.toString(Math.Round(GlobalClass.toDouble(objItem.cl_cramt), 2));

                            if (DMCreation.insert(objItem, sqlcon, sqltran) > 0)
                            {
                                // The method returns true only if at least one line was inserted.
                                // A list whose account codes are all blank returns false, and the
                                // caller rolls back.
                                blnRetVal = true;
                            }
                            else
                            {
                                // The first failed line insert stops the loop. Lines already
                                // inserted stay pending in the transaction until the caller rolls
                                // it back.
                                strOutMessage = "Error in Transaction Detail Creation";
                                return false;
                            }
                        }
                    }
                }

                return blnRetVal;
            }
            catch (Exception ex)
            {
                strOutMessage = ex.Message;
                return blnRetVal;
            }
        }
        
        // delete details
        private bool deleteDetails(string strVocherNo, string strTrnType, out string strOutMessage, SqlConnection sqlcon, SqlTransaction sqltran)
        {
            strOutMessage = "";
            bool blnReturn = false;
            try
            {
                // delete details
                tbl_Mledger objMledger = new tbl_Mledger();
                objMledger.cl_trcd = strTrnType;
                objMledger.cl_trno = strVocherNo;
                // Success means more than zero rows were removed. Deleting from a voucher with no
                // lines returns false.
                if (DMCreation.delete(objMledger, sqlcon, sqltran) > 0)
                {
                    blnReturn = true;
                }

                return blnReturn;
            }
            catch (Exception ex)
            {
                strOutMessage = ex.Message;
                return blnReturn;
            }
        }
    }
}
