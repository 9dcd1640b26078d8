/*
 * Saves, updates, deletes and loads duty invoices, each a master row with detail lines, in the
 * database named on each call. Save and update share one flow: refuse users flagged in the user
 * table, validate the master, open a connection and transaction, write the master through
 * DMCreation, then replace the lines through insertDutyDetails. They commit only if both writes
 * succeed and roll back otherwise. Loading reads the master, then builds the line list from stored
 * lines merged with code-table charge items, using the master's Tag as the category.
 */
using System;
using System.Collections.Generic;
using SeldaRix;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Data.SqlClient;
using System.ComponentModel;
namespace SeldaRix
{
    /// <summary>
    /// Holds no fields of its own; every public write or read first stores the caller's database
    /// name in the shared GlobalClass.AC_DATABASE before opening a connection.
    /// </summary>
    public class DutyInvoiceService
    {
        /// <summary>
        /// Returns true only after the commit; strInvNo stays empty on every failure path. The
        /// invoice number must already be set on objDutyMast, because this method writes it as
        /// given and does not generate one. If openConnection fails, the result is false and
        /// strOutString is left as "validation completed".
        /// </summary>
        public bool SaveDutyInvoiceRequest(tbl_DutyInvoiceMast objDutyMast, List<tbl_DutyInvoiceDetails> objDutyDtls, string strDatabase, string UserName, out string strInvNo, out string strOutString)
        {
            bool rtnValue = false;
            SqlConnection sqlcon = null;
            SqlTransaction sqltran = null;
            strOutString = "";
            strInvNo = "";
            try
            {
                GlobalClass.AC_DATABASE = strDatabase;
                // The rights check runs before validation, so a flagged user gets "User View
                // Rights" even when the data is valid.
                if (isUserViewRights(UserName))
                {
                    strOutString = "User View Rights";
                    return rtnValue;
                }
                // These progress markers matter because the catch appends the exception text to
                // whatever marker is current. For example, a throw inside DMCreation.insert yields
                // "validation completed2" followed by the message.
                strOutString = "validation";
                if (!ValidateData(objDutyMast, objDutyDtls, out strOutString))
                    return rtnValue;
                strOutString = "validation completed";
                if (ConnectionDAL.openConnection(ref sqlcon))
                {
                    sqltran = sqlcon.BeginTransaction();
                    if (objDutyMast.cl_InvNo.Trim() != "")
                    {
                        objDutyMast.cl_UpdBy = UserName;
                        // The master insert counts as done only if it reports more than zero rows.
                        if (DMCreation.insert(objDutyMast, sqlcon, sqltran) > 0)
                        {
                            strOutString = "Upd : 2";
                            // insertDutyDetails clears and re-inserts the lines in this same
                            // transaction, so a rollback also restores the old lines. Its own
                            // message is replaced by the fixed text below.
                            if (insertDutyDetails(objDutyMast.cl_InvNo, objDutyDtls, out strOutString, sqlcon, sqltran))
                            {
                                rtnValue = true;
                            }
                            else
                                strOutString = "Error in Dut Invoice Details Insert";
                        }
                        else
                            strOutString = "Error in Duty Invoice Master Insert";
                        // The audit entry, action "A" with text such as "Amount :150", is written
                        // only after the commit, so it is not part of the transaction.
                        if (rtnValue)
                        {
                            sqltran.Commit();
                            strInvNo = objDutyMast.cl_InvNo;
                            GlobalClass.AuditUpdate("01", "CIV", "", "CIV", strInvNo, "Amount :" + objDutyMast.cl_Amt, "A", UserName);
                        }
                        else
                            sqltran.Rollback();
                    }
                    else
                    {
                        strOutString = "Request No. Falied to Create";
                    }
                    // The connection is closed on every branch inside the opened-connection block,
                    // including the blank invoice number case.
                    ConnectionDAL.closeConnection(ref sqlcon);
                }
                return rtnValue;
            }
            catch (Exception ex)
            {
                // This catch block rolls back and closes only what was actually created before the
                // exception.
                if (sqltran != null)
                    sqltran.Rollback();
                if (sqlcon != null)
                    ConnectionDAL.closeConnection(ref sqlcon);
                strOutString = strOutString + "2" + ex.Message;
                return rtnValue;
            }
        }
        /// <summary>
        /// Returns true when a UserMast row has this userid and a UserTag containing DNV. The
        /// method always opens and closes its own connection, because sqlcon starts as null. Any
        /// exception returns the current rtn, normally false, so a failed lookup lets the caller go
        /// on.
        /// </summary>
        private Boolean isUserViewRights(string strCode)
        {
            string strQry;
            Boolean rtn = false;
            Boolean retVal = false;
            SqlConnection sqlcon = null;
            SqlTransaction sqltran = null;
            try
            {
                if (sqlcon == null)
                {
                    retVal = true;
                    ConnectionDAL.openConnection(ref sqlcon);
                }
                strQry = "select userid from company..UserMast where UserTag like '%DNV%' and  userid =@userid";
                SqlCommand sqlCmd = new SqlCommand(strQry, sqlcon, sqltran);
                // A null user name is sent as an empty string rather than DBNull.
                sqlCmd.Parameters.AddWithValue("@userid", (object)strCode ?? "");
                SqlDataReader sqlDtr = sqlCmd.ExecuteReader();
                if (sqlDtr.HasRows)
                {
                    sqlDtr.Read();
                    rtn = true;
                    sqlDtr.Close();
                }
                else
                {
                    rtn = false;
                }
                sqlDtr.Close();
                // This closes only a connection that the method opened itself, which the retVal
                // flag records.
                if (retVal) ConnectionDAL.closeConnection(ref sqlcon);
                return rtn;
            }
            catch (System.Exception)
            {
                return rtn;
            }
        }
        /// <summary>
        /// Follows the same steps as SaveDutyInvoiceRequest, but the master goes through
        /// DMCreation.update and the audit action is "E". strReqNo is filled only after a
        /// successful commit.
        /// </summary>
        public bool UpdateDutyInvoice(tbl_DutyInvoiceMast objDutyMast, List<tbl_DutyInvoiceDetails> objDutyDtls, string strDatabase, string UserName, out string strReqNo, out string strOutString)
        {
            bool rtnValue = false;
            SqlConnection sqlcon = null;
            SqlTransaction sqltran = null;
            strOutString = "";
            strReqNo = "";
            try
            {
                GlobalClass.AC_DATABASE = strDatabase;
                if (isUserViewRights(UserName))
                {
                    strOutString = "User View Rights";
                    return rtnValue;
                }
                strOutString = "validation";
                if (!ValidateData(objDutyMast, objDutyDtls, out strOutString))
                    return rtnValue;
                strOutString = "validation completed";
                if (ConnectionDAL.openConnection(ref sqlcon))
                {
                    sqltran = sqlcon.BeginTransaction();
                    if (objDutyMast.cl_InvNo.Trim() != "")
                    {
                        // DMCreation.update receives a pair: element 0 carries the new values, and
                        // element 1 is a fresh object holding only the same invoice number.
                        tbl_DutyInvoiceMast[] updobj = new tbl_DutyInvoiceMast[2];
                        updobj[0] = objDutyMast;
                        updobj[1] = new tbl_DutyInvoiceMast();
                        updobj[1].cl_InvNo = objDutyMast.cl_InvNo;
                        if (DMCreation.update(updobj, sqlcon, sqltran) > 0)
                        {
                            strOutString = "Upd : 2";
                            // The lines are not merged. Every stored line is deleted and the
                            // submitted list is inserted again.
                            if (insertDutyDetails(objDutyMast.cl_InvNo, objDutyDtls, out strOutString, sqlcon, sqltran))
                            {
                                rtnValue = true;
                            }
                            else
                                strOutString = "Error in Duy Mast Details Update";
                        }
                        else
                            strOutString = "Error in Duy Mast Update";
                        if (rtnValue)
                        {
                            sqltran.Commit();
                            strReqNo = objDutyMast.cl_InvNo;
                            GlobalClass.AuditUpdate("01", "CIV", "", "CIV", strReqNo, "Amount :" + objDutyMast.cl_Amt, "E", UserName);
                        }
                        else
                            sqltran.Rollback();
                    }
                    else
                    {
                        strOutString = "Request No. Falied to Update";
                    }
                    ConnectionDAL.closeConnection(ref sqlcon);
                }
                return rtnValue;
            }
            catch (Exception ex)
            {
                if (sqltran != null)
                    sqltran.Rollback();
                if (sqlcon != null)
                    ConnectionDAL.closeConnection(ref sqlcon);
                strOutString = strOutString + "2" + ex.Message;
                return rtnValue;
            }
        }
        /// <summary>
        /// Deletes the master first, then its lines, in one transaction. A null number throws on
        /// Trim, and the catch reports it as "2" plus the exception text.
        /// </summary>
        public bool DeleteDuty(string strInvoiceNo, string strDatabase, out string strOutString)
        {
            bool rtnValue = false;
            SqlConnection sqlcon = null;
            SqlTransaction sqltran = null;
            strOutString = "";
            try
            {
                GlobalClass.AC_DATABASE = strDatabase;
                if (strInvoiceNo.Trim() == "")
                {
                    strOutString = "Enter Invoice No.";
                    return rtnValue;
                }
                if (ConnectionDAL.openConnection(ref sqlcon))
                {
                    sqltran = sqlcon.BeginTransaction();
                    tbl_DutyInvoiceMast deleteobj = new tbl_DutyInvoiceMast();
                    deleteobj.cl_InvNo = strInvoiceNo;
                    // The master delete must remove at least one row. Otherwise nothing is
                    // committed and "Error in Duty Master Delete" is reported.
                    if (DMCreation.delete(deleteobj, sqlcon, sqltran) > 0)
                    {
                        tbl_DutyInvoiceDetails deletedtlobj = new tbl_DutyInvoiceDetails();
                        deletedtlobj.cl_InvNo = strInvoiceNo;
                        // Zero deleted lines still counts as success, so an invoice with no lines
                        // can be deleted.
                        if (DMCreation.delete(deletedtlobj, sqlcon, sqltran) >= 0)
                        {
                            rtnValue = true;
                        }
                        else
                            strOutString = "Error in Duty Mast Details Delete";
                    }
                    else
                        strOutString = "Error in Duty Master Delete";
                    if (rtnValue)
                    {
                        sqltran.Commit();
                    }
                    else
                        sqltran.Rollback();
                    ConnectionDAL.closeConnection(ref sqlcon);
                }
                return rtnValue;
            }
            catch (Exception ex)
            {
                if (sqltran != null)
                    sqltran.Rollback();
                if (sqlcon != null)
                    ConnectionDAL.closeConnection(ref sqlcon);
                strOutString = strOutString + "2" + ex.Message;
                return rtnValue;
            }
        }
        /// <summary>
        /// Removes every detail line with this invoice number inside the caller's connection and
        /// transaction. It reports true whenever DMCreation.delete returns without throwing,
        /// whatever row count it gives.
        /// </summary>
        public bool deleteDutyInvoice(string strInvNo, SqlConnection sql, SqlTransaction tran, out string strOutString)
        {
            Boolean rtnValue = false;
            strOutString = "";
            tbl_DutyInvoiceDetails objdel = new tbl_DutyInvoiceDetails();
            objdel.cl_InvNo = strInvNo;
            try
            {
                DMCreation.delete(objdel, sql, tran);
                rtnValue = true;
                if (!rtnValue)
                {
                    strOutString = "Error in AWB Package Delete";
                }
                return rtnValue;
            }
            catch (Exception ex)
            {
                strOutString = "2 Deletion error in  Package Deletion" + ex.Message;
                return rtnValue;
            }
        }

