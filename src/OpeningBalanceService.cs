/*
 * Saves, edits, deletes and reads an account's opening balance, which is kept in three places.
 * These are an OpBal header keyed by accode and ccode, OpBlSub detail rows, and an Mledger row
 * that edit and delete match by trcd 'OPEN' and the year code. insert, update and delete each open
 * one connection and one transaction and pass both to every step; they commit only when blnResult
 * ends true and roll back otherwise. SaveDetail is shared by insert and update: it replaces the
 * detail rows, then inserts or updates the ledger row through SaveMledger depending on isEdit.
 * Progress markers (strLim 1 to 7, D1 to D5, M1 to M4) are threaded into the out message so a
 * failure shows which step it reached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography;

namespace SeldaRix
{
    public class OpeningBalanceService
    {
        /// <summary>
        /// Creates the header, then calls SaveDetail with isEdit false, all in one transaction. For
        /// example, if the second detail insert fails, SaveDetail leaves "D3" and this method
        /// appends ",5", giving "D3,5". The rollback then also undoes the header insert and the
        /// detail deletion.
        /// </summary>
        public bool insert(tbl_OpBal objOpenBal, List<tbl_OpBlSub> objOpenBalSub, tbl_Mledger objMLedgerData, string strDatabase, out string strOutMessage)
        {
            strOutMessage = "";
            bool blnResult = false;
            SqlConnection sqlcon = null;
            SqlTransaction sqltran = null;
            string strLim = "1";
            try
            {
                strLim = "2";
                GlobalClass.AC_DATABASE = strDatabase;

                if (ConnectionDAL.openConnection(ref sqlcon))
                {
                    strLim = "3";

                    // Everything from here to the commit or rollback shares sqltran, including the
                    // deletes and inserts inside SaveDetail and SaveMledger, so a failure in any
                    // of them undoes the header too.
                    sqltran = sqlcon.BeginTransaction();
                    strLim = "4";
                    if (DMCreation.insert(objOpenBal, sqlcon, sqltran) > 0)
                    {
                        strLim = "5";
                        if (SaveDetail(objOpenBal.cl_accode, objOpenBal.cl_ccode, false, objOpenBalSub, objMLedgerData, sqlcon, sqltran, out strOutMessage))
                        {
                            strLim = "6";
                            blnResult = true;
                        }
                        else
                            strOutMessage = strOutMessage + "," + strLim;
                    }
                    else
                        strOutMessage = "Error in Transaction Header Creation";
                    if (blnResult)
                        sqltran.Commit();
                    else
                        sqltran.Rollback();
                }
                strLim = "7";
                ConnectionDAL.closeConnection(ref sqlcon);
                return blnResult;
            }
            catch (Exception ex)
            {
                // On an exception, the message becomes strLim, the message so far and the
                // exception text joined by commas. For example, when the header insert throws, the
                // message starts with "4,," followed by the exception text. releaseConnection
                // receives both the connection and the transaction, which is still null if the
                // throw came before BeginTransaction.
                strOutMessage = strLim + "," + strOutMessage + "," + ex.Message;
                ConnectionDAL.releaseConnection(ref sqlcon, sqltran);
                return blnResult;
            }
        }
        /// <summary>
        /// Runs inside the caller's connection and transaction and never commits itself. It first
        /// deletes every OpBlSub row for strAcCode and strDivCode, so the list replaces the stored
        /// details rather than adding to them; an empty list just clears them. The delete matches
        /// on the two parameters, while each inserted row carries its own key fields. The loop
        /// stops at the first insert that affects no rows, leaving "D3". On success the message
        /// ends as "D5"; a ledger failure leaves SaveMledger's message, because both write the same
        /// out variable.
        /// </summary>
        public bool SaveDetail(string strAcCode, string strDivCode, bool isEdit, List<tbl_OpBlSub> objOpBalSubDtls, tbl_Mledger objMLedgerDtls, SqlConnection sqlcon, SqlTransaction sqltran, out string strOutMessage)
        {
            string strDuplicate;
            strOutMessage = "";
            bool blnResult = true;
            try
            {
                SQLSERVER oLib = new SQLSERVER();
                strDuplicate = "Delete FROM OpBlSub WHERE accode =@accode and ccode=@ccode";
                SqlParameter[] sqlParams = { new SqlParameter("@accode", (object)strAcCode ?? DBNull.Value), new SqlParameter("@ccode", (object)strDivCode ?? DBNull.Value) };
                // Because this runs inside sqltran, a later rollback restores the deleted detail
                // rows.
                oLib.ExecuteNonQuery(strDuplicate, CommandType.Text, sqlParams, sqlcon, sqltran);
                strOutMessage = "D1";
                foreach (var objItem in objOpBalSubDtls)
                {
                    strOutMessage = "D2";

                    if (DMCreation.insert(objItem, sqlcon, sqltran) <= 0)
                    {
                        strOutMessage = "D3";
                        blnResult = false;
                        break;
                    }
                }
                if (blnResult)
                {
                    strOutMessage = "D4";
                    if (SaveMledger(isEdit,objMLedgerDtls, sqlcon, sqltran, out strOutMessage))
                    {
                        blnResult = true;
                        strOutMessage = "D5";
                    }
                    else
                        blnResult = false;
                }
                return blnResult;
            }
            catch (Exception e)
            {
                strOutMessage = strOutMessage + e.Message;
                return false;
            }
        }
        /// <summary>
        /// When isEdit is false, inserts the ledger object as given. When isEdit is true, it
        /// updates through a pair whose element 1 holds trcd "OPEN" plus accode, ccode and yrcd
        /// copied from the ledger object, the same fields delete matches on. Returns true only when
        /// the insert or update affects at least one row; an exception's text replaces the marker.
        /// </summary>
        private bool SaveMledger(bool isEdit,tbl_Mledger objMLedgerDtls, SqlConnection sqlcon, SqlTransaction sqltran, out string strOutMessage)
        {
            strOutMessage = "";
            try
            {
                strOutMessage = "M1";

                bool blnResult = false;

                tbl_Mledger[] objFilt = new tbl_Mledger[2];
                objFilt[0] = new tbl_Mledger();


                objFilt[0] = objMLedgerDtls;
                if (isEdit == false)
                {
                    if (DMCreation.insert(objFilt[0], sqlcon, sqltran) > 0)
                    {
                        strOutMessage = "M2";
                        blnResult = true;
                    }
                }
                else
                {
                    strOutMessage = "M3";
                    objFilt[1] = new tbl_Mledger();
                    objFilt[1].cl_trcd = "OPEN";
                    objFilt[1].cl_accode = objMLedgerDtls.cl_accode;
                    objFilt[1].cl_ccode = objMLedgerDtls.cl_ccode;
                    objFilt[1].cl_yrcd = objMLedgerDtls.cl_yrcd;

                    if (DMCreation.update(objFilt, sqlcon, sqltran) > 0)
                    {

                        strOutMessage = "M4";

                        blnResult = true;
                    }
                }
                return blnResult;
            }
            catch (Exception ex)
            {
                strOutMessage = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Follows the same flow as insert, but updates the header through a pair whose second
        /// element holds only accode and ccode, and calls SaveDetail with isEdit true. Unlike
        /// insert, ",strLim" is appended whether or not SaveDetail succeeds, so a full success
        /// reports "D5,6".
        /// </summary>
        public bool update(tbl_OpBal objOpenBal, List<tbl_OpBlSub> objOpenBalSub, tbl_Mledger objMLedger, string strDatabase, out string strOutMessage)
        {
            strOutMessage = "";
            bool blnResult = false;
            SqlConnection sqlcon = null;
            SqlTransaction sqltran = null;
            string strLim = "1";
            try
            {
                strLim = "2";
                string sTrnsNo = "";
                GlobalClass.AC_DATABASE = strDatabase;

                if (ConnectionDAL.openConnection(ref sqlcon))
                {
                    strLim = "3";
                    sqltran = sqlcon.BeginTransaction();
                    tbl_OpBal[] objFilter = new tbl_OpBal[2];
                    objFilter[0] = new tbl_OpBal();
                    objFilter[0] = objOpenBal;

                    objFilter[1] = new tbl_OpBal();
                    objFilter[1].cl_accode = objOpenBal.cl_accode;
                    objFilter[1].cl_ccode = objOpenBal.cl_ccode;
                    strLim = "4";
                    // Needs at least one existing header row; if none matches, the details and
                    // ledger are left untouched and the transaction rolls back.
                    if (DMCreation.update(objFilter, sqlcon, sqltran) > 0)
                    {
                        strLim = "5";
                        if (SaveDetail(objOpenBal.cl_accode, objOpenBal.cl_ccode, true, objOpenBalSub, objMLedger, sqlcon, sqltran, out strOutMessage))
                        {
                            strLim = "6";
                            blnResult = true;
                        }
                        strOutMessage = strOutMessage + "," + strLim;
                    }
                    else
                        strOutMessage = "Error in Transaction Header Creation";
                    if (blnResult)
                        sqltran.Commit();
                    else
                        sqltran.Rollback();
                }
                strLim = "7";
                ConnectionDAL.closeConnection(ref sqlcon);
                return blnResult;
            }
            catch (Exception ex)
            {
                strOutMessage = strLim + "," + strOutMessage + "," + ex.Message;
                ConnectionDAL.releaseConnection(ref sqlcon, sqltran);
                return blnResult;
            }
        }
        /// <summary>
        /// Removes the header, the details and the OPEN ledger row for one year in one transaction.
        /// The header delete must affect a row, or everything rolls back. The detail delete accepts
        /// a count of zero, so an account with no detail rows still proceeds.
        /// </summary>
        public bool delete(string strAcCode, string strDivCode, string strYRCD, string strDatabase, out string strOutMessage)
        {
            strOutMessage = "";
            bool blnResult = false;
            SqlConnection sqlcon = null;
            SqlTransaction sqltran = null;
            string sSql = "";
            string strLim = "1";
            try
            {
                strLim = "2";
                GlobalClass.AC_DATABASE = strDatabase;
                SQLSERVER oLib = new SQLSERVER();
                if (ConnectionDAL.openConnection(ref sqlcon))
                {
                    strLim = "3";
                    sqltran = sqlcon.BeginTransaction();
                    tbl_OpBal objFilter = new tbl_OpBal();
                    objFilter.cl_accode = strAcCode;
                    objFilter.cl_ccode = strDivCode;
                    strLim = "4";
                    if (DMCreation.delete(objFilter, sqlcon, sqltran) > 0)
                    {
                        strLim = "5";
                        sSql = "Delete FROM OpBlSub WHERE accode =@accode and ccode=@ccode";
                        SqlParameter[] subParams = { new SqlParameter("@accode", (object)strAcCode ?? DBNull.Value), new SqlParameter("@ccode", (object)strDivCode ?? DBNull.Value) };
                        if (oLib.ExecuteNonQuery(sSql, CommandType.Text, subParams, sqlcon, sqltran) >= 0)
                        {

                            blnResult = true;

                        }
                        else
                            strOutMessage = "Error in Opening Balance Details";
                        if (blnResult)
                        {
                            strLim = "6";
                            sSql = "Delete FROM Mledger WHERE trcd='OPEN' and accode =@accode and ccode=@ccode and yrcd=@yrcd";
                            SqlParameter[] ledgerParams = { new SqlParameter("@accode", (object)strAcCode ?? DBNull.Value), new SqlParameter("@ccode", (object)strDivCode ?? DBNull.Value), new SqlParameter("@yrcd", (object)strYRCD ?? DBNull.Value) };
                            // A zero count here only sets the message; blnResult is already true
                            // from the detail step, so the transaction still commits.
                            if (oLib.ExecuteNonQuery(sSql, CommandType.Text, ledgerParams, sqlcon, sqltran) > 0)
                            {

                                blnResult = true;

                            }
                            else
                                strOutMessage = "Error in Deletion Mledger Details";
                        }
                    }
                    else
                        strOutMessage = "Error in Opening Balance Creation";
                    if (blnResult)
                        sqltran.Commit();
                    else
                        sqltran.Rollback();
                }
                strLim = "7";
                ConnectionDAL.closeConnection(ref sqlcon);
                return blnResult;
            }
            catch (Exception ex)
            {
                strOutMessage = strLim + "," + strOutMessage + "," + ex.Message;
                ConnectionDAL.releaseConnection(ref sqlcon, sqltran);
                return blnResult;
            }
        }
        /// <summary>
        /// Reads the header and, only if one exists, its details, using a single connection.
        /// Returns true only when both reads succeed. An empty detail list still counts as success,
        /// because getOpBalanceDetails returns null only on an exception. An empty strAcCode
        /// returns before any connection is opened; a null one throws in Trim and comes back as
        /// false with the exception text.
        /// </summary>
        public bool getdetails(string strDatabase, string strAcCode, string strDivCode, out tbl_OpBal objTranHead, out List<tbl_OpBlSub> objOpBalSubDtls, out string strOutMessage)
        {
            strOutMessage = "";
            SqlConnection sqlcon = null;
            objTranHead = null;
            objOpBalSubDtls = null;
            bool blnResult = false;
            try
            {
                if (strAcCode.Trim() == "")
                {
                    strOutMessage = "Account No. Not Found";
                    return blnResult;
                }
                GlobalClass.AC_DATABASE = strDatabase;

                if (ConnectionDAL.openConnection(ref sqlcon))
                {
                    objTranHead = new tbl_OpBal();
                    // Each reader's out message overwrites the previous one; on success the header
                    // reader reports its SQL text, which is then followed by the progress tags.
                    objTranHead = getOpBalanceData(strAcCode, strDivCode, sqlcon, out strOutMessage);
                    strOutMessage = strOutMessage + " :ReadMain";
                    if (objTranHead != null)
                    {
                        strOutMessage = strOutMessage + " :ReadDtls";
                        objOpBalSubDtls = new List<tbl_OpBlSub>();
                        objOpBalSubDtls = getOpBalanceDetails(strAcCode, strDivCode, sqlcon, out strOutMessage);
                        if (objOpBalSubDtls != null)
                        {
                            blnResult = true;
                        }
                    }
                    strOutMessage = strOutMessage + " :Read";
                }
                ConnectionDAL.closeConnection(ref sqlcon);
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
        /// Reads only the first OpBal row for the account and division, without a transaction, and
        /// returns null when none exists. TRDT is formatted as yyyy/MM/dd only when non-empty, so a
        /// null date leaves cl_TRDT unset. On success the out message is the SQL text.
        /// </summary>
        private tbl_OpBal getOpBalanceData(string strAcCode, string strDivCode, SqlConnection sqlcon, out string strOutMessage)
        {
            strOutMessage = "D1";
            tbl_OpBal objTranMain = null;
            try
            {
                string strSql = "select * from OpBal where AcCode =" + GlobalClass.C(strAcCode,0) + " and ccode=" + GlobalClass.C(strDivCode,0);

                SQLSERVER oLib = new SQLSERVER();
                SqlDataReader dr = oLib.ExecuteReader(strSql, sqlcon);
                strOutMessage = "D2";
                if (dr.HasRows)
                {
                    strOutMessage = "D3";
                    objTranMain = new tbl_OpBal();
                    dr.Read();

                    objTranMain.cl_accode = GlobalClass.toString(dr["accode"]);
                    if (GlobalClass.toString(dr["TRDT"]) != "") objTranMain.cl_TRDT = Convert.ToDateTime(dr["TRDT"]).ToString("yyyy/MM/dd");
                    objTranMain.cl_ccode = GlobalClass.toString(dr["ccode"]);
                    objTranMain.cl_amt = GlobalClass.toString(dr["amt"]);
                    objTranMain.cl_amtf = GlobalClass.toString(dr["amtf"]);
                    objTranMain.cl_fcrate = GlobalClass.toString(dr["fcrate"]);
                    objTranMain.cl_dcflag = GlobalClass.toString(dr["dcflag"]);
                    objTranMain.cl_CURCODE = GlobalClass.toString(dr["CURCODE"]);
                    objTranMain.cl_YRCD = GlobalClass.toString(dr["YRCD"]);


                }
                dr.Close();
                strOutMessage = strSql;
                return objTranMain;
            }
            catch (Exception ex)
            {
                strOutMessage = strOutMessage + ex.Message;
                return objTranMain;
            }
        }
        /// <summary>
        /// Returns rows ordered by SLNO: an empty list when there are none, and null only when an
        /// exception occurs. The trdt, duedate and refdt columns are formatted as yyyy/MM/dd only
        /// when non-empty; otherwise those fields stay unset.
        /// </summary>
        private List<tbl_OpBlSub> getOpBalanceDetails(string strAcCode, string strDivCode, SqlConnection sqlcon, out string strOutMessage)
        {
            strOutMessage = "";
            List<tbl_OpBlSub> objSOBalSubDtls = null;
            try
            {
                string strSql = "select * from OpBlSub where AcCode =@accode and ccode=@ccode";
                strSql = strSql + " order by SLNO";
                SqlParameter[] sqlParams = { new SqlParameter("@accode", (object)strAcCode ?? DBNull.Value), new SqlParameter("@ccode", (object)strDivCode ?? DBNull.Value) };
                SQLSERVER oLib = new SQLSERVER();
                DataSet dr = new DataSet();
                dr = oLib.ExecuteDataSet(strSql, CommandType.Text, sqlParams, sqlcon);

                objSOBalSubDtls = new List<tbl_OpBlSub>();
                foreach (DataRow dr1 in dr.Tables[0].Rows)
                {
                    tbl_OpBlSub objOpBalSubDtl = new tbl_OpBlSub();
                    
                    objOpBalSubDtl.cl_accode = GlobalClass.toString(dr1["accode"]);
                    objOpBalSubDtl.cl_ccode = GlobalClass.toString(dr1["ccode"]);
                    objOpBalSubDtl.cl_rp = GlobalClass.toString(dr1["rp"]);
                    objOpBalSubDtl.cl_yrcd = GlobalClass.toString(dr1["yrcd"]);
                    objOpBalSubDtl.cl_trno = GlobalClass.toString(dr1["trno"]);
                    objOpBalSubDtl.cl_trcd = GlobalClass.toString(dr1["trcd"]);
                    if (GlobalClass.toString(dr1["trdt"]) != "") objOpBalSubDtl.cl_trdt = Convert.ToDateTime(dr1["trdt"]).ToString("yyyy/MM/dd");
                    if (GlobalClass.toString(dr1["duedate"]) != "") objOpBalSubDtl.cl_duedate = Convert.ToDateTime(dr1["duedate"]).ToString("yyyy/MM/dd");
                    objOpBalSubDtl.cl_ddys = GlobalClass.toString(dr1["ddys"]);
                    objOpBalSubDtl.cl_dramt = GlobalClass.toString(dr1["dramt"]);
                    objOpBalSubDtl.cl_cramt = GlobalClass.toString(dr1["cramt"]);
                    objOpBalSubDtl.cl_fcrate = GlobalClass.toString(dr1["fcrate"]);
                    objOpBalSubDtl.cl_amtf = GlobalClass.toString(dr1["amtf"]);
                    objOpBalSubDtl.cl_pdcamt = GlobalClass.toString(dr1["pdcamt"]);
                    objOpBalSubDtl.cl_curcode = GlobalClass.toString(dr1["curcode"]);
                    objOpBalSubDtl.cl_refno = GlobalClass.toString(dr1["refno"]);
                    if (GlobalClass.toString(dr1["refdt"]) != "") objOpBalSubDtl.cl_refdt = Convert.ToDateTime(dr1["refdt"]).ToString("yyyy/MM/dd");
                    objOpBalSubDtl.cl_desc1 = GlobalClass.toString(dr1["desc1"]);
                    objOpBalSubDtl.cl_desc2 = GlobalClass.toString(dr1["desc2"]);
                    objOpBalSubDtl.cl_jbcode = GlobalClass.toString(dr1["jbcode"]);
                    objOpBalSubDtl.cl_cccode = GlobalClass.toString(dr1["cccode"]);
                    objOpBalSubDtl.cl_refdiv = GlobalClass.toString(dr1["refdiv"]);
                    objOpBalSubDtl.cl_mccode = GlobalClass.toString(dr1["mccode"]);
                    objOpBalSubDtl.cl_BCode = GlobalClass.toString(dr1["BCode"]);
                    objOpBalSubDtl.cl_slno = GlobalClass.toString(dr1["slno"]);
                    objOpBalSubDtl.cl_compcode = GlobalClass.toString(dr1["compcode"]);
                    objSOBalSubDtls.Add(objOpBalSubDtl);
                }
                return objSOBalSubDtls;
            }
            catch (Exception ex)
            {
                objSOBalSubDtls = null;
                strOutMessage = ex.Message;
                return objSOBalSubDtls;
            }
        }
    }

}
