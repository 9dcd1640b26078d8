/*
 * Stores agent invoices in SQL Server as a header row in AgentInvoiceMaster, detail lines in
 * AgentInvoiceDetails keyed by BillNo, and extra charges in AgentInvoiceOtherCharges keyed by
 * trno. insert and update run ValidateData, then write the header and call SaveDetail inside one
 * transaction that commits only when every step succeeded; delete removes all three sets in one
 * transaction. The read methods load header, lines and charges into tbl_ objects filled with
 * string values, or build detail lines from AgentInvoiceImport rows, while the verify methods read
 * those import rows through stored procedures and write them back. Each public method except
 * SaveDetail first sets the shared GlobalClass.AC_DATABASE to the database name it is given and
 * opens its own connection through ConnectionDAL. Errors and progress come back through an out
 * message string, since every public method catches exceptions and returns a result instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;

namespace SeldaRix
{
    /// <summary>
    /// Holds no fields; every method works only through its arguments, the shared
    /// GlobalClass.AC_DATABASE setting and the connections it opens or is handed.
    /// </summary>
    public class AgentInvoiceService
    {
        /// <summary>
        /// Binds the command to the given connection and transaction with a single parameter. A
        /// null strValue is sent as DBNull, because a SqlParameter whose Value is null is treated
        /// as not supplied and the query would fail. Readers pass a null transaction, so their
        /// commands run outside any transaction.
        /// </summary>
        private static SqlCommand CreateCommand(string strSql, SqlConnection sqlcon, SqlTransaction sqltran, string strParamName, string strValue)
        {
            SqlCommand cmd = new SqlCommand(strSql, sqlcon, sqltran);
            cmd.Parameters.Add(new SqlParameter(strParamName, (object)strValue ?? DBNull.Value));
            return cmd;
        }

        /// <summary>
        /// Returns false when AgentInvoiceMaster already holds a row with this Billno whose
        /// verified column is non-zero, and true otherwise, including when no row has the number.
        /// It opens and closes its own connection and passes a null transaction, so it runs apart
        /// from any transaction a caller holds.
        /// </summary>
        private bool ValidateAWB(string strCode)
        {
            string strSql;
            bool blnSuccess = true;
            bool blnLocalConn = false;
            SqlConnection Con = null;
            SqlTransaction tran = null;

            try
            {
                // Con starts null, so this branch always runs and the connection is always local
                // to this call.
                if (Con == null)
                {
                    blnLocalConn = true;
                    ConnectionDAL.openConnection(ref Con);
                }

                // The nolock hint reads without shared locks, so the check does not wait on rows
                // that another transaction is holding.
                strSql = "select Billno FROM AgentInvoiceMaster (nolock) WHERE  verified <>0   and  Billno = @BillNo";
                SqlCommand cmd = new SqlCommand(strSql, Con, tran);
                cmd.Parameters.Add(new SqlParameter("@BillNo", (object)strCode ?? DBNull.Value));
                SqlDataReader dr = cmd.ExecuteReader();
                // Only whether a row exists matters; the value that is read is never used.
                if (dr.HasRows == true)
                {
                    dr.Read();
                    blnSuccess = false;
                    dr.Close();
                }

                else
                {
                    blnSuccess = true;
                }

                dr.Close();
                if (blnLocalConn) ConnectionDAL.closeConnection(ref Con);
                return blnSuccess;
            }
            catch (Exception e)
            {
                // On an exception the method returns whatever blnSuccess held at that point, which
                // is still true if the failure came before the reader result was checked.
                return blnSuccess;
            }
        }
        /// <summary>
        /// Checks run in a fixed order, and each failing one overwrites strOutString, so the
        /// message names the last failure while the result is false if any check failed. For
        /// example, an empty cl_AgAccode on a bill that is already verified ends as false with
        /// "Already Verified  ". blnResult only becomes true in the account branch; the later
        /// checks can only clear it.
        /// </summary>
        private bool ValidateData(tbl_AgentInvoiceMaster objAwbMast, List<tbl_AgentInvoiceDetails> objAwbDtl, out string strOutString)
        {
            bool blnResult = false;

            strOutString = "";

            // Both account codes must be non-empty after GlobalClass.toString; the expense code is
            // tested first, and both failures give the same message.
            if (GlobalClass.toString(objAwbMast.cl_ExpAccode) == "") strOutString = "Account No Not Found";
            else if (GlobalClass.toString(objAwbMast.cl_AgAccode) == "") strOutString = "Account No Not Found";
            else blnResult = true;
            // Runs even when an account check has already failed, and looks the bill number up on
            // a separate connection.
            if (ValidateAWB(GlobalClass.toString(objAwbMast.cl_BillNo)) == false)
            {
                strOutString = "Already Verified  ";
                blnResult = false;
            }

            bool Success = true;
            // GlobalClass.ValidateDate decides whether the bill date is acceptable; a false result
            // fails the whole validation whatever came before.
            Success = GlobalClass.ValidateDate(objAwbMast.cl_BillDate);
            if (Success == false)
            {
                blnResult = false;
                strOutString = "Billdate Higher";
            }

            Success = true;
            Success = GlobalClass.ValidateDate(objAwbMast.cl_BillDate);
            if (Success == false)
            {
                blnResult = false;
                strOutString = "Pickupdate Higher";
            }

            return (blnResult);
        }
        /// <summary>
        /// Creates a new invoice. It validates the input, takes a bill number from
        /// GlobalClass.CheckNewNo, inserts the header, then writes the lines and charges through
        /// SaveDetail, all in one transaction. It returns true and the new number in strTrNo only
        /// when every step succeeded; otherwise strTrNo stays empty and strOutMessage carries the
        /// reason. A validation failure returns before any connection is opened.
        /// </summary>
        public bool insert(tbl_AgentInvoiceMaster objAgentInvMast, List<tbl_AgentInvoiceDetails> objAgentInvDtls, List<tbl_AgentInvoiceOtherCharges> objAgentInvOthChrgs, string strDatabase, string UserID, out string strTrNo, out string strOutMessage)
        {
            strOutMessage = "";
            strTrNo = "";
            bool blnresult = false;
            SqlConnection Con = null;
            SqlTransaction tran = null;
            // step records how far the method got and is appended to strOutMessage so a caller can
            // see which stage stopped. For example, the result is ",5" when a detail insert
            // affected no rows, because SaveDetail then leaves its message empty.
            String step = "1";

            try
            {
                GlobalClass.AC_DATABASE = strDatabase;
                if (ValidateData(objAgentInvMast, objAgentInvDtls, out strOutMessage) == false) return blnresult;

                step = "2";
                string _docNo = "";
                GlobalClass.AC_DATABASE = strDatabase;
                // If the connection cannot be opened, nothing is written and false is returned.
                // strOutMessage then holds whatever ValidateData left, which is empty after a
                // passing validation.
                if (ConnectionDAL.openConnection(ref Con))
                {
                    step = "3";
                    // From this point, the header insert and SaveDetail run inside this
                    // transaction, so a rollback undoes them together.
                    tran = Con.BeginTransaction();

                    // The requested bill number goes to CheckNewNo and is replaced by the number
                    // it returns, so the stored number can differ from the one the caller sent.
                    // strOutMessage is overwritten here with CheckNewNo's message.
                    _docNo = GlobalClass.CheckNewNo(strDatabase, "AgentInvoiceMaster", objAgentInvMast.cl_BillNo, "BillNo", "", out strOutMessage);
                    objAgentInvMast.cl_BillNo = _docNo;

                    step = "4";
                    // DMCreation.insert reports affected rows. Zero or less means the header was
                    // not written, and the transaction is rolled back below.
                    if (DMCreation.insert(objAgentInvMast, Con, tran) > 0)
                    {
                        step = "5";
                        // SaveDetail gets the same connection and transaction, so its deletes and
                        // inserts are undone along with the header on rollback.
                        if (SaveDetail(_docNo, objAgentInvDtls, objAgentInvOthChrgs, Con, tran, out strOutMessage))
                        {
                            step = "6";
                            blnresult = true;
                            strTrNo = _docNo;

                        }
                        // Appended whether or not SaveDetail succeeded. On success the message
                        // ends as ",6", because SaveDetail leaves it empty.
                        strOutMessage = strOutMessage + "," + step;
                    }

                    else strOutMessage = "Error in Transaction Header Creation";

                    if (blnresult)
                    {
                        // The audit entry is written only after the commit, with code "A"; update
                        // passes "E" and delete passes "D".
                        tran.Commit();
                        GlobalClass.AuditUpdate("01", "ACC", "", "PAGR", strTrNo, "", "A", UserID);
                    }
                    else tran.Rollback();

                }
                step = "7";
                // Not reached when an exception is thrown; the catch block closes Con, which rolls
                // back any open transaction.
                ConnectionDAL.closeConnection(ref Con);

                return blnresult;
            }
            catch (System.Exception ex)
            {
                // The message starts with the last step reached. For example, if the header insert
                // throws, the message is "4," followed by CheckNewNo's message, a comma and the
                // exception text.
                strOutMessage = step + "," + strOutMessage + "," + ex.Message;
                if (Con != null) Con.Close();
                return blnresult;
            }

        }
        /// <summary>
        /// Replaces every detail line and other charge stored under sVouchNo with the given lists.
        /// It uses the caller's connection and transaction, so the caller decides whether to commit
        /// or roll back. Each item's bill or trno field is overwritten with sVouchNo before insert,
        /// which changes the objects in the caller's lists. It returns false at the first insert
        /// that affects no rows and skips the charges when a detail line failed. Empty lists only
        /// clear the old rows and return true.
        /// </summary>
        public bool SaveDetail(string sVouchNo, List<tbl_AgentInvoiceDetails> objAgentInvDtls, List<tbl_AgentInvoiceOtherCharges> objAgentInvOthChrgs, SqlConnection sqlcon, SqlTransaction sqltran, out string strOutMessage)
        {
            string sqlStr = "";
            double _SerialNo = 0;
            strOutMessage = "";
            bool blnresult = true;
            try
            {
                SQLSERVER objSQLSERVER = new SQLSERVER();

                // Old lines are deleted first so that an update which drops a line leaves no stale
                // row; for a new bill the delete matches nothing.
                sqlStr = "Delete FROM AgentInvoiceDetails WHERE BillNo = @BillNo";

                CreateCommand(sqlStr, sqlcon, sqltran, "@BillNo", sVouchNo).ExecuteNonQuery();

                foreach (tbl_AgentInvoiceDetails obj in objAgentInvDtls)
                {

                    obj.cl_BillNo = sVouchNo;
                    if (DMCreation.insert(obj, sqlcon, sqltran) > 0)
                    {

                    }
                    else
                    {
                        blnresult = false;
                        break;
                    }
                }
                if (blnresult == true)
                {
                    // Other charges are keyed by trno rather than BillNo, but they hold the same
                    // voucher number.
                    sqlStr = "Delete FROM AgentInvoiceOtherCharges WHERE trno = @TrNo";

                    CreateCommand(sqlStr, sqlcon, sqltran, "@TrNo", sVouchNo).ExecuteNonQuery();

                    foreach (tbl_AgentInvoiceOtherCharges obj in objAgentInvOthChrgs)
                    {

                        obj.cl_trno = sVouchNo;
                        if (DMCreation.insert(obj, sqlcon, sqltran) > 0)
                        {

                        }
                        else
                        {
                            blnresult = false;
                            break;
                        }
                    }
                }
                return blnresult;
            }
            catch (System.Exception ex)
            {
                // sqlStr still holds the last delete text assigned, so the log shows which stage
                // was reached even when an insert inside DMCreation threw.
                strOutMessage = ex.Message;
                GlobalClass.WriteError("EE", sqlStr);
                return false;
            }
        }
        /// <summary>
        /// Rewrites an existing invoice under its own bill number. It follows the same validation,
        /// header write and SaveDetail flow as insert, but takes no new number and writes the
        /// header through DMCreation.update. ValidateData still runs ValidateAWB, so a bill whose
        /// verified flag is non-zero is refused with "Already Verified  ".
        /// </summary>
        public bool update(tbl_AgentInvoiceMaster objAgentInvMast, List<tbl_AgentInvoiceDetails> objAgentInvDtls, List<tbl_AgentInvoiceOtherCharges> objAgentInvOthChrgs, string strDatabase, string UserID, out string strTrNo, out string strOutMessage)
        {
            strOutMessage = "";
            strTrNo = "";
            bool blnresult = false;
            SqlConnection Con = null;
            SqlTransaction tran = null;
            String step = "1";

            try
            {
                GlobalClass.AC_DATABASE = strDatabase;
                if (ValidateData(objAgentInvMast, objAgentInvDtls, out strOutMessage) == false) return blnresult;

                step = "2";
                string _docNo = "";
                GlobalClass.AC_DATABASE = strDatabase;
                if (ConnectionDAL.openConnection(ref Con))
                {
                    step = "3";
                    tran = Con.BeginTransaction();

                    // DMCreation.update takes two records: the first is the caller's full header
                    // and the second carries only the bill number copied from it.
                    tbl_AgentInvoiceMaster[] objMasterParms = new tbl_AgentInvoiceMaster[2];
                    objMasterParms[0] = new tbl_AgentInvoiceMaster();
                    objMasterParms[0] = objAgentInvMast;

                    objMasterParms[1] = new tbl_AgentInvoiceMaster();
                    objMasterParms[1].cl_BillNo = objAgentInvMast.cl_BillNo;
                    _docNo = objAgentInvMast.cl_BillNo;

                    step = "4";
                    // As in insert, a result of zero or less skips SaveDetail and rolls the
                    // transaction back with the header error message.
                    if (DMCreation.update(objMasterParms, Con, tran) > 0)
                    {
                        step = "5";
                        // The detail and charge rows under this bill number are deleted and
                        // re-inserted from the lists, so lines missing from the lists disappear.
                        if (SaveDetail(_docNo, objAgentInvDtls, objAgentInvOthChrgs, Con, tran, out strOutMessage))
                        {
                            step = "6";
                            blnresult = true;
                            strTrNo = _docNo;
                        }
                        // On success the message ends as ",6"; when SaveDetail fails it is
                        // SaveDetail's text followed by ",5".
                        strOutMessage = strOutMessage + "," + step;
                    }

                    else strOutMessage = "Error in Transaction Header Creation";

                    if (blnresult)
                    {
                        tran.Commit();
                        GlobalClass.AuditUpdate("01", "ACC", "", "PAGR", strTrNo, "", "E", UserID);
                    }
                    else tran.Rollback();
                }
                step = "7";
                ConnectionDAL.closeConnection(ref Con);

                return blnresult;
            }
            catch (System.Exception ex)
            {
                strOutMessage = step + "," + strOutMessage + "," + ex.Message;
                if (Con != null) Con.Close();
                return blnresult;
            }

        }
        /// <summary>
        /// Removes the header, its detail lines and its other charges for strTrNo in one
        /// transaction. It returns true only when the header delete reports rows and the detail
        /// delete affects at least one row.
        /// </summary>
        public bool delete(string strTrNo, string strDatabase, string UserID, out string strOutMessage)
        {
            strOutMessage = "";
            bool blnresult = false;
            SqlConnection Con = null;
            SqlTransaction tran = null;
            String sqlString = "", step = "1";

            try
            {
                step = "2";
                GlobalClass.AC_DATABASE = strDatabase;
                SQLSERVER objSQLSERVER = new SQLSERVER();

                if (ConnectionDAL.openConnection(ref Con))
                {
                    step = "3";
                    tran = Con.BeginTransaction();

                    tbl_AgentInvoiceMaster objMasterParms = new tbl_AgentInvoiceMaster();
                    objMasterParms.cl_BillNo = strTrNo;

                    step = "4";
                    // DMCreation.delete receives a header that holds only the bill number.
                    if (DMCreation.delete(objMasterParms, Con, tran) > 0)
                    {
                        step = "5";
                        sqlString = "Delete FROM AgentInvoiceDetails WHERE BillNo = @BillNo";
                        // The header and detail deletes must each affect at least one row; the
                        // other-charge delete need not. An invoice with no detail lines therefore
                        // fails and is rolled back, and its header stays.
                        if (CreateCommand(sqlString, Con, tran, "@BillNo", strTrNo).ExecuteNonQuery() > 0)
                        {
                            sqlString = "Delete FROM AgentInvoiceOtherCharges WHERE trno = @TrNo";
                            // ExecuteNonQuery returns the affected row count, so this test also
                            // accepts an invoice that has no other charges.
                            if (CreateCommand(sqlString, Con, tran, "@TrNo", strTrNo).ExecuteNonQuery() >= 0)
                            {
                                blnresult = true;
                            }
                            else strOutMessage = "Error in Agent Invoice Other Charges";
                        }
                        else strOutMessage = "Error in Agent Invoice Details";

                    }

                    else strOutMessage = "Error in Agent Invoice Master Creation";

                    if (blnresult)
                    {
                        // Here the audit entry is written before Commit, unlike in insert and
                        // update. If AuditUpdate throws, Commit is skipped and the catch closes
                        // the connection.
                        GlobalClass.AuditUpdate("01", "ACC", "", "PAGR", strTrNo, "", "D", UserID);
                        tran.Commit();
                    }
                    else tran.Rollback();
                }
                step = "7";
                ConnectionDAL.closeConnection(ref Con);

                return blnresult;
            }
            catch (System.Exception oErr)
            {
                strOutMessage = step + "," + strOutMessage + "," + oErr.Message;
                if (Con != null) Con.Close();
                return blnresult;
            }
        }

        /// <summary>
        /// Loads an invoice's header, lines and other charges on one connection, without a
        /// transaction. It returns true when the header exists and the detail query ran, even with
        /// no lines; a failed charge read can leave that list null without changing the result. A
        /// missing header leaves both lists null and returns false.
        /// </summary>
        public bool getdetails(string strDatabase, string strTrNo, out tbl_AgentInvoiceMaster objTranHead, out List<tbl_AgentInvoiceDetails> objagInvDtls, out List<tbl_AgentInvoiceOtherCharges> objAgInvOthChrgs, out string strOutMessage)
        {
            strOutMessage = "";
            SqlConnection Con = null;
            objTranHead = null;
            objagInvDtls = null;
            objAgInvOthChrgs = null;

            bool blnresult = false;

            try
            {

                // A null strTrNo throws here and ends in the catch, which returns false with the
                // exception text.
                if (strTrNo.Trim() == "")
                {
                    strOutMessage = "Transaction No. Not Found";
                    return blnresult;
                }


                GlobalClass.AC_DATABASE = strDatabase;

                if (ConnectionDAL.openConnection(ref Con))
                {
                    objTranHead = new tbl_AgentInvoiceMaster();
                    // The object created on the line above is replaced by the read result, which
                    // is null when no row matches or the read threw.
                    objTranHead = getAgentInvoiceMasterData(strTrNo, Con, out strOutMessage);
                    strOutMessage = strOutMessage + " :ReadMain";
                    if (objTranHead != null)
                    {
                        strOutMessage = strOutMessage + " :ReadDtls";
                        objagInvDtls = new List<tbl_AgentInvoiceDetails>();
                        objAgInvOthChrgs = new List<tbl_AgentInvoiceOtherCharges>();
                        // Each read overwrites strOutMessage, so the markers appended above are
                        // lost. A clean read ends with just " :Read".
                        objagInvDtls = getAgentInvoiceDetailsData(strTrNo, Con, out strOutMessage);
                        objAgInvOthChrgs = getAgentInvoiceOtherChargesData(strTrNo, Con, out strOutMessage);
                        if (objagInvDtls != null)
                        {
                            blnresult = true;
                        }
                    }
                    strOutMessage = strOutMessage + " :Read";
                }

                ConnectionDAL.closeConnection(ref Con);
                return blnresult;
            }
            catch (System.Exception ex)
            {
                blnresult = false;
                strOutMessage = ex.Message;
                return blnresult;
            }
        }


        /// <summary>
        /// Builds detail lines for bill strTrNo from the AgentInvoiceImport rows whose
        /// InvoiceNumber is sTrNo; strTrNo is only checked for blank and stamped on each line. On
        /// success with two import rows, strOutMessage reads "QQ1Count 2LL :Read".
        /// </summary>
        public bool getInvoiceBatchdetails(string strDatabase,  string strTrNo, string sTrcd, string sTrNo, out List<tbl_AgentInvoiceDetails> objagInvDtls, out string strOutMessage)
        {
            strOutMessage = "";
            SqlConnection Con = null;
             objagInvDtls = null;
          

            bool blnresult = false;

            try
            {

                if (strTrNo.Trim() == "")
                {
                    strOutMessage = "Transaction No. Not Found";
                    return blnresult;
                }


                GlobalClass.AC_DATABASE = strDatabase;

                if (ConnectionDAL.openConnection(ref Con))
                {
                   
                        strOutMessage = strOutMessage + " :ReadDtls";
                        objagInvDtls = new List<tbl_AgentInvoiceDetails>();
               
                    bool succ = false;
                    // The list created above is replaced through the out argument, and the callee
                    // resets strOutMessage, dropping the " :ReadDtls" marker.
                    succ= getAgentInvoiceFileDetailsData(strTrNo, sTrcd, sTrNo, out objagInvDtls, Con, out strOutMessage);
                    if (succ == true)
                    {
                        blnresult = true;
                    }
                    strOutMessage = strOutMessage + " :Read";
                }

                ConnectionDAL.closeConnection(ref Con);
                return blnresult;
            }
            catch (System.Exception ex)
            {
                blnresult = false;
                strOutMessage = ex.Message;
                return blnresult;
            }
        }



        /// <summary>
        /// Reads the first AgentInvoiceMaster row with this BillNo into a header object, or returns
        /// null when none matches. As column groups are copied, strOutMessage moves through the
        /// markers "1" plus the SQL, then "2" to "6", so after an exception it starts with the last
        /// marker reached. For example, it is "5" plus the error text when a column from AddAmt to
        /// AddNotes fails. On success it is the SQL text.
        /// </summary>
        private tbl_AgentInvoiceMaster getAgentInvoiceMasterData(string strTrNo, SqlConnection sqlcon, out string strOutMessage)
        {
            strOutMessage = "";
            tbl_AgentInvoiceMaster objTranHeadeData = null;

            try
            {
                string strSql = "select * from AgentInvoiceMaster where BillNo = @BillNo";
                SqlDataReader dr = CreateCommand(strSql, sqlcon, null, "@BillNo", strTrNo).ExecuteReader();
                strOutMessage = "1" + strSql;
                if (dr.HasRows == true)
                {
                    objTranHeadeData = new tbl_AgentInvoiceMaster();

                    // Only the first matching row is read; any further rows with the same BillNo
                    // are ignored.
                    dr.Read();
                    strOutMessage = "2";
                    objTranHeadeData.cl_BillNo = GlobalClass.toString(dr["BillNo"]);
                    // A date is converted only when its text is non-empty, so a NULL leaves the
                    // field untouched; otherwise it is rewritten in yyyy/MM/dd form.
                    if (GlobalClass.toString(dr["BillDate"]) != "") objTranHeadeData.cl_BillDate = Convert.ToDateTime(dr["BillDate"]).ToString("yyyy/MM/dd");
                    if (GlobalClass.toString(dr["InvoiceDate"]) != "") objTranHeadeData.cl_InvoiceDate = Convert.ToDateTime(dr["InvoiceDate"]).ToString("yyyy/MM/dd");

                    strOutMessage = "3";
                    objTranHeadeData.cl_AgentCode = GlobalClass.toString(dr["AgentCode"]);
                    objTranHeadeData.cl_RunNo = GlobalClass.toString(dr["RunNo"]);
                    objTranHeadeData.cl_InvoiceNumber = GlobalClass.toString(dr["InvoiceNumber"]);

                    strOutMessage = "4";
                    objTranHeadeData.cl_CurCode = GlobalClass.toString(dr["CurCode"]);
                    objTranHeadeData.cl_Exrte = GlobalClass.toString(dr["Exrte"]);
                    objTranHeadeData.cl_AWBAmt = GlobalClass.toString(dr["AWBAmt"]);
                    objTranHeadeData.cl_AWBAmtBC = GlobalClass.toString(dr["AWBAmtBC"]);

                    objTranHeadeData.cl_BatchRef = GlobalClass.toString(dr["BatchRef"]);
                    objTranHeadeData.cl_BillType = GlobalClass.toString(dr["BillType"]);
                    objTranHeadeData.cl_BillType = GlobalClass.toString(dr["BillType"]);
                    objTranHeadeData.cl_BillType = GlobalClass.toString(dr["BillType"]);

                    strOutMessage = "5";
                    objTranHeadeData.cl_AddAmt = GlobalClass.toString(dr["AddAmt"]);
                    objTranHeadeData.cl_DedAmt = GlobalClass.toString(dr["DedAmt"]);
                    objTranHeadeData.cl_ExpAccode = GlobalClass.toString(dr["ExpAccode"]);
                    objTranHeadeData.cl_AgAccode = GlobalClass.toString(dr["AgAccode"]);
                    objTranHeadeData.cl_Verified = GlobalClass.toString(dr["Verified"]);
                    objTranHeadeData.cl_VerifiedBy = GlobalClass.toString(dr["VerifiedBy"]);

                    objTranHeadeData.cl_AddNotes = GlobalClass.toString(dr["AddNotes"]);
                    strOutMessage = "6";
                    objTranHeadeData.cl_DedNotes = GlobalClass.toString(dr["DedNotes"]);
                    objTranHeadeData.cl_BagChargesTotal = GlobalClass.toString(dr["BagChargesTotal"]);
                    objTranHeadeData.cl_NetAmount = GlobalClass.toString(dr["NetAmount"]);
                    objTranHeadeData.cl_Remarks = GlobalClass.toString(dr["Remarks"]);

                }

                dr.Close();
                strOutMessage = strSql;
                return objTranHeadeData;
            }

            catch (System.Exception ex)
            {
                strOutMessage = strOutMessage + ex.Message;
                return objTranHeadeData;
            }
        }

        /// <summary>
        /// Turns each AgentInvoiceImport row for the invoice number into a detail line: each column
        /// goes to the cl_ property of its name (dates as yyyy/MM/dd), BillNo is strTrNo and RunNo
        /// empty. No matches gives an empty list and true.
        /// </summary>
        private bool getAgentInvoiceFileDetailsData(string strTrNo, string sTrcd, string sTrNo, out List<tbl_AgentInvoiceDetails> objagInvDta, SqlConnection sqlcon, out string strOutMessage)
        {
            strOutMessage = "";

            string sqlStr = "";
            double _SerialNo = 0;
            objagInvDta = null;

            try
            {
                sqlStr = "select * from AgentInvoiceImport where 1=1   ";

                sqlStr = sqlStr + "  and  InvoiceNumber  = @InvoiceNumber";

                System.Data.DataSet dtTemp = new System.Data.DataSet();
                new SqlDataAdapter(CreateCommand(sqlStr, sqlcon, null, "@InvoiceNumber", sTrNo)).Fill(dtTemp);

                GlobalClass.NoteError("01");
                strOutMessage = strOutMessage + "Q";

                objagInvDta = new List<tbl_AgentInvoiceDetails>();
                strOutMessage = strOutMessage + "Q1";
                // strOutMessage collects progress markers: "Q", "Q1", "Count" with the row count,
                // then one "L" per row. Two rows give "QQ1Count 2LL".
                strOutMessage = strOutMessage + "Count " + GlobalClass.toString(dtTemp.Tables[0].Rows.Count);


                foreach (DataRow dr in dtTemp.Tables[0].Rows)
                {
                    _SerialNo = _SerialNo + 1; strOutMessage = strOutMessage + "L";
                    tbl_AgentInvoiceDetails obj = new tbl_AgentInvoiceDetails();
                    foreach (DataColumn dc in dtTemp.Tables[0].Columns)
                    {
                        // The property is found by "cl_" plus the column name, ignoring case, so a
                        // column without a matching public instance property is skipped.
                        System.Reflection.PropertyInfo fld = obj.GetType().GetProperty("cl_" + dc.ColumnName, System.Reflection.BindingFlags.IgnoreCase | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
                        // A NULL value leaves the property at its default. DateTime values become
                        // yyyy/MM/dd text, and all other values pass through GlobalClass.toString.
                        if (fld != null && dr[dc] != DBNull.Value) fld.SetValue(obj, dr[dc] is DateTime ? Convert.ToDateTime(dr[dc]).ToString("yyyy/MM/dd") : GlobalClass.toString(dr[dc]), null);
                    }
                    // These are set after the column loop, so they win over any BillNo or RunNo
                    // column in the import row.
                    obj.cl_BillNo = strTrNo;
                    obj.cl_RunNo = "";


                    GlobalClass.NoteError("1");

                    objagInvDta.Add(obj);


                }

                return true;
            }
            catch (System.Exception ex)
            {
                // On failure the partly built list is discarded, and the caller gets null with the
                // markers reached plus the error.
                objagInvDta = null;
                strOutMessage = strOutMessage + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Loads every AgentInvoiceDetails row for the bill, in SLNO order, as detail objects
        /// filled with strings. No rows give an empty list; an exception gives null with the error
        /// in strOutMessage.
        /// </summary>
        private List<tbl_AgentInvoiceDetails> getAgentInvoiceDetailsData(string strTrNo, SqlConnection sqlcon, out string strOutMessage)
        {
            strOutMessage = "";
            List<tbl_AgentInvoiceDetails> objagInvDta = null;

            try
            {
                string strSql = "select * from AgentInvoiceDetails where BillNo = @BillNo";
                strSql = strSql + " order by SLNO";

                System.Data.DataSet dtTemp = new System.Data.DataSet();
                new SqlDataAdapter(CreateCommand(strSql, sqlcon, null, "@BillNo", strTrNo)).Fill(dtTemp);

                objagInvDta = new List<tbl_AgentInvoiceDetails>();

                foreach (DataRow dr in dtTemp.Tables[0].Rows)
                {

                    tbl_AgentInvoiceDetails obj = new tbl_AgentInvoiceDetails();

                    obj.cl_BillNo = GlobalClass.toString(dr["BillNo"]);
                    // cl_BillDate is taken from the crdt column and formatted yyyy/MM/dd, while
                    // cl_CrDt below keeps the plain GlobalClass.toString text of the CrDt column.
                    if (GlobalClass.toString(dr["crdt"]) != "") obj.cl_BillDate = Convert.ToDateTime(dr["crdt"]).ToString("yyyy/MM/dd");
                    obj.cl_RunNo = GlobalClass.toString(dr["RunNo"]);
                    obj.cl_InvoiceNumber = GlobalClass.toString(dr["InvoiceNumber"]);
                    obj.cl_AgentAWB = GlobalClass.toString(dr["AgentAWB"]);
                    if (GlobalClass.toString(dr["Dated"]) != "") obj.cl_Dated = Convert.ToDateTime(dr["Dated"]).ToString("yyyy/MM/dd");
                    if (GlobalClass.toString(dr["InvoiceDate"]) != "") obj.cl_InvoiceDate = Convert.ToDateTime(dr["InvoiceDate"]).ToString("yyyy/MM/dd");
                    obj.cl_AgentActWeight = GlobalClass.toString(dr["AgentActWeight"]);
                    obj.cl_AWBNo = GlobalClass.toString(dr["AWBNo"]);
                    obj.cl_AVWeight = GlobalClass.toString(dr["AVWeight"]);
                    obj.cl_BilledWeight = GlobalClass.toString(dr["BilledWeight"]);
                    obj.cl_FreightAmount = GlobalClass.toString(dr["FreightAmount"]);
                    obj.cl_CustomsRecoChg = GlobalClass.toString(dr["CustomsRecoChg"]);
                    obj.cl_HandlingChg = GlobalClass.toString(dr["HandlingChg"]);
                    obj.cl_SignatureChg = GlobalClass.toString(dr["SignatureChg"]);
                    obj.cl_BadAddressChg = GlobalClass.toString(dr["BadAddressChg"]);
                    obj.cl_CustomDuty = GlobalClass.toString(dr["CustomDuty"]);
                    obj.cl_CustomsChg = GlobalClass.toString(dr["CustomsChg"]);
                    obj.cl_BrokerageChg = GlobalClass.toString(dr["BrokerageChg"]);
                    obj.cl_LegalizationChg = GlobalClass.toString(dr["LegalizationChg"]);
                    obj.cl_DeliveryChg = GlobalClass.toString(dr["DeliveryChg"]);
                    obj.cl_ReturnLabelChg = GlobalClass.toString(dr["ReturnLabelChg"]);
                    obj.cl_PickupChg = GlobalClass.toString(dr["PickupChg"]);
                    obj.cl_FreeDomicile = GlobalClass.toString(dr["FreeDomicile"]);
                    obj.cl_FuelSurcharge = GlobalClass.toString(dr["FuelSurcharge"]);
                    obj.cl_OvermaxChg = GlobalClass.toString(dr["OvermaxChg"]);
                    obj.cl_OtherChg = GlobalClass.toString(dr["OtherChg"]);
                    obj.cl_Insurance = GlobalClass.toString(dr["Insurance"]);
                    obj.cl_Levy = GlobalClass.toString(dr["Levy"]);
                    obj.cl_BillOfEntry = GlobalClass.toString(dr["BillOfEntry"]);
                    obj.cl_ActWght = GlobalClass.toString(dr["ActWght"]);
                    obj.cl_Vweight = GlobalClass.toString(dr["Vweight"]);
                    obj.cl_GrossAmount = GlobalClass.toString(dr["GrossAmount"]);
                    obj.cl_FSCGPA = GlobalClass.toString(dr["FSCGPA"]);
                    obj.cl_ESSGPA = GlobalClass.toString(dr["ESSGPA"]);
                    obj.cl_AddCharges1 = GlobalClass.toString(dr["AddCharges1"]);
                    obj.cl_AddCharges2 = GlobalClass.toString(dr["AddCharges2"]);
                    obj.cl_ExtraChargeAmount = GlobalClass.toString(dr["ExtraChargeAmount"]);
                    obj.cl_CrUser = GlobalClass.toString(dr["CrUser"]);
                    obj.cl_NetAmount = GlobalClass.toString(dr["NetAmount"]);
                    obj.cl_OtherAmtOrDuty = GlobalClass.toString(dr["OtherAmtOrDuty"]);
                    obj.cl_CrDt = GlobalClass.toString(dr["CrDt"]);
                    obj.cl_SLNO = GlobalClass.toString(dr["SLNO"]);
                    obj.cl_NetAmountBC = GlobalClass.toString(dr["NetAmountBC"]);
                    obj.cl_Exrte = GlobalClass.toString(dr["Exrte"]);
                    obj.cl_WghtRatio = GlobalClass.toString(dr["WghtRatio"]);
                    obj.cl_OWCharges = GlobalClass.toString(dr["OWCharges"]);
                    obj.cl_ESSCharges = GlobalClass.toString(dr["ESSCharges"]);
                    obj.cl_ERSCharges = GlobalClass.toString(dr["ERSCharges"]);
                    obj.cl_NCCharges = GlobalClass.toString(dr["NCCharges"]);
                    obj.cl_OtherAmtOrDuty = GlobalClass.toString(dr["OtherAmtOrDuty"]);


                    objagInvDta.Add(obj);

                }

                return objagInvDta;
            }
            catch (System.Exception ex)
            {
                objagInvDta = null;
                strOutMessage = strOutMessage + ex.Message;
                return objagInvDta;
            }
        }
        /// <summary>
        /// Writes each import row back through DMCreation.update in one transaction and commits
        /// only if every update affected at least one row. The loop stops at the first failing row
        /// and rolls back all earlier ones; an empty list commits nothing and returns true.
        /// </summary>
        public bool updateInvoiceVerifyDetails(List<tbl_AgentInvoiceImport> objAgentInvImportDtls, string strDatabase, out string strOutMessage)
        {
            strOutMessage = "";


            bool blnresult = true;


            SqlConnection Con = null;
            SqlTransaction tran = null;
            String step = "1";

            try
            {
                step = "2";
                string _docNo = "";
                GlobalClass.AC_DATABASE = strDatabase;
                if (ConnectionDAL.openConnection(ref Con))
                {
                    step = "3";
                    tran = Con.BeginTransaction();


                    foreach (tbl_AgentInvoiceImport obj in objAgentInvImportDtls)
                    {
                        // Each update gets the caller's record, plus a second record that carries
                        // only its Batchno, InvoiceNumber and Slno.
                        tbl_AgentInvoiceImport[] objMasterParms = new tbl_AgentInvoiceImport[2];
                        objMasterParms[0] = new tbl_AgentInvoiceImport();
                        objMasterParms[0] = obj;

                        objMasterParms[1] = new tbl_AgentInvoiceImport();
                        objMasterParms[1].cl_Batchno = obj.cl_Batchno;
                        objMasterParms[1].cl_InvoiceNumber = obj.cl_InvoiceNumber;
                        objMasterParms[1].cl_Slno = obj.cl_Slno;
                        step = "4";
                        if (DMCreation.update(objMasterParms, Con, tran) > 0)
                        {
                        }

                        else
                        {
                            strOutMessage = "Error in Transaction Header Creation";
                            blnresult = false;
                            break;
                        }
                    }
                    if (blnresult) tran.Commit();

                    else tran.Rollback();
                }
                step = "7";
                ConnectionDAL.closeConnection(ref Con);

                return blnresult;
            }
            catch (System.Exception ex)
            {
                strOutMessage = step + "," + strOutMessage + "," + ex.Message;

                if (Con != null) Con.Close();

                return blnresult;
            }

        }
        /// <summary>
        /// Runs the stored procedure AgentInvoiceDetailsForVerifyFilter with the invoice number and
        /// the St and Filter values, and maps each result row to an import record. It returns null
        /// with an empty message when the connection does not open, null with "ERROR : " text on an
        /// exception, and otherwise a list that may be empty.
        /// </summary>
        public List<tbl_AgentInvoiceImport> GetAgentInvoiceDetailsForVerifyDetailed(string argDatabase, string argInvoiceNo,string St,string Filter, out string strOutMessage)
        {
            SqlConnection Con = null;
            List<tbl_AgentInvoiceImport> lstDescr = null;
            strOutMessage = "";

            try
            {
                GlobalClass.AC_DATABASE = argDatabase;
                if (ConnectionDAL.openConnection(ref Con))
                {
                    string sSQLCmd = "AgentInvoiceDetailsForVerifyFilter";
                    SqlCommand cmd = new SqlCommand();
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = sSQLCmd;
                    cmd.Connection = Con;
                    cmd.Parameters.Add(new SqlParameter("@InvoiceNo", argInvoiceNo));
                    cmd.Parameters.Add(new SqlParameter("@St", St));
                    cmd.Parameters.Add(new SqlParameter("@Filter", Filter));

                    DataTable dt = new DataTable();
                    SqlDataAdapter sda = new SqlDataAdapter(cmd);
                    // The adapter opens nothing itself here, since the connection is already open,
                    // and it reads the procedure's first result set into dt.
                    sda.Fill(dt);

                    lstDescr = new List<tbl_AgentInvoiceImport>();
                    int i = 0;
                    foreach (DataRow dr in dt.Rows)
                    {
                        tbl_AgentInvoiceImport obj = new tbl_AgentInvoiceImport();
                        obj.cl_AWBNo = GlobalClass.toString(dr["AwbNo"]);
                        obj.cl_Slno = GlobalClass.toString(dr["Slno"]);
                        obj.cl_Approved = GlobalClass.toString(dr["Approved"]);
                        obj.cl_AgentAWB = GlobalClass.toString(dr["AgentAWB"]);
                        obj.cl_Pieces = GlobalClass.toString(dr["Pieces"]);
                        obj.cl_FreightAmount = GlobalClass.toString(dr["FreightAmount"]);
                        obj.cl_BilledWeight = GlobalClass.toString(dr["BilledWeight"]);
                        obj.OtherCharges = GlobalClass.toString(GlobalClass.toDouble(dr["NetAmount"]) - GlobalClass.toDouble(dr["FreightAmount"]));
                        obj.cl_NetAmount = GlobalClass.toString(dr["NetAmount"]);
                        obj.cl_ANotes = GlobalClass.toString(dr["ANotes"]);
                        obj.cl_InvoiceNumber = GlobalClass.toString(dr["invoicenumber"]);
                        obj.cl_Batchno = GlobalClass.toString(dr["batchno"]);


                        lstDescr.Add(obj);
                    }
                    dt.Dispose();
                    ConnectionDAL.closeConnection(ref Con);

                }
                return lstDescr;

            }
            catch (Exception ex)
            {

                strOutMessage = "ERROR : " + ex.Message;
                return null;
            }

        }

        /// <summary>
        /// Uses the same mapping as the filtered version, but calls AgentInvoiceDetailsForVerify
        /// with only the invoice number and leaves Pieces unset.
        /// </summary>
        public List<tbl_AgentInvoiceImport> GetAgentInvoiceDetailsForVerify(string argDatabase, string argInvoiceNo, out string strOutMessage)
        {
            SqlConnection Con = null;
            List<tbl_AgentInvoiceImport> lstDescr = null;
            strOutMessage = "";

            try
            {
                GlobalClass.AC_DATABASE = argDatabase;
                if (ConnectionDAL.openConnection(ref Con))
                {
                    string sSQLCmd = "AgentInvoiceDetailsForVerify";
                    SqlCommand cmd = new SqlCommand();
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = sSQLCmd;
                    cmd.Connection = Con;
                    cmd.Parameters.Add(new SqlParameter("@InvoiceNo", argInvoiceNo));

                    DataTable dt = new DataTable();
                    SqlDataAdapter sda = new SqlDataAdapter(cmd);
                    sda.Fill(dt);

                    lstDescr = new List<tbl_AgentInvoiceImport>();
                    int i = 0;
                    foreach (DataRow dr in dt.Rows)
                    {
                        tbl_AgentInvoiceImport obj = new tbl_AgentInvoiceImport();
                        obj.cl_AWBNo = GlobalClass.toString(dr["AwbNo"]);
                        obj.cl_Slno = GlobalClass.toString(dr["Slno"]);
                        obj.cl_Approved = GlobalClass.toString(dr["Approved"]);
                        obj.cl_AgentAWB = GlobalClass.toString(dr["AgentAWB"]);
                        obj.cl_FreightAmount = GlobalClass.toString(dr["FreightAmount"]);
                        obj.cl_BilledWeight = GlobalClass.toString(dr["BilledWeight"]);
                        // The same derived value: net amount less freight amount, so a row whose
                        // net equals its freight gets 0.
                        obj.OtherCharges = GlobalClass.toString(GlobalClass.toDouble(dr["NetAmount"]) - GlobalClass.toDouble(dr["FreightAmount"]));
                        obj.cl_NetAmount = GlobalClass.toString(dr["NetAmount"]);
                        obj.cl_ANotes = GlobalClass.toString(dr["ANotes"]);
                        obj.cl_InvoiceNumber = GlobalClass.toString(dr["invoicenumber"]);
                        obj.cl_Batchno = GlobalClass.toString(dr["batchno"]);


                        lstDescr.Add(obj);
                    }
                    dt.Dispose();
                    ConnectionDAL.closeConnection(ref Con);

                }
                return lstDescr;

            }
            catch (Exception ex)
            {

                strOutMessage = "ERROR : " + ex.Message;
                return null;
            }

        }

        /// <summary>
        /// Loads the other charges stored under TrNo, ordered by slno, copying each column as a
        /// string. An empty result gives an empty list; an exception gives null with the error
        /// text, and getdetails does not count that as a failure.
        /// </summary>
        private List<tbl_AgentInvoiceOtherCharges> getAgentInvoiceOtherChargesData(string strTrNo, SqlConnection sqlcon, out string strOutMessage)
        {
            strOutMessage = "";
            List<tbl_AgentInvoiceOtherCharges> objagInvOthCharges = null;

            try
            {
                string strSql = "select * from AgentInvoiceOtherCharges where TrNo = @TrNo";
                strSql = strSql + " order by slno";

                System.Data.DataSet dtTemp = new System.Data.DataSet();
                new SqlDataAdapter(CreateCommand(strSql, sqlcon, null, "@TrNo", strTrNo)).Fill(dtTemp);

                objagInvOthCharges = new List<tbl_AgentInvoiceOtherCharges>();

                foreach (DataRow dr in dtTemp.Tables[0].Rows)
                {

                    tbl_AgentInvoiceOtherCharges obj = new tbl_AgentInvoiceOtherCharges();

                    obj.cl_trno = GlobalClass.toString(dr["trno"]);
                    obj.cl_Descr = GlobalClass.toString(dr["Descr"]);
                    obj.cl_qty = GlobalClass.toString(dr["qty"]);
                    obj.cl_slno = GlobalClass.toString(dr["slno"]);
                    obj.cl_Remarks = GlobalClass.toString(dr["Remarks"]);
                    obj.cl_Rate = GlobalClass.toString(dr["Rate"]);
                    obj.cl_Amount = GlobalClass.toString(dr["Amount"]);
                    obj.cl_NetAmount = GlobalClass.toString(dr["NetAmount"]);
                    obj.cl_Typ = GlobalClass.toString(dr["Typ"]);
                    obj.cl_Acc = GlobalClass.toString(dr["Acc"]);
                    obj.cl_Exrte = GlobalClass.toString(dr["Exrte"]);
                    obj.cl_NetAmountBC = GlobalClass.toString(dr["NetAmountBC"]);
   
                    objagInvOthCharges.Add(obj);

                }
                return objagInvOthCharges;
            }
            catch (System.Exception ex)
            {
                objagInvOthCharges = null;
                strOutMessage = strOutMessage + ex.Message;
                return objagInvOthCharges;
            }
        }
    }
}