        /// <summary>
        /// Replaces an invoice's lines by clearing them and inserting each submitted line that has
        /// an item code and a non-zero amount. Each kept line object is changed in place: Accode is
        /// blanked and InvNo is stamped. For example, (DUTY, 120), (FEE, 0) and ("", 50) produce
        /// one inserted row. On a negative insert result it returns false and leaves earlier
        /// inserts for the caller's rollback.
        /// </summary>
        private bool insertDutyDetails(string strInvNo, List<tbl_DutyInvoiceDetails> objDutyDtls, out string strOutString, SqlConnection sqlcon, SqlTransaction sqltran)
        {
            bool rtnValue = false;
            strOutString = "";
            try
            {
                int n = 1;
                // The result of the clearing step is ignored, so only an exception there stops the
                // inserts.
                deleteDutyInvoice(strInvNo, sqlcon, sqltran, out strOutString);
                foreach (tbl_DutyInvoiceDetails ObjDutyDetails in objDutyDtls)
                {
                    if (GlobalClass.toString(ObjDutyDetails.cl_ItCode) != "" && GlobalClass.toDouble(ObjDutyDetails.cl_ItAmt) != 0)
                    {
                        ObjDutyDetails.cl_Accode = "";
                        ObjDutyDetails.cl_InvNo = strInvNo;
                        n++;
                        if (DMCreation.insert(ObjDutyDetails, sqlcon, sqltran) < 0)
                            return rtnValue;
                    }
                }
                rtnValue = true;
                return rtnValue;
            }
            catch (Exception ex)
            {
                strOutString = ex.Message;
                return rtnValue;
            }
        }
        /// <summary>
        /// Returns null when the connection fails, no master row exists, or the line query reports
        /// an error. strRtnMsg then explains the cause, except when the master is simply absent.
        /// </summary>
        public DutyInvoice selectDutyinvoice(string strInvoiceNo, string strDatabase, out string strRtnMsg)
        {
            strRtnMsg = "";
            SqlConnection Sqlcon = null;
            Boolean ss = false;
            String Type = ""; ;
            DutyInvoice objDutyInvoice = null;
            try
            {
                GlobalClass.AC_DATABASE = strDatabase;
                if (ConnectionDAL.openConnection(ref Sqlcon))
                {
                    tbl_DutyInvoiceMast objDutMast = getDutyInvoiceMasterData(strInvoiceNo, Sqlcon, out strRtnMsg);
                    if (objDutMast != null)
                    {
                        objDutyInvoice = new DutyInvoice();
                        objDutyInvoice.objDutyMastData = objDutMast;
                        // The master's Tag selects which CodeMast category supplies the extra
                        // charge items.
                        Type = objDutyInvoice.objDutyMastData.cl_Tag;
                        objDutyInvoice.objDutyDtlsData = getDutyInvoiceDtls(strInvoiceNo, Type, Sqlcon, out strRtnMsg);
                        // An error in loading the lines throws away the whole result, even though
                        // the master was read.
                        if (strRtnMsg != "")
                            objDutyInvoice = null;
                    }
                    ConnectionDAL.closeConnection(ref Sqlcon);
                }
                else
                    strRtnMsg = "Error in DB Connection";
                return objDutyInvoice;
            }
            catch (System.Exception ex)
            {
                strRtnMsg = ex.Message;
                return objDutyInvoice;
            }
        }

