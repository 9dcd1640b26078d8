/*
 * Saves, edits, deletes and reads accounting vouchers made of one Mainled header row, Mledger
 * detail lines and Due matching rows, each write running in one SqlTransaction on a connection
 * opened through ConnectionDAL. insert and update run ValidateData first and delete runs
 * ValidateUserRights; each then writes the header through DMCreation and hands the same connection
 * and transaction to the detail helpers. They commit and call GlobalClass.AuditUpdate only when
 * every step reports success, and roll back otherwise. SaveDetail drives the detail write: it
 * handles removed serials, deletes the stored Mledger rows, writes Due matches through
 * CallDueSaveEntry and InsertDue, and then re-inserts the lines with saveMLedger. getdetails reads
 * a voucher back into a FATranData, with Due rows tagged "OB" so a later save can match them to
 * lines by serial number again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SeldaRix;
using System.Data.SqlClient;
using System.Data;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
namespace SeldaRix
   
{
    /// <summary>
    /// Holds no fields; the methods work on their arguments and on GlobalClass.AC_DATABASE, which
    /// each public entry point sets before opening its connection.
    /// </summary>
    public class FaTranLedger
    {
     
        /// <summary>
        /// Creates a new voucher: a number is chosen, the header is inserted, then SaveDetail
        /// writes lines and dues, all under one transaction. strTrNo receives the final number only
        /// on success. strOutMessage ends with the step marker appended, so a full success reads
        /// "T6,6".
        /// </summary>
        public bool insert(tbl_Mainled objMainled, List<tbl_Mledger> objMledger, List<DueArray> objDue,List<tbl_PDC> objPDC, List<string> DeletedArray, string strCompany, string strDatabase, string strTrnType, string strAcYear, string UserID,out string strTrNo, string strRefNo, string strRefDt, out string strOutMessage)
        {
            strOutMessage = "";
            strTrNo = "";
            bool bReturn = false;
            SqlConnection sqlcon = null;
            SqlTransaction sqltran = null;
            // cStep records how far the method got; the catch block puts it in front of the
            // message, so an exception during the header insert reads like "4,,<error text>".
            string cStep = "1";
            try
            {
                // Validation runs before any connection is opened, so a failed check returns false
                // with its reason and nothing is written.
                if (!ValidateData(objMainled, objMledger, out strOutMessage))
                    return bReturn;

                cStep = "2";

                string strvouchno = "";
                // AC_DATABASE is static, so the database name set here is the value every
                // GlobalClass caller sees from now on.
                GlobalClass.AC_DATABASE = strDatabase;

                // If the connection can't be opened nothing is written and false comes back, with
                // strOutMessage still holding what ValidateData left there, which is empty after a
                // passed check.
                if (SeldaRix.ConnectionDAL.openConnection(ref sqlcon))
                {
                    cStep = "3";

                    sqltran = sqlcon.BeginTransaction();
                    

                    //////// Transaction Voucher no generated ===========================================================================
                    if (GlobalClass.toString(objMainled.cl_trcd).ToUpper() == "INVC")
                    {
                        strvouchno = GlobalClass.toString(objMainled.cl_trno).ToUpper();

                    }
                    else if (GlobalClass.toString(objMainled.cl_trcd).ToUpper() == "SAIN" || GlobalClass.toString(objMainled.cl_trcd).ToUpper() == "SCEI")
                    {
                        strvouchno = GlobalClass.CheckNewNo(strDatabase, "Mainled", objMainled.cl_trno, "trno", "trcd in ('SAIN','SCEI')  ", out strOutMessage);

                    }
                    else
                    {
                        // Single quotes in the code are doubled before it goes into the SQL
                        // literal, e.g. A'B becomes A''B.
                        strvouchno = GlobalClass.CheckNewNo(strDatabase, "Mainled", objMainled.cl_trno, "trno", "trcd ='" + GlobalClass.toString(objMainled.cl_trcd).Replace("'", "''") + "' ", out strOutMessage);
                    }
                    // The header carries the chosen number from here on, so the header insert,
                    // SaveDetail and the audit call all use the same value.
                    objMainled.cl_trno = strvouchno;

                    cStep = "4";

                    
                    // The header row goes in before any detail row; a result of zero or less
                    // counts as failure and leads straight to the rollback.
                    if (DMCreation.insert(objMainled, sqlcon, sqltran) > 0)
                    {
                        cStep = "5";

                        //Save Detail Part

                        if (SaveDetail(strvouchno, objMledger,objDue,objPDC,DeletedArray, strCompany, false, strTrnType, strAcYear, strTrNo, strRefNo, strRefDt, sqlcon, sqltran, out strOutMessage))
                        {

                            cStep = "6";

                            bReturn = true;
                            strTrNo = strvouchno;
                        }
                        // Appended whether SaveDetail succeeded or not; on a detail failure its
                        // own text is kept, e.g. "Due Insertion Error,5".
                        strOutMessage = strOutMessage + "," + cStep;
                    }
                    else
                        strOutMessage = "Error in Transaction Header Creation";

                    // The audit call with action "A" runs after Commit, so it is outside the
                    // transaction; an exception from it reaches the catch with bReturn already
                    // true, and the method then returns true with the error text.
                    if (bReturn)
                    {
                        sqltran.Commit();
                        GlobalClass.AuditUpdate("01", "ACC", "", objMainled.cl_trcd, objMainled.cl_trno, "", "A", UserID);
                    }
                    else
                        sqltran.Rollback();
                }

                cStep = "7";

                ConnectionDAL.closeConnection(ref sqlcon);

                return bReturn;
            }
            catch (Exception e)
            {
                // The open transaction is handed to releaseConnection together with the
                // connection; bReturn is still false here unless the exception came after Commit.
                strOutMessage =  cStep  + "," + strOutMessage + "," + e.Message;
                ConnectionDAL.releaseConnection(ref sqlcon, sqltran);
                return bReturn;
            }
        }

        /// <summary>
        /// Edits an existing voucher under its current number: the header is updated, then
        /// SaveDetail with isEditFlag true replaces the detail lines, and the transaction commits
        /// only if both succeed. Unlike insert, no new number is drawn, and a failed validation is
        /// also passed to GlobalClass.NoteError.
        /// </summary>
        public bool update(tbl_Mainled objMainled, List<tbl_Mledger> objMledger,List<DueArray> objDue, List<tbl_PDC> objPDC,List<string> DeletedArray, string strCompany, string strDatabase, string strTrnType, string strAcYear,string UserID, out string strTrNo, string strRefNo, string strRefDt, out string strOutMessage)
        {
            strOutMessage = "";
            strTrNo = "";
            bool bReturn = false;
            SqlConnection sqlcon = null;
            SqlTransaction sqltran = null;
            try
            {
                if (!ValidateData(objMainled, objMledger, out strOutMessage))
                {
                    GlobalClass.NoteError(strOutMessage);
                    return bReturn;
                }

                string strvouchno = "";
                GlobalClass.AC_DATABASE = strDatabase;

                if (SeldaRix.ConnectionDAL.openConnection(ref sqlcon))
                {
                    sqltran = sqlcon.BeginTransaction();
                    // objMain[0] is the caller's header with the new values; objMain[1] carries
                    // only cl_trno and cl_trcd, the same pair getHeaderData queries by, and both
                    // go to DMCreation.update together.
                    tbl_Mainled[] objMain = new tbl_Mainled[2];

                    objMain[0] = new tbl_Mainled();
                    objMain[0] = objMainled;

                    objMain[1] = new tbl_Mainled();
                    objMain[1].cl_trno = objMainled.cl_trno;
                    objMain[1].cl_trcd = objMainled.cl_trcd;

                    objMainled.cl_trno = objMainled.cl_trno;

                    // A result of zero or less ends in rollback with "Error in Transaction Header
                    // Updation" and SaveDetail is never called.
                    if (DMCreation.update(objMain, sqlcon, sqltran) > 0)
                    {
                        strvouchno = objMainled.cl_trno;

                        // strTrNo is still the empty string set at the top when passed on; it is
                        // only filled after SaveDetail succeeds.
                        if (SaveDetail(strvouchno, objMledger, objDue, objPDC, DeletedArray,strCompany, true, strTrnType, strAcYear, strTrNo, strRefNo, strRefDt, sqlcon, sqltran, out strOutMessage))
                        {
                            bReturn = true;
                            strTrNo = strvouchno;
                        }
                    }
                    else
                        strOutMessage = "Error in Transaction Header Updation";

                    if (bReturn)
                    {
                        sqltran.Commit();
                        // Audit action "E" is recorded after Commit, outside the transaction.
                        GlobalClass.AuditUpdate("01", "ACC", "", objMainled.cl_trcd, objMainled.cl_trno, "", "E", UserID);

                    }
                    else
                        sqltran.Rollback();
                }
                ConnectionDAL.closeConnection(ref sqlcon);

                return bReturn;
            }
            catch (Exception e)
            {
                // Unlike insert there is no step marker: the message is whatever was set so far, a
                // comma, then the exception text.
                strOutMessage = strOutMessage + "," +e.Message;
                ConnectionDAL.releaseConnection(ref sqlcon, sqltran);
                return bReturn;
            }
        }


        /// <summary>
        /// Removes a voucher: the Mainled header first, then its Mledger lines through
        /// deleteDetails, in one transaction. Only cl_trno and cl_trcd of objMainled are used. Both
        /// deletes must report at least one row; if the header goes but deleteDetails reports zero
        /// lines, the header delete is rolled back too.
        /// </summary>
        public bool delete(tbl_Mainled objMainled, string strDatabase, string strTrnType,string UserID ,out string strOutMessage)
        {
            strOutMessage = "";
            bool bReturn = false;
            SqlConnection sqlcon = null;
            SqlTransaction sqltran = null;
            try
            {
                if (!ValidateUserRights(objMainled, out strOutMessage))
                    return bReturn;

                GlobalClass.AC_DATABASE = strDatabase;

                if (ConnectionDAL.openConnection(ref sqlcon))
                {
                    sqltran = sqlcon.BeginTransaction();

                    // Only the two key fields are copied, so DMCreation.delete receives no other
                    // header values.
                    tbl_Mainled objDelete = new tbl_Mainled();
                    objDelete.cl_trno = objMainled.cl_trno;
                    objDelete.cl_trcd = objMainled.cl_trcd;

                    objMainled.cl_trno = objMainled.cl_trno;

                    if (DMCreation.delete(objDelete, sqlcon, sqltran) > 0)
                    {

                        // deleteDetails works from the same trno and trcd and shares the
                        // transaction; its message becomes this method's message, empty when it
                        // simply found no lines.
                        if (deleteDetails(objMainled.cl_trno, objMainled.cl_trcd,out strOutMessage, sqlcon, sqltran))
                        {
                            bReturn = true;
                        }
                    }
                    else
                        strOutMessage = "Error in Transaction Header Deletion";

                    if (bReturn)
                    {
                        sqltran.Commit();
                        // Audit action "D" is recorded after Commit, outside the transaction.
                        GlobalClass.AuditUpdate("01", "ACC", "", objMainled.cl_trcd, objMainled.cl_trno, "", "D", UserID);
                    }
                    else
                        sqltran.Rollback();
                }
                ConnectionDAL.closeConnection(ref sqlcon);

                return bReturn;
            }
            catch (Exception e)
            {
                strOutMessage = strOutMessage + "," + e.Message;
                ConnectionDAL.releaseConnection(ref sqlcon, sqltran);
                return bReturn;
            }
        }


        /// <summary>
        /// Writes all detail data for voucher sVouchNo on the caller's connection and transaction;
        /// it never commits or rolls back, so the caller decides from the returned bool. Order:
        /// removed serials are handled, the stored Mledger rows are deleted, Due matches are
        /// written, and only then are the lines inserted by saveMLedger. strOutMessage moves
        /// through markers "T1" to "T6" as steps pass.
        /// </summary>
        public bool SaveDetail(string sVouchNo, List<tbl_Mledger> objMledger,List<DueArray> objDue,List<tbl_PDC> objPDC, List<string> DeletedArray, string strCompany, bool isEditFlag, string strTrnType, string strAcYear, string strTrNo, string strRefNo, string strRefDt, SqlConnection sqlcon, SqlTransaction sqltran,  out string strOutMessage)
        {
            string strKeyPerson = "";
            strOutMessage = "";
           
                int i = 0;
                int j = 0;
                int k = 0;
                string strTran = "";
                string strItemRetDetNo = "";
            try
            {
                strKeyPerson = "";



                bool bReturn = true;

            
                strOutMessage = "T1";
                // DeletedArray holds serials of lines that were removed; each is compared as text
                // with DueArray.gdxSLNO and, for RCBK vouchers, as an integer with PDC.dslno.
                if (DeletedArray.Count > 0)
                {
                    strOutMessage = "T2";

                    SQLSERVER objSql = new SQLSERVER();
                    foreach (string delrow in DeletedArray)
                    {
                        // For "RCBK" each removed serial clears dtrno and dslno on the 'RCPD' PDC
                        // rows of strCompany that pointed at this voucher and serial, so those PDC
                        // rows are no longer tied to the line.
                        if (strTrnType == "RCBK")
                        {
                            strKeyPerson = "Update PDC Set dtrno = null, dslno = null WHERE CompCode =" + GlobalClass.C(strCompany, 0);
                            strKeyPerson = strKeyPerson + " AND TRCD  = 'RCPD'";
                            strKeyPerson = strKeyPerson + " AND dtrno =" + GlobalClass.C(sVouchNo, 0) + " AND dslno = " + GlobalClass.toInt(delrow);
                            objSql.ExecuteNonQuery(strKeyPerson, CommandType.Text, null, sqlcon, sqltran);
                        }
                        // Tagging a due "DD" keeps it out of InsertDue, which only writes dues
                        // tagged "NE" or "OB"; e.g. removed serial "3" drops every due whose
                        // gdxSLNO is "3".
                        foreach (DueArray dr in objDue)
                        {
                            if (dr.gdxSLNO == GlobalClass.toString(delrow)) dr.gdRECTAG = "DD";
                        }
                    }

                    objSql = null;
                }
                // All stored Mledger rows of this voucher are deleted before the lines are
                // inserted again, so an edit replaces the lines instead of adding to them.
                // objMledger must hold at least one line because its first entry supplies cl_trcd;
                // an empty list throws here and the catch returns false with the exception text.
                deleteDetails(sVouchNo, objMledger[0].cl_trcd, out strOutMessage, sqlcon, sqltran);

                strOutMessage = "T3";
                if (!bReturn)
                    return bReturn;

                strKeyPerson = "";
                if (!isEditFlag)
                {
                    // strTrnType is passed on unchanged below; isEditFlag only decides this local
                    // value.
                    strKeyPerson = strTrnType + strTrnType;
                }

                bReturn = false;

                GlobalClass.NoteError("Start5 ");
                strOutMessage = "T4";

                
                
                // Due rows are written before the ledger lines; if CallDueSaveEntry fails,
                // saveMLedger is never reached and the due error text stays in strOutMessage for
                // the caller.
                if (CallDueSaveEntry(objMledger, sVouchNo, objDue, strCompany, strTrnType, strAcYear, strTrNo, strRefNo, strRefDt, sqlcon, sqltran, out strOutMessage))
                {
                    GlobalClass.NoteError("Start6 ");
                    strOutMessage = "T5";
                    bReturn = true;

                    // saveMLedger's result decides the final value; "T6" is set only when it
                    // succeeded, otherwise its own message, empty unless it threw, is returned.
                    if (saveMLedger(sVouchNo, objMledger, out strOutMessage, sqlcon, sqltran))
                    {
                        GlobalClass.NoteError("Start6 ");
                        strOutMessage = "T6";
                        bReturn = true;
                    }
                    else
                        bReturn = false;
                }
                
                return bReturn;
            }
            catch (Exception e)
            {
                // An exception replaces the step marker with the exception text; the transaction
                // is left for the caller to roll back.
                strOutMessage = e.Message;
                return false;
            }
            finally { }
        }

        /// <summary>
        /// Forwards to InsertDue, whose parameter order puts strTrnType before strCompany, and
        /// returns InsertDue's result and message unchanged.
        /// </summary>
        public bool CallDueSaveEntry(List<tbl_Mledger> objMledger, string sVouchNo, List<DueArray> objDue, string strCompany, string strTrnType, string strAcYear, string strTrNo, string strRefNo, string strRefDt, SqlConnection sqlcon, SqlTransaction sqltran, out string strOutMessage)
        {
            string strKeyPerson = "";
            bool bReturn = false;
            strOutMessage = "";
            try
            {
                int k = 0;
                string strSlnos = "";
                if (InsertDue(objMledger, sVouchNo, objDue, strTrnType, strCompany, strAcYear, strTrNo, strRefNo, strRefDt, sqlcon, sqltran, out strOutMessage))
                    bReturn = true;
               
                return bReturn;
            }
            catch (Exception e)
            {
                strOutMessage = e.Message;
                return false;
            }
            finally { }
        }

        /// <summary>
        /// Writes the Due rows that link each ledger line to earlier Due entries and raises the
        /// adjusted amount on those entries. For each line flagged adj with cl_adjamt above zero,
        /// every DueArray item with the same serial and tag "NE" or "OB" yields one linking row and
        /// one UPDATE on the matched entry; a balancing row follows when the matched items summed
        /// to a nonzero adjustment. The first failed insert or update returns false at once,
        /// leaving earlier rows for the caller's rollback.
        /// </summary>
        private bool InsertDue(List<tbl_Mledger> objMledger, string sVouchNo, List<DueArray> arDue, string strTrnType, string strCompany, string strAcYear, string strTrNo, string strRefNo, string strRefDt, SqlConnection sqlcon, SqlTransaction sqltran, out string strOutMessage)
        {
            strOutMessage = "";
            int i, j;
            tbl_Due tblDue;
            bool bReturn;
            double dblAdjAmt, dblcramt;
            try
            {
                bReturn = true;
                dblAdjAmt = 0;
                dblcramt = 0;
                string sqlstr;
                SQLSERVER objsql = new SQLSERVER();
                string[] efld;

                foreach (tbl_Mledger lin in objMledger)
                {

                    // Lines not flagged adj, or whose cl_adjamt is zero or negative, write no Due
                    // rows at all, even if DueArray has items for their serial.
                    if (GlobalClass.toDouble(lin.cl_adjamt) > 0 && GlobalClass.toBoolean(lin.adj))
                    {

                        // Both totals restart for every line, so one line's matches never count
                        // toward another's.
                        dblcramt = 0;

                        dblAdjAmt = 0;
                        foreach (DueArray dr in arDue)
                        {
                            // gdxSLNO ties a due item to the ledger line by serial; the comparison
                            // is on text after GlobalClass.toString, so both sides must write the
                            // serial the same way.
                            if (dr.gdxSLNO == GlobalClass.toString(lin.cl_slno) && (dr.gdRECTAG== "NE" || dr.gdRECTAG== "OB"))
                            {

                                // The new row is keyed by this voucher and line (strAcYear,
                                // strTrnType, sVouchNo, line serial), while the fields ending in 1
                                // set below point at the matched entry.
                                tblDue = new tbl_Due();
                                tblDue.cl_accode = GlobalClass.toString(lin.cl_accode);
                                tblDue.cl_ccode = GlobalClass.toString(lin.cl_ccode);
                                tblDue.cl_compcode = strCompany;
                                tblDue.cl_yrcd = strAcYear;
                                tblDue.cl_trcd = strTrnType;
                                tblDue.cl_trno = sVouchNo;
                                tblDue.cl_slno = GlobalClass.toString(lin.cl_slno);
                                tblDue.cl_trdt = lin.cl_trdt;
                                tblDue.cl_curcode = GlobalClass.toString(lin.cl_curcode);
                                tblDue.cl_jbcode = GlobalClass.toString(lin.cl_jbcode);

                                // Fetches refno, refdt and trdt of the matched entry from the due
                                // table by its yrcd, trno and slno, with gdTRCD as the value
                                // sought in trcd; yrcd and trno are quote-doubled and slno is
                                // written as a number.
                                efld = GlobalClass.SEEK(dr.gdTRCD, "trcd", "due", "yrcd='" + GlobalClass.toString(dr.gdYRCD).Replace("'", "''") + "' and trno='" + GlobalClass.toString(dr.gdTRNO).Replace("'", "''") + "' and slno=" + GlobalClass.toDouble(dr.gdSLNO).ToString(), "refno,refdt,trdt", sqlcon, sqltran);

                                // When the lookup returns values the linking row copies the
                                // matched entry's reference and date into refno, refdt and trdt1;
                                // on null it falls back to strRefNo and strRefDt with trdt1 null.
                                // Either way its debit, credit and f-amounts are zero, so the
                                // amount it holds is the adjustment set below.
                                if (efld != null)
                                {
                                    tblDue.cl_refno = efld[0];
                                    tblDue.cl_refdt = efld[1];
                                    tblDue.cl_trdt1 = efld[2];
                                    tblDue.cl_dramt = "0";
                                    tblDue.cl_cramt = "0";
                                    tblDue.cl_fdamt = "0";
                                    tblDue.cl_fcamt = "0";
                                }
                                else
                                {
                                    tblDue.cl_refno = GlobalClass.toString(strRefNo);
                                    tblDue.cl_refdt = GlobalClass.toString(strRefDt);
                                    tblDue.cl_trdt1 = null;
                                    tblDue.cl_dramt = "0";
                                    tblDue.cl_cramt = "0";
                                    tblDue.cl_fdamt = "0";
                                    tblDue.cl_fcamt = "0";
                                }


                                // Both adjamt and adjamtf take the item's gdADJAMT, and cleardt
                                // takes the line's date.
                                tblDue.cl_adjamt = dr.gdADJAMT;
                                tblDue.cl_adjamtf = dr.gdADJAMT;
                                tblDue.cl_yrcd1 = dr.gdYRCD;
                                tblDue.cl_trcd1 = dr.gdTRCD;
                                tblDue.cl_trno1 = dr.gdTRNO;
                                tblDue.cl_slno1 = dr.gdSLNO;
                                tblDue.cl_cleardt = lin.cl_trdt;

                                // Running total of this line's matched adjustments; e.g. items of
                                // 200 and 150 give 350, and any nonzero total triggers the
                                // balancing row after the loop.
                                dblAdjAmt = dblAdjAmt + GlobalClass.toDouble(dr.gdADJAMT);

                                if (DMCreation.insert(tblDue, sqlcon, sqltran) > 0)
                                {
                                     
                                }
                                else
                                {
                                    strOutMessage = "Due Insertion Error";
                                    bReturn = false;
                                    return bReturn;
                                }
                                tblDue = null;

                                // Items without a trcd or trno still get the linking row but no
                                // UPDATE, because there is no entry to address.
                                if (dr.gdTRCD != "" && dr.gdTRNO != "")
                                {
                                    // The matched entry's adjamt and adjamtf both grow by the
                                    // item's amount, e.g. adjamt 300 with an item of 200 becomes
                                    // 500. isnull(slno,0) lets an entry with a null serial be
                                    // reached by an item whose gdSLNO converts to 0.
                                    sqlstr = "Update Due set adjamt=adjamt+" + GlobalClass.toDouble(dr.gdADJAMT).ToString() + ",";
                                    sqlstr = sqlstr + "adjamtf=adjamtf+" + GlobalClass.toDouble(dr.gdADJAMT).ToString();
                                    sqlstr += " where 1=1 ";
                                    sqlstr = sqlstr + " and yrcd ='" + GlobalClass.toString(dr.gdYRCD).Replace("'", "''") + "'";
                                    sqlstr = sqlstr + " and trcd ='" + GlobalClass.toString(dr.gdTRCD).Replace("'", "''") + "'";
                                    sqlstr = sqlstr + " and trno ='" + GlobalClass.toString(dr.gdTRNO).Replace("'", "''") + "'";
                                    sqlstr = sqlstr + " and isnull(slno,0) =" + GlobalClass.toDouble(dr.gdSLNO).ToString();
                                    // Zero affected rows means no Due entry matched all four keys;
                                    // that counts as a matching error and aborts the whole save.
                                    if (objsql.ExecuteNonQuery(sqlstr, CommandType.Text, null, sqlcon, sqltran) > 0)
                                    {
                                        GlobalClass.NoteError("Due6.1");
                                    }
                                    else
                                    {
                                        GlobalClass.NoteError(sqlstr);
                                        strOutMessage = "Error on Matching; Check Company of Matched Entries";
                                        bReturn = false;
                                        return bReturn;
                                    }
                                }
                                
                            }

                        }
                        if (!bReturn) break;
                        // dblAdjAmt stays zero when no item matched or every matched amount was
                        // zero, and then no balancing row is written for the line.
                        if (dblAdjAmt != 0)
                        {
                            GlobalClass.NoteError("Due8");
                            // The balancing row is keyed like the linking rows but has empty
                            // fields ending in 1, slno1 "0", zero adjustment, and the voucher's
                            // own strRefNo and strRefDt.
                            tblDue = new tbl_Due();
                            dblAdjAmt = GlobalClass.toDouble(lin.cl_adjamt) - dblAdjAmt;
                            dblcramt = GlobalClass.toDouble(lin.cl_fcamt) + GlobalClass.toDouble(lin.cl_fdamt) - dblcramt;
                            tblDue.cl_accode = GlobalClass.toString(lin.cl_accode);
                            tblDue.cl_ccode = GlobalClass.toString(lin.cl_ccode);
                            tblDue.cl_compcode = strCompany;
                            tblDue.cl_yrcd = strAcYear;
                            tblDue.cl_trcd = strTrnType;
                            tblDue.cl_trno = sVouchNo;
                            tblDue.cl_slno = GlobalClass.toString(lin.cl_slno);
                            tblDue.cl_trdt = lin.cl_trdt;
                            tblDue.cl_curcode = GlobalClass.toString(lin.cl_curcode);

                            tblDue.cl_refno = GlobalClass.toString(strRefNo);
                            tblDue.cl_refdt = GlobalClass.toString(strRefDt);
                            // Each amount keeps the line's positive value or becomes 0; fdamt
                            // feeds both dramt and fdamt, fcamt feeds both cramt and fcamt, e.g.
                            // fdamt 250 and fcamt 0 give dramt "250" and cramt "0".
                            tblDue.cl_dramt = ((GlobalClass.toDouble(lin.cl_fdamt) > 0) ? GlobalClass.toDouble(lin.cl_fdamt) : 0).ToString();
                            tblDue.cl_cramt = ((GlobalClass.toDouble(lin.cl_fcamt) > 0) ? GlobalClass.toDouble(lin.cl_fcamt) : 0).ToString();

                            tblDue.cl_fdamt = ((GlobalClass.toDouble(lin.cl_fdamt) > 0) ? GlobalClass.toDouble(lin.cl_fdamt) : 0).ToString();
                            tblDue.cl_fcamt = ((GlobalClass.toDouble(lin.cl_fcamt) > 0) ? GlobalClass.toDouble(lin.cl_fcamt) : 0).ToString();
                            tblDue.cl_adjamt = "0";
                            tblDue.cl_adjamtf = "0";
                            tblDue.cl_yrcd1 = "";
                            tblDue.cl_trcd1 = "";
                            tblDue.cl_trno1 = "";
                            tblDue.cl_slno1 = "0";
                            tblDue.cl_cleardt = lin.cl_trdt;
                            // A failed insert here returns false without setting strOutMessage, so
                            // the caller sees an empty message.
                            if (DMCreation.insert(tblDue, sqlcon, sqltran) > 0)
                            {
                            }
                            else
                            {
                                bReturn = false;
                                return bReturn;
                            }
                            tblDue = null;
                        }
                    }
                }


                return bReturn;
            }
            catch (Exception e)
            {
                // Any exception, from the lookup, an insert or an update, ends the method with
                // false and its text.
                strOutMessage = e.Message;
                return false;
            }
        }


        /// <summary>
        /// Loads a stored voucher: the header by trcd and trno, then the lines, linked PDC rows and
        /// Due matches. It returns null when either key is blank, the header is missing, the
        /// connection fails or anything throws; when the header exists but no lines do, it returns
        /// a FATranData with none of its parts set.
        /// </summary>
        public FATranData getdetails(string strDatabase, string strTrnType, string strDivision , string strTrNo, out string strOutMessage)
        {
            strOutMessage = "";
            FATranData objReturn = null;

            SqlConnection sqlcon = null;
            try
            {
                // Trim on a null argument throws, which the catch turns into a null result with
                // the exception text.
                if (strTrnType.Trim() == "")
                {
                    strOutMessage = "Transaction Type Not Found";
                    return objReturn;
                }
                if (strTrNo.Trim() == "")
                {
                    strOutMessage = "Transaction No. Not Found";
                    return objReturn;
                }

                GlobalClass.AC_DATABASE = strDatabase;

                if (SeldaRix.ConnectionDAL.openConnection(ref sqlcon))
                {
                    //get heade data
                    tbl_Mainled objHeader = getHeaderData(strTrnType, strTrNo, sqlcon, out strOutMessage);
                    // The query text from getHeaderData gets " :ReadMain" appended, but on the
                    // full path getFooterData resets the message, so a successful read of voucher
                    // 00123 ends as "00123 :Read"; a missing header ends as "<query> :ReadMain
                    // :Read".
                    strOutMessage = strOutMessage + " :ReadMain";
                    if (objHeader != null)
                    {
                        strOutMessage = strOutMessage + " :ReadDtls";
                        objReturn = new FATranData();
                        List<tbl_Mledger> objFooter = null;
                        List<tbl_PDC> objPDCDetail = null;
                        List<DueArray> objDue = null;

                        bool bhasrows = getFooterData(strTrnType, strTrNo, strDivision, sqlcon, out objFooter,out objPDCDetail,out objDue, out strOutMessage);
                        
                        // bhasrows is true only when at least one Mledger line was read; the PDC
                        // and Due lists may still be null.
                        if (bhasrows)
                        {

                            objReturn.FATranHeader = objHeader;
                            objReturn.FATranFooter = objFooter;
                            objReturn.FADue = objDue;
                            objReturn.FAPDC = objPDCDetail;
                            strOutMessage = strOutMessage + objHeader.cl_trno;

                        }
                    }
                    strOutMessage = strOutMessage + " :Read";
                }

                // Both readers run on this one connection without a transaction, and each reader
                // is closed before the next query starts.
                ConnectionDAL.closeConnection(ref sqlcon);

                return objReturn;
            }
            catch (Exception e)
            {
                objReturn = null;
                strOutMessage = e.Message;


                return objReturn;
            }
        }

        /// <summary>
        /// Maps the Mainled row with the given trcd and trno to a tbl_Mainled, or returns null when
        /// there is none. trcd and trno are copied from the arguments, trdt is reformatted to
        /// yyyy/MM/dd when present, and every other column, refdt and duedate included, is kept as
        /// GlobalClass.toString gives it. The query text is returned in strOutMessage whether or
        /// not a row was found.
        /// </summary>
        private tbl_Mainled getHeaderData(string strTrnType, string strTrNo, SqlConnection sqlcon, out string strOutMessage)
        {
            strOutMessage = "";
            tbl_Mainled objReturn = null;

            try
            {

                string strquery = "select * from Mainled where TrCd =" + GlobalClass.C(strTrnType, 0) + " and TrNo =" + GlobalClass.C(strTrNo, 0);
                SQLSERVER _objSql = new SQLSERVER();
                SqlDataReader reader = _objSql.ExecuteReader( strquery, sqlcon);

                // Only the first row is read even if the query matches several.
                if (reader.HasRows)
                {
                    objReturn = new tbl_Mainled();
                    reader.Read();
                    objReturn.cl_yrcd = GlobalClass.toString(reader["yrcd"]);
                    objReturn.cl_trcd = strTrnType;
                    objReturn.cl_trno = strTrNo;
                    if (GlobalClass.toString(reader["trdt"]) != "") objReturn.cl_trdt =Convert.ToDateTime (reader["trdt"]).ToString("yyyy/MM/dd");
                    objReturn.cl_accode = GlobalClass.toString(reader["accode"]);
                    objReturn.cl_ccode = GlobalClass.toString(reader["ccode"]);
                    objReturn.cl_refno = GlobalClass.toString(reader["refno"]);
                    objReturn.cl_refdt = GlobalClass.toString(reader["refdt"]);
                    objReturn.cl_rcpy = GlobalClass.toString(reader["rcpy"]);
                    objReturn.cl_descp = GlobalClass.toString(reader["descp"]);
                    objReturn.cl_curcode = GlobalClass.toString(reader["curcode"]);
                    objReturn.cl_dramt = GlobalClass.toString(reader["dramt"]);
                    objReturn.cl_cramt = GlobalClass.toString(reader["cramt"]);
                    objReturn.cl_fcrte = GlobalClass.toString(reader["fcrte"]);
                    objReturn.cl_fcamt = GlobalClass.toString(reader["fcamt"]);
                    objReturn.cl_lslno = GlobalClass.toString(reader["lslno"]);
                    objReturn.cl_duedate = GlobalClass.toString(reader["duedate"]);
                    objReturn.cl_cancelled = GlobalClass.toString(reader["cancelled"]);
                    objReturn.cl_notes = GlobalClass.toString(reader["notes"]);
                    objReturn.cl_bank = GlobalClass.toString(reader["bank"]);
                    objReturn.cl_CONFIRMED = GlobalClass.toString(reader["confirmed"]);
                    objReturn.cl_DESCX = GlobalClass.toString(reader["descx"]);
                    objReturn.cl_VATAmount = GlobalClass.toString(reader["VATAmount"]);
                    objReturn.cl_REMARKS = GlobalClass.toString(reader["remarks"]);
                }
                reader.Close();
                strOutMessage = strquery;
                return objReturn;
            }
            catch (Exception e)
            {
                strOutMessage = e.Message;
                return objReturn;
            }
        }

        /// <summary>
        /// Reads the Mledger lines whose SlNo is nonzero and below 5000 in serial order, PDC links
        /// for bank lines of RCBK vouchers, and the voucher's Due rows. It returns true only if at
        /// least one line was read. lstMledger is created once the query has run, while lstPDC and
        /// lstDue stay null unless rows are found.
        /// </summary>
        private bool getFooterData(string strTrnType, string strTrNo, string strDivision, SqlConnection sqlcon, out List<tbl_Mledger> lstMledger, out List<tbl_PDC> lstPDC, out List<DueArray> lstDue, out string strOutMessage)
        {
            bool bReturn = false;
            strOutMessage = "";

            lstMledger = null;
            lstPDC = null;
            lstDue = null;

            string _strSql = "";

            try
            {
                string strquery = "select * from Mledger where TrCd =" + GlobalClass.C(strTrnType, 0) + " and TrNo =" + GlobalClass.C(strTrNo, 0);
                // Serial 0 and serials of 5000 or more are left out, e.g. slno 4999 is kept and
                // 5000 is not.
                strquery = strquery + " and SlNo <>0  and  SlNo < 5000  order by slno";
                

                SQLSERVER _objSql = new SQLSERVER();
                


                DataSet dsqry = new DataSet();
                dsqry = _objSql.ExecuteDataSet(strquery, CommandType.Text, null, sqlcon);


                lstMledger = new List<tbl_Mledger>();
                
                tbl_Mledger objMledger ;
                foreach (DataRow dr in dsqry.Tables[0].Rows)
                {
                    objMledger = new tbl_Mledger();
                    objMledger.cl_yrcd = GlobalClass.toString(dr["yrcd"]);
                    objMledger.cl_trcd = strTrnType;
                    objMledger.cl_trno = strTrNo;
                    // Dates are reformatted to yyyy/MM/dd only when non-empty; otherwise the field
                    // is left unset.
                    if (GlobalClass.toString(dr["trdt"]) != "") objMledger.cl_trdt = Convert.ToDateTime(dr["trdt"]).ToString("yyyy/MM/dd");
                    objMledger.cl_accode = GlobalClass.toString(dr["accode"]);
                    objMledger.cl_grpcd = GlobalClass.toString(dr["grpcd"]);
                    objMledger.cl_ccode = GlobalClass.toString(dr["ccode"]);
                    objMledger.cl_refno = GlobalClass.toString(dr["refno"]);
                    objMledger.cl_cccode = GlobalClass.toString(dr["cccode"]);
                    objMledger.cl_grsamt = GlobalClass.toString(dr["grsamt"]);
                    if (GlobalClass.toString(dr["refdt"]) != "") objMledger.cl_refdt = Convert.ToDateTime(dr["refdt"]).ToString("yyyy/MM/dd");
                    objMledger.cl_chqno = GlobalClass.toString(dr["chqno"]);
                    if (GlobalClass.toString(dr["chqdt"]) != "")    objMledger.cl_chqdt = Convert.ToDateTime(dr["chqdt"]).ToString("yyyy/MM/dd");
                    objMledger.cl_mautag = GlobalClass.toString(dr["mautag"]);
                    objMledger.cl_descr = GlobalClass.toString(dr["descr"]);
                    objMledger.cl_curcode = GlobalClass.toString(dr["curcode"]);
                    objMledger.cl_dramt = GlobalClass.toString(dr["dramt"]);
                    objMledger.cl_fdamt = GlobalClass.toString(dr["fdamt"]);
                    objMledger.cl_cramt = GlobalClass.toString(dr["cramt"]);
                    objMledger.cl_fcamt = GlobalClass.toString(dr["fcamt"]);
                    objMledger.cl_fcrte = GlobalClass.toString(dr["fcrte"]);
                    objMledger.cl_bkrte = GlobalClass.toString(dr["bkrte"]);
                    objMledger.cl_ItemCode = GlobalClass.toString(dr["ItemCode"]);
                    objMledger.cl_Xcode = GlobalClass.toString(dr["xcode"]);
                    objMledger.cl_Xgrpcd = GlobalClass.toString(dr["xgrpcd"]);
                    if (GlobalClass.toString(dr["duedate"]) != "") objMledger.cl_duedate = Convert.ToDateTime(dr["duedate"]).ToString("yyyy/MM/dd");
                    if (GlobalClass.toString(dr["recondate"]) != "") objMledger.cl_recondate = Convert.ToDateTime(dr["recondate"]).ToString("yyyy/MM/dd");
                    objMledger.cl_adjamt = GlobalClass.toString(dr["adjamt"]);
                    objMledger.cl_slno = GlobalClass.toString(dr["slno"]);
                    objMledger.cl_trntype = GlobalClass.toString(dr["trntype"]);
                    objMledger.cl_cancelled = GlobalClass.toString(dr["cancelled"]);
                    objMledger.cl_refslno = GlobalClass.toString(dr["refslno"]);
                    objMledger.cl_LCNo = GlobalClass.toString(dr["lcno"]);
                    objMledger.cl_INVREF = GlobalClass.toString(dr["invref"]);
                
                    objMledger.cl_KEYNO = GlobalClass.toString(dr["keyno"]);
                    objMledger.cl_AWBRef = GlobalClass.toString(dr["AWBRef"]);
                    objMledger.cl_RunRef = GlobalClass.toString(dr["RunRef"]);
                    objMledger.cl_jbcode = GlobalClass.toString(dr["jbcode"]);
                    objMledger.cl_BCode = GlobalClass.toString(dr["bcode"]);
                    objMledger.cl_VatPer = GlobalClass.toString(dr["VatPer"]);

                    // RCBK - Bank Receipt Voucher fetches the linked PDC details
                    if (GlobalClass.toString(objMledger.cl_grpcd).PadLeft(3).Substring(0, 3) == "BNK" && GlobalClass.toString(objMledger.cl_trcd) == "RCBK")
                    {
                        // Finds 'RCPD' PDC rows whose dTRNO and dSlNo point at this line, narrowed
                        // by the line's ccode when it has one; these are the fields SaveDetail
                        // clears when an RCBK line is removed.
                        _strSql = "Select trno,trcd,slno FROM PDC WHERE TRCD = 'RCPD'";
                        if(GlobalClass.toString(objMledger.cl_ccode) != "")
                            _strSql = _strSql + " AND CCode = " + GlobalClass.C(objMledger.cl_ccode, 0);
                        _strSql = _strSql + " AND dTRNO = " + GlobalClass.C(strTrNo, 0) + " AND dSlNo = " + GlobalClass.C(objMledger.cl_slno, 0);
                        
                        SqlDataReader read = _objSql.ExecuteReader( _strSql,sqlcon);
                       

                        if (read.HasRows)
                        {
                            if (lstPDC == null) lstPDC = new List<tbl_PDC>();
                            while (read.Read())
                            {
                                tbl_PDC objPDCItem = new tbl_PDC();

                                objPDCItem.cl_trno = GlobalClass.toString(read["trno"]);
                                objPDCItem.cl_trcd = GlobalClass.toString(read["trcd"]);
                                objPDCItem.cl_slno = GlobalClass.toString(read["slno"]);
                                // cl_adjamt comes from the ledger row dr, so every PDC item of one
                                // line carries that line's adjamt.
                                objPDCItem.cl_adjamt = GlobalClass.toString(dr["adjamt"]);

                                lstPDC.Add(objPDCItem);
                            }
                        }
                        read.Close();
                    }


                    lstMledger.Add(objMledger);
                    bReturn = true;
                }

                //============================= Due Details Added Here ---- 08/05/2019 ==========================
                _strSql = "Select slno,yrcd1,trcd1,trno1,slno1,adjamt,adjamtf FROM DUE";
                // Due rows are read for the whole voucher, narrowed by ccode only when strDivision
                // is given, and sorted by the first selected column, slno.
                _strSql = _strSql + " WHERE TRCD = " + GlobalClass.C(strTrnType, 0);
                if (GlobalClass.toString(strDivision) != "") 
                    _strSql = _strSql + " AND CCode = " + GlobalClass.C(strDivision, 0);
                _strSql = _strSql + " AND TRNO = " + GlobalClass.C(strTrNo, 0) + " Order By 1";

                SqlDataReader readdue = _objSql.ExecuteReader(_strSql, sqlcon);

                DueArray objDueItem;
               
                if (readdue.HasRows)
                {
                    lstDue = new List<DueArray>();
                    while (readdue.Read())
                    {
                         objDueItem = new DueArray();

                        objDueItem.gdYRCD = GlobalClass.toString(readdue["yrcd1"]);
                        objDueItem.gdTRCD = GlobalClass.toString(readdue["trcd1"]);
                        objDueItem.gdTRNO = GlobalClass.toString(readdue["trno1"]);
                        objDueItem.gdSLNO = GlobalClass.toString(readdue["slno1"]);
                        // gdADJAMT and gdCurADJAMT both start from the stored adjamt.
                        objDueItem.gdADJAMT = GlobalClass.toString(readdue["adjamt"]);
                        objDueItem.gdADJAMTF = GlobalClass.toString(readdue["adjamtf"]);
                        // Every loaded due is tagged "OB" and keyed by its own slno in gdxSLNO, so
                        // on the next save InsertDue picks it up again for the line with that
                        // serial unless SaveDetail has retagged it "DD".
                        objDueItem.gdRECTAG = "OB";
                        objDueItem.gdxSLNO = GlobalClass.toString(readdue["slno"]);
                        objDueItem.gdCurADJAMT = GlobalClass.toString(readdue["adjamt"]);

                        lstDue.Add(objDueItem);
                    }

                }
                readdue.Close();

                return bReturn;
            }
            catch (Exception e)
            {
                bReturn = false;
                strOutMessage = e.Message;
                return bReturn;
            }
        }

        /// <summary>
        /// True when the date is today or earlier by the database server's clock: datediff(d,
        /// getdate(), date) counts day boundaries from now to the date, so today gives 0 and
        /// passes, tomorrow gives 1 and fails. sqlcon starts null, so the method always opens and
        /// closes its own connection outside any caller transaction. No row counts as valid, and an
        /// exception before a result is read returns false.
        /// </summary>
        private bool ValidateDate(string strCode)
        {
            string sqlstr;
            bool blnValid = false;
            bool blnCloseCon = false;
            double strDate = 0;
            SqlConnection sqlcon = null;
            SqlTransaction sqlTran = null;

            try
            {
                if (sqlcon == null)
                {
                    blnCloseCon = true;
                    SeldaRix.ConnectionDAL.openConnection(ref sqlcon);
                }


                sqlstr = "select  datediff(d,getdate(), " + GlobalClass.D(strCode, 0) + " ) as Dt  ";


                SqlDataReader reader = GlobalClass.selectDataReader(sqlstr, sqlcon, sqlTran);
                if (reader.HasRows)
                {
                    reader.Read();
                    strDate = GlobalClass.toDouble(reader["Dt"]);
                    if (strDate >= 1)
                        blnValid = false;
                    else
                        blnValid = true;
                    reader.Close();
                }
                else
                {
                    blnValid = true;
                }
                reader.Close();
                if (blnCloseCon)
                    SeldaRix.ConnectionDAL.closeConnection(ref sqlcon);

                return blnValid;
            }
            catch (Exception)
            {
                return blnValid;
            }
        }


        /// <summary>
        /// Checks a voucher before it is written: the header date must not be post-dated, each line
        /// must pass per-line rules, and the header needs a type, number, description and balanced
        /// totals. Negative or double-sided amounts and a missing description stop at once; a line
        /// with no account but an amount only records "Invalid Item Account", reported after the
        /// header checks.
        /// </summary>
        private bool ValidateData(tbl_Mainled objHeadr, List<tbl_Mledger> objFootr, out string strOutMessage)
        {
            bool bReturn = false;
            double ddamt = 0.0, dcamt = 0.0;
            strOutMessage = "";
            string strErrorMessage = "";


            try
            {
                if (!ValidateDate(objHeadr.cl_trdt))
                {
                    strOutMessage = "Transcation Date is Post Dated";
                    return bReturn;
                }

                foreach (tbl_Mledger objLin in objFootr)
                {
                    // Each line is rounded to 2 places before summing, e.g. 100.004 adds 100.00
                    // and 99.996 adds 100.00.
                    ddamt += System.Math.Round(GlobalClass.toDouble(objLin.cl_dramt), 2);
                    dcamt += System.Math.Round(GlobalClass.toDouble(objLin.cl_cramt), 2);
                    // Lines without an account are checked only here; the sign, both-sides and
                    // description rules below apply only to lines that have one.
                    if (GlobalClass.toString(objLin.cl_accode) == "" && (GlobalClass.toDouble(objLin.cl_fdamt) + GlobalClass.toDouble(objLin.cl_fcamt)) > 0)
                    {
                        strErrorMessage = "Invalid Item Account";
                    }

                    if (GlobalClass.toString(objLin.cl_accode) != "" && GlobalClass.toDouble(objLin.cl_cramt) < 0)
                    {
                        strErrorMessage = "Invalid Entry Credit";
                        strOutMessage = strErrorMessage;
                        return bReturn;
                    }
                    if (GlobalClass.toString(objLin.cl_accode) != "" && GlobalClass.toDouble(objLin.cl_dramt) < 0)
                    {
                        strErrorMessage = "Invalid Entry Debit ";
                        strOutMessage = strErrorMessage;
                        return bReturn;
                    }
                    if (GlobalClass.toString(objLin.cl_accode) != "" && (GlobalClass.toDouble(objLin.cl_cramt) != 0) && (GlobalClass.toDouble(objLin.cl_dramt) != 0))
                    {
                        strErrorMessage = "Both Debit and Credit Mentioned on Same Line";
                        strOutMessage = strErrorMessage;
                        return bReturn;
                    }
                    // Serial "0" is exempt from the description check; any other serial with an
                    // account needs descr.
                    if (GlobalClass.toString(objLin.cl_slno) != "0")
                    {
                        if (GlobalClass.toString(objLin.cl_accode) != "" && GlobalClass.toString(objLin.cl_descr) == "")
                        {
                            strErrorMessage = "Invalid Item Description";
                            strOutMessage = strErrorMessage;
                            return bReturn;
                        }
                    }



                }
                // Header checks run in this order after all lines, and the first failure is the
                // one reported: empty trcd, empty trno, blank descp, a debit/credit gap above 1
                // (1000.00 against 999.50 passes, 1001.50 against 1000.00 fails), then the stored
                // line error. An empty line list sums to 0 and 0 and passes the tally.
                if (GlobalClass.toString(objHeadr.cl_trcd) == "")
                    strOutMessage = "Invalid Transaction Type";
                else
                    if (GlobalClass.toString(objHeadr.cl_trno) == "")
                        strOutMessage = "Invalid Transaction No";
                    else
                        if (GlobalClass.toString(objHeadr.cl_descp).Trim() == "")
                            strOutMessage = "Invalid Description";
                        else
                            if (Math.Abs(ddamt - dcamt) > 1)
                                strOutMessage = "Debit Credit Tally Error";
                            else
                                if (GlobalClass.toString(strErrorMessage).Trim() != "")
                                    strOutMessage = strErrorMessage;
                                else
                                    bReturn = true;

                return bReturn;
            }
            catch (Exception e)
            {
                // An exception, e.g. from a null header or line list, is reported with the "
                // validation ; " prefix.
                strOutMessage = " validation ; " + e.Message;
                return bReturn;
            }
        }

        private bool ValidateUserRights(tbl_Mainled objHeadr, out string strOutMessage)
        {
            bool bReturn = false;
            strOutMessage = "";
            try
            {
                bReturn = true;
                return bReturn;
            }
            catch (Exception e)
            {
                strOutMessage = e.Message;
                return bReturn;
            }
        }



        /// <summary>
        /// Inserts the lines that have an account and a nonzero debit plus credit, stamping each
        /// with strVocherNo, upper-casing cl_accode and rounding amounts in place, so the caller's
        /// objects change. It stops at the first failed insert; the result reflects the last insert
        /// attempted, so it is false when no line qualified, e.g. for an empty list.
        /// </summary>
        private bool saveMLedger(string strVocherNo, List<tbl_Mledger> objTrnDtls, out string strOutMessage, SqlConnection sqlcon, SqlTransaction sqltran)
        {
            strOutMessage = "";
            bool bReturn = false;

            string sqlstr = "1";
            try
            {
                sqlstr = "2";
                foreach (tbl_Mledger objTran in objTrnDtls)
                {
                    sqlstr = "3";
                    // A line with an account but dramt 0 and cramt 0 is skipped.
                    if (GlobalClass.toString(objTran.cl_accode) != "" && (GlobalClass.toDouble(objTran.cl_cramt) + GlobalClass.toDouble(objTran.cl_dramt)) != 0)
                    {
                        objTran.cl_trno = strVocherNo;
                        objTran.cl_accode = GlobalClass.toString(objTran.cl_accode).ToUpper();



                        GlobalClass.NoteError(objTran.cl_fcrte);
                        // With fcrte exactly 1 the f-amounts are rounded to 2 places, otherwise to
                        // 3: 12.3456 becomes 12.35 or 12.346. dramt and cramt are rounded to 2 in
                        // both cases.
                        if (GlobalClass.toDouble(objTran.cl_fcrte) == 1)
                        {
                            objTran.cl_fdamt = GlobalClass.toString(System.Math.Round(GlobalClass.toDouble(objTran.cl_fdamt), 2));
                            objTran.cl_fcamt = GlobalClass.toString(System.Math.Round(GlobalClass.toDouble(objTran.cl_fcamt), 2));
                        }
                        else
                        {
                            objTran.cl_fdamt = GlobalClass.toString(System.Math.Round(GlobalClass.toDouble(objTran.cl_fdamt), 3));
                            objTran.cl_fcamt = GlobalClass.toString(System.Math.Round(GlobalClass.toDouble(objTran.cl_fcamt), 3));
                        }
                        objTran.cl_dramt = GlobalClass.toString(System.Math.Round(GlobalClass.toDouble(objTran.cl_dramt), 2));
                        objTran.cl_cramt = GlobalClass.toString(System.Math.Round(GlobalClass.toDouble(objTran.cl_cramt), 2));
                        
                        if (DMCreation.insert(objTran, sqlcon, sqltran) > 0)
                        {
                            bReturn = true;
                        }
                        else
                        {
                            bReturn = false;
                            break;
                        }
                    }
                }

                return bReturn;
            }
            catch (Exception e)
            {
                strOutMessage = e.Message;
                return bReturn;
            }
        }
        
        /// <summary>
        /// Asks DMCreation.delete for the Mledger rows of one trcd and trno inside the caller's
        /// transaction. True only when it reports at least one row, so a voucher with no stored
        /// lines gives false with an empty message.
        /// </summary>
        private bool deleteDetails(string strVocherNo, string strTrnType,out string strOutMessage, SqlConnection sqlcon,SqlTransaction sqltran)
        {
            strOutMessage = "";
            bool bReturn = false;

            try
            {
                if (DMCreation.delete(new tbl_Mledger { cl_trcd = strTrnType, cl_trno = strVocherNo }, sqlcon, sqltran)>0)
                {
                    bReturn = true;
                }


                return bReturn;
                
            }
            catch (Exception e)
            {
                strOutMessage = e.Message;
                return bReturn;
            }
        }
    }
}