        /// <summary>
        /// Maps the first matching DutyInvoiceMast row to an object with both dates as "yyyy/MM/dd"
        /// text; no row gives null. If a conversion throws, the partly filled object is returned
        /// together with the exception message.
        /// </summary>
        private tbl_DutyInvoiceMast getDutyInvoiceMasterData(string strInvoiceNo, SqlConnection sqlcon, out string strOutString)
        {
            strOutString = "";
            tbl_DutyInvoiceMast objDutyInvoice = null;
            try
            {
                string strSqlQry = "select * from DutyInvoiceMast where InvNo=" + GlobalClass.C(strInvoiceNo, 0);
                SQLSERVER Dtb = new SQLSERVER();
                SqlDataReader Rdr = Dtb.ExecuteReader(strSqlQry, sqlcon);
                if (Rdr.HasRows)
                {
                    objDutyInvoice = new tbl_DutyInvoiceMast();
                    Rdr.Read();
                    // The invoice number comes from the argument rather than from the row.
                    objDutyInvoice.cl_InvNo = strInvoiceNo;
                    objDutyInvoice.cl_InvDate = Convert.ToDateTime(Rdr["InvDate"]).ToString("yyyy/MM/dd");
                    objDutyInvoice.cl_SDate = Convert.ToDateTime(Rdr["SDate"]).ToString("yyyy/MM/dd");
                    objDutyInvoice.cl_CustCode = GlobalClass.toString(Rdr["CustCode"]);
                    objDutyInvoice.cl_Origin = GlobalClass.toString(Rdr["Origin"]);
                    objDutyInvoice.cl_Destination = GlobalClass.toString(Rdr["Destination"]);
                    objDutyInvoice.cl_Pcs = GlobalClass.toString(Rdr["Pcs"]);
                    objDutyInvoice.cl_AWBNO = GlobalClass.toString(Rdr["AWbno"]);
                    objDutyInvoice.cl_Jbcode = GlobalClass.toString(Rdr["Jbcode"]);
                    objDutyInvoice.cl_BSh = GlobalClass.toString(Rdr["Bsh"]);
                    objDutyInvoice.cl_Wght = GlobalClass.toString(Rdr["Wght"]);
                    objDutyInvoice.cl_Amt = GlobalClass.toString(Rdr["Amt"]);
                    objDutyInvoice.cl_GAMT = GlobalClass.toString(Rdr["GAmt"]);
                    objDutyInvoice.cl_PayMethod = GlobalClass.toString(Rdr["PayMethod"]);
                    objDutyInvoice.cl_CAdd = GlobalClass.toString(Rdr["CAdd"]);
                    objDutyInvoice.cl_Cadd2 = GlobalClass.toString(Rdr["Cadd2"]);
                    objDutyInvoice.cl_Cadd3 = GlobalClass.toString(Rdr["Cadd3"]);
                    objDutyInvoice.cl_Cadd4 = GlobalClass.toString(Rdr["Cadd4"]);
                    objDutyInvoice.cl_SAdd = GlobalClass.toString(Rdr["SAdd"]);
                    objDutyInvoice.cl_Sadd2 = GlobalClass.toString(Rdr["Sadd2"]);
                    objDutyInvoice.cl_Sadd3 = GlobalClass.toString(Rdr["Sadd3"]);
                    objDutyInvoice.cl_Sadd4 = GlobalClass.toString(Rdr["Sadd4"]);
                    objDutyInvoice.cl_ValueOfShipment = GlobalClass.toString(Rdr["ValueOfShipment"]);
                    objDutyInvoice.cl_FATT = GlobalClass.toString(Rdr["FATT"]);
                    objDutyInvoice.cl_Jbcode = GlobalClass.toString(Rdr["Jbcode"]);
                    objDutyInvoice.cl_Tag = GlobalClass.toString(Rdr["Tag"]);
                    objDutyInvoice.cl_AdvAmount = GlobalClass.toString(Rdr["AdvAmount"]);
                }
                Rdr.Close();
                return objDutyInvoice;
            }
            catch (Exception ex)
            {
                strOutString = ex.Message;
                return objDutyInvoice;
            }
        }
        /// <summary>
        /// Merges two sources, both skipping VAT. The first is the invoice's stored lines. The
        /// second is CodeMast items of type CSTM in the Tag category that are not yet on the
        /// invoice, with amount 0, Desc4 as remarks and Amt3 in the SLNO column.
        /// </summary>
        private List<tbl_DutyInvoiceDetails> getDutyInvoiceDtls(string strInvoiceNo, string Type, SqlConnection sqlcon, out string strOutString)
        {
            strOutString = "";
            List<tbl_DutyInvoiceDetails> Objcodelist = null;
            try
            {
                // The collation makes CodeName comparable with ItemDescription for UNION. "Order
                // by 5" sorts on SLNO/Amt3. For example, stored DUTY 120 plus category items DUTY
                // and HANDLING gives DUTY 120 and HANDLING 0.
                string strSqlQry = "Select ItCode, ItemDescription ,ItRemarks,ItAmt, SLNO from DutyInvoiceDetails where Itremarks<>'VAT' and  InvNo=" + GlobalClass.C(strInvoiceNo, 0) + " union  select CodeID ,CodeName collate SQL_Latin1_General_CP1256_CI_AS,Desc4 ,0, Amt3 from CodeMast  where CodeType  ='CSTM' and Category =" + GlobalClass.C(Type, 0) + " and desc4 <>'VAT' " +
                                   "and codeid not in (select a.Itcode from DutyInvoiceDetails a where a.InvNo= " + GlobalClass.C(strInvoiceNo, 0) + " ) Order by 5  ";
                SQLSERVER Dtb = new SQLSERVER();
                SqlDataReader Rdr = Dtb.ExecuteReader(strSqlQry, sqlcon);
                if (Rdr.HasRows)
                {
                    // When the query returns no rows, the result is null rather than an empty
                    // list.
                    Objcodelist = new List<tbl_DutyInvoiceDetails>();
                    while (Rdr.Read())
                    {
                        tbl_DutyInvoiceDetails objduty = new tbl_DutyInvoiceDetails();
                        objduty.cl_InvNo = strInvoiceNo;
                        objduty.cl_Accode = "";
                        objduty.cl_ItCode = GlobalClass.toString(Rdr["ItCode"]);
                        objduty.cl_ItemDescription = GlobalClass.toString(Rdr["ItemDescription"]);
                        objduty.cl_ItRemarks = GlobalClass.toString(Rdr["ItRemarks"]);
                        objduty.cl_ItAmt = GlobalClass.toString(Rdr["ItAmt"]);
                        objduty.cl_SLNO = GlobalClass.toString(Rdr["SLNO"]);
                        Objcodelist.Add(objduty);
                    }
                }
                Rdr.Close();

                return Objcodelist;
            }
            catch (Exception ex)
            {
                strOutString = ex.Message;
                return Objcodelist;
            }
        }
        /// <summary>
        /// Checks the rules in order and reports only the first failure: AWB number present, amount
        /// not zero, Tag present, then the first letter of Tag equal to the first letter of the
        /// invoice number, ignoring case. For example, Tag "c" passes with "C1001" but fails with
        /// "D1001".
        /// </summary>
        private bool ValidateData(tbl_DutyInvoiceMast objDutyMast, List<tbl_DutyInvoiceDetails> objDutyDtls, out string strOutString)
        {
            bool rtnValue = false;
            strOutString = "";
            if (GlobalClass.toString(objDutyMast.cl_AWBNO) == "")
                strOutString = "AWB No Not Found";
            else if (GlobalClass.toDouble(objDutyMast.cl_Amt) == 0)
                strOutString = "Amount Not Mentioned";
            else if (GlobalClass.toString(objDutyMast.cl_Tag) == "")
                strOutString = "InvoiceTag MisMatch";
            else if (GlobalClass.Left(GlobalClass.toString(objDutyMast.cl_Tag).ToUpper(), 1) != GlobalClass.Left(GlobalClass.toString(objDutyMast.cl_InvNo).ToUpper(), 1))
                strOutString = "InvoiceTag MisMatch";
            else
                rtnValue = true;
            // The out message is empty exactly when this returns true.
            return rtnValue;
        }
    }
    /// <summary>
    /// Container that selectDutyinvoice returns. objDutyDtlsData may be null when neither stored
    /// lines nor code items were found.
    /// </summary>
    public class DutyInvoice
    {
        public tbl_DutyInvoiceMast objDutyMastData;
        public List<tbl_DutyInvoiceDetails> objDutyDtlsData;
    }
}
