/*
 * Stores and reads a weight-and-charges record for one run: a header row in AirlineWeightMaster
 * and its charge lines in BeldetraChargeDetails, linked by the run number. insert, update and
 * delete each open a connection through ConnectionDAL and do all their writes in one transaction,
 * committing only when every step reports success. SaveDetail is the shared step that replaces a
 * run's lines inside the caller's transaction. getdetails reads the stored header or builds a
 * fresh one from ManifestATAView, then reads the stored lines or falls back to the 'CCO' lines of
 * BeldetraChargesMaster, scaled by the manifest weight. The public methods catch their exceptions
 * and report problems through an out message.
 */
using SeldaRix;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace SeldaRix
{
    /// <summary>
    /// Saves, updates, deletes and loads airline weight headers keyed by RunNo, with their charge
    /// lines in BeldetraChargeDetails keyed by CoReg. The RunNo value is used as the CoReg value.
    /// </summary>
    public class BeldetraChargeService
    {
        private bool ValidateData(tbl_AirlineWeightMaster objHeadr, out string strOutMessage)
        {
            bool res = false;
            strOutMessage = "";
            try
            {
                bool bres = true;
                bres = GlobalClass.ValidateDate(objHeadr.cl_Dated);
                if (bres == false)
                {
                    res = false; strOutMessage = "Billdate Higher";
                    return res;
                }

                if (GlobalClass.toString(objHeadr.cl_RunNo) == "")
                {
                    res = false; strOutMessage = "Please Mention VOucher Number";
                    return res;
                }

                if (GlobalClass.toDouble(objHeadr.cl_OthAmt) != 0)
                {
                    if (GlobalClass.toString(objHeadr.cl_Sacc) == "")
                    {
                        res = false; strOutMessage = "Others Please Mention Account";
                        return res;
                    }
                }

                if (GlobalClass.toDouble(objHeadr.cl_OhAmount) != 0)
                {
                    if (GlobalClass.toString(objHeadr.cl_OhType) == "")
                    {
                        res = false; strOutMessage = "Overhead Please Mention Account";
                        return res;
                    }
                }

                if (GlobalClass.toDouble(objHeadr.cl_BAmount) != 0)
                {
                    if (GlobalClass.toString(objHeadr.cl_Refno2) == "")
                    {
                        res = false; strOutMessage = "BOE Please Mention";
                        return res;
                    }
                }


                res = true;
                return res;
            }
            catch (Exception ex)
            {
                // An exception from any helper leaves res false, so the header counts as invalid
                // and the message carries the exception text.
                strOutMessage = " validation ; " + ex.Message; return res;
            }
        }
        /// <summary>
        /// Saves a run by first removing any stored header with the same RunNo, so saving one run
        /// twice leaves a single header. It returns true and sets strTrNo to the run number only
        /// when the header insert and every line insert succeed and the transaction commits. If the
        /// connection cannot be opened it returns false with an empty message.
        /// </summary>
        public bool insert(tbl_AirlineWeightMaster objAirlineWeightMast, List<tbl_BeldetraChargeDetails> objBeldetraChargeDtls, string strDatabase, string UserId, out string strTrNo, out string strOutMessage)
        {

            strOutMessage = "";
            strTrNo = "";
            bool bIns = false;
            SqlConnection sqlcon = null;
            SqlTransaction sqltran = null;
            SQLSERVER ClsSqlServer = new SQLSERVER();

            // strProcessString records how far the save got, from "1" to "7", and is added to the
            // out message so a failure shows the step it stopped at. For example, an exception
            // while writing the header gives "4,,<exception text>".
            string strProcessString = "1";
            string strQuery = "";

            try
            {
                // Validation runs before any connection is opened, so a rejected header costs no
                // database work and its message is returned unchanged.
                if (ValidateData(objAirlineWeightMast, out strOutMessage) == false) return bIns;
                strProcessString = "2";
                string strAWBPrefixDC = "";
                // AC_DATABASE is a static GlobalClass setting, so every caller shares it; each
                // method here writes it just before opening its connection.
                GlobalClass.AC_DATABASE = strDatabase;
                if (ConnectionDAL.openConnection(ref sqlcon))
                {
                    strProcessString = "3";
                    sqltran = sqlcon.BeginTransaction();


                    strAWBPrefixDC = GlobalClass.toString(objAirlineWeightMast.cl_RunNo);
                    if (strAWBPrefixDC == "") return bIns;
                    // Only the header object gets the upper-case run number; the header delete,
                    // SaveDetail and strTrNo all use the value as entered.
                    objAirlineWeightMast.cl_RunNo = strAWBPrefixDC.ToUpper();

                    strProcessString = "4";
                    // Deleting the stored header inside the transaction lets the following insert
                    // replace an existing run, and a rollback brings the old row back.
                    strQuery = "Delete FROM AirlineWeightMaster WHERE RunNo = @RunNo";
                    ClsSqlServer.ExecuteNonQuery(strQuery, CommandType.Text, new SqlParameter[] { new SqlParameter("@RunNo", (object)strAWBPrefixDC ?? DBNull.Value) }, sqlcon, sqltran);

                    // DMCreation.insert must return a positive result for the header before any
                    // lines are written; zero or less sets the header error message and leads to a
                    // rollback.
                    if (DMCreation.insert(objAirlineWeightMast, sqlcon, sqltran) > 0)
                    {
                        strProcessString = "5";
                        if (SaveDetail(strAWBPrefixDC, objBeldetraChargeDtls, sqlcon, sqltran, out strOutMessage))
                        {
                            strProcessString = "6";
                            bIns = true;
                            strTrNo = strAWBPrefixDC;
                        }
                        // On success the message ends in ",6". When SaveDetail fails it holds
                        // SaveDetail's message, which is empty when an insert returned zero or
                        // less, followed by ",5".
                        strOutMessage = strOutMessage + "," + strProcessString;

                    }
                    else strOutMessage = "Error in Transaction Header Creation";

                    // Commit happens only after both the header and the lines succeeded, and the
                    // audit entry is written only after that commit, so a rolled-back save leaves
                    // no audit record.
                    if (bIns)
                    {
                        sqltran.Commit();
                        GlobalClass.AuditUpdate("01", "CLI", "", "MCCE", strAWBPrefixDC, "", "A", UserId);
                   }
                    else sqltran.Rollback();
                }
                strProcessString = "7";
                ConnectionDAL.closeConnection(ref sqlcon);
                return bIns;

            }
            catch (Exception ex)
            {
                // The exception text goes after the step marker and any message so far.
                // releaseConnection gets both the connection and the transaction, which is still
                // null if the failure came before BeginTransaction.
                strOutMessage = strProcessString + "," + strOutMessage + "," + ex.Message;
                ConnectionDAL.releaseConnection(ref sqlcon, sqltran);
                return bIns;
            }
        }

        /// <summary>
        /// Replaces all charge lines of one run inside the caller's connection and transaction. It
        /// never commits or rolls back, so the caller decides the outcome. An empty list leaves the
        /// run with no lines and returns true. It stops at the first insert that returns zero or
        /// less and returns false with an empty message. An exception, including one from a null
        /// list, is logged through NoteError and returned as the message.
        /// </summary>
        public bool SaveDetail(string sRunNo, List<tbl_BeldetraChargeDetails> objBeldetraChargeDtls, SqlConnection sqlcon, SqlTransaction sqltran, out string strOutMessage)
        {
            string strQuery = "";
            strOutMessage = "";
            bool bres = true;
            try
            {
                SQLSERVER ClsSqlServer = new SQLSERVER();
                // Deleting before inserting makes the stored set exactly the given list: lines
                // left out are removed, and saving the run again does not duplicate lines.
                strQuery = "Delete FROM BeldetraChargeDetails WHERE CoReg = @CoReg";
                ClsSqlServer.ExecuteNonQuery(strQuery, CommandType.Text, new SqlParameter[] { new SqlParameter("@CoReg", (object)sRunNo ?? DBNull.Value) }, sqlcon, sqltran);
                foreach (tbl_BeldetraChargeDetails objAMDtl in objBeldetraChargeDtls)
                {
                    // The run number overrides whatever COREG the line carried, so lines copied
                    // from another run are re-keyed to this one.
                    objAMDtl.cl_COREG = sRunNo;
                    long n = DMCreation.insert(objAMDtl, sqlcon, sqltran);
                    if (n <= 0)
                    {
                        bres = false; break;
                    }
                }
                return bres;
            }
            catch (Exception e)
            {
                GlobalClass.NoteError(e.Message); strOutMessage = e.Message; return false;
            }
        }
        /// <summary>
        /// Overwrites the header of a run and replaces its lines in one transaction. Unlike insert,
        /// it runs no ValidateData check, deletes no header first and writes no audit entry. If
        /// DMCreation.update returns zero or less, nothing is saved.
        /// </summary>
        public bool update(tbl_AirlineWeightMaster objAirlineWeightMast, List<tbl_BeldetraChargeDetails> objBeldetraChargeDtls, string strDatabase, out string strTrNo, out string strOutMessage)
        {
            strOutMessage = "";
            strTrNo = "";
            bool bUpd = false;

            SqlConnection sqlcon = null;
            SqlTransaction sqltran = null;
            string strProcessString = "1";
            try
            {
                strProcessString = "2";

                string strprefixDC = "";
                GlobalClass.AC_DATABASE = strDatabase;
                if (ConnectionDAL.openConnection(ref sqlcon))
                {
                    strProcessString = "3";
                    sqltran = sqlcon.BeginTransaction();


                    // DMCreation.update gets a two-element array: element 0 is the caller's header
                    // with the new values, and element 1 is a fresh header holding only RunNo.
                    tbl_AirlineWeightMaster[] objTbl = new tbl_AirlineWeightMaster[2];
                    objTbl[0] = new tbl_AirlineWeightMaster();
                    objTbl[0] = objAirlineWeightMast;

                    objTbl[1] = new tbl_AirlineWeightMaster();
                    objTbl[1].cl_RunNo = objAirlineWeightMast.cl_RunNo;

                    strProcessString = "4";
                    if (DMCreation.update(objTbl, sqlcon, sqltran) > 0)
                    {
                        strProcessString = "5";
                        // Lines are keyed by the header's RunNo exactly as given, without the
                        // upper-casing that insert applies to the header.
                        if (SaveDetail(objAirlineWeightMast.cl_RunNo, objBeldetraChargeDtls, sqlcon, sqltran, out strOutMessage))
                        {
                            strProcessString = "6";
                            bUpd = true;
                            strTrNo = objAirlineWeightMast.cl_RunNo;
                        }
                        strOutMessage = strOutMessage + "," + strProcessString;
                    }
                    else strOutMessage = "Error in Transaction Header Creation";

                    if (bUpd) sqltran.Commit();
                    else sqltran.Rollback();
                }
                strProcessString = "7";
                ConnectionDAL.closeConnection(ref sqlcon);
                return bUpd;

            }
            catch (Exception ex)
            {
                strOutMessage = strProcessString + "," + strOutMessage + "," + ex.Message;
                ConnectionDAL.releaseConnection(ref sqlcon, sqltran);
                return bUpd;
            }
        }
        /// <summary>
        /// Deletes the header, then the run's charge lines, in one transaction. The header must
        /// affect at least one row, or everything rolls back; a run may have no charge lines.
        /// </summary>
        public bool delete(string strTrNo, string strDatabase, out string strOutMessage)
        {

            strOutMessage = "";
            bool bUpd = false;

            SqlConnection sqlcon = null;
            SqlTransaction sqltran = null;
            string strQuery = "";
            string strProcessString = "1";
            try
            {
                strProcessString = "2";
                GlobalClass.AC_DATABASE = strDatabase;


                SQLSERVER ClsSqlServer = new SQLSERVER();

                if (ConnectionDAL.openConnection(ref sqlcon))
                {
                    strProcessString = "3";
                    sqltran = sqlcon.BeginTransaction();
                    tbl_AirlineWeightMaster objTbl = new tbl_AirlineWeightMaster();
                    objTbl.cl_RunNo = strTrNo;

                    strProcessString = "4";
                    // DMCreation.delete gets a header carrying only RunNo; its result decides
                    // whether the lines are deleted and the transaction committed.
                    if (DMCreation.delete(objTbl, sqlcon, sqltran) > 0)
                    {
                        strProcessString = "5";
                        strQuery = "Delete FROM BeldetraChargeDetails WHERE CoReg = @CoReg";
                        ClsSqlServer.ExecuteNonQuery(strQuery, CommandType.Text, new SqlParameter[] { new SqlParameter("@CoReg", (object)strTrNo ?? DBNull.Value) }, sqlcon, sqltran);
                        bUpd = true;
                    }
                    else strOutMessage = "Error in Agent Invoice Master Creation";

                    if (bUpd) sqltran.Commit();
                    else sqltran.Rollback();
                }

                strProcessString = "7";
                ConnectionDAL.closeConnection(ref sqlcon);
                return bUpd;
            }
            catch (Exception ex)
            {
                // The step marker tells where the failure happened: "4" means the header delete
                // threw and "5" means the line delete threw.
                strOutMessage = strProcessString + "," + strOutMessage + "," + ex.Message;
                ConnectionDAL.releaseConnection(ref sqlcon, sqltran);
                return bUpd;
            }
        }
        /// <summary>
        /// Loads one run for display: the header from getAirlineWeightMasterData, then the lines
        /// from getBeldetraChargeDetailsData using the weight that call returned. True needs both a
        /// header and a line list, and a blank number returns false before connecting. The weight
        /// is non-zero only when the header was built from the manifest. So default "S" lines get
        /// the manifest's TotalWeight, while under a stored header with no stored lines they come
        /// out as 0.
        /// </summary>
        public bool getdetails(string strDatabase, string strTrNo, out tbl_AirlineWeightMaster objTranHead, out List<tbl_BeldetraChargeDetails> objCalChrgDtls, out string strOutMessage)
        {

            strOutMessage = "";
            SqlConnection sqlcon = null;
            tbl_AirlineWeightMaster objTbl = null;
            double wght = 0;
            objTranHead = objTbl;
            objCalChrgDtls = null;
            bool bRes = false;

            try
            {
                // A null strTrNo throws on Trim and is caught, so the message becomes the
                // exception text.
                if (strTrNo.Trim() == "")
                {
                    strOutMessage = "Transaction No. Not Found"; return bRes;
                }

                GlobalClass.AC_DATABASE = strDatabase;
                if (ConnectionDAL.openConnection(ref sqlcon))
                {
                    objTranHead = new tbl_AirlineWeightMaster();
                    objTranHead = getAirlineWeightMasterData(strTrNo, sqlcon, out strOutMessage, out wght);
                    strOutMessage = strOutMessage + " :ReadMain";
                    if (objTranHead != null)
                    {
                        strOutMessage = strOutMessage + " :ReadDtls";
                        objCalChrgDtls = new List<tbl_BeldetraChargeDetails>();
                        // This call overwrites strOutMessage, so after a successful read the
                        // message is the details message (empty) plus " :Read", and the header
                        // markers added earlier are lost.
                        objCalChrgDtls = getBeldetraChargeDetailsData(strTrNo, wght, sqlcon, out strOutMessage);
                        if (objCalChrgDtls != null)
                        {
                            bRes = true;
                        }
                    }
                    strOutMessage = strOutMessage + " :Read";
                }
                ConnectionDAL.closeConnection(ref sqlcon);
                return bRes;
            }
            catch (Exception ex)
            {
                bRes = false; strOutMessage = ex.Message; return bRes;
            }
        }
        /// <summary>
        /// Returns the master charge lines for a document type, using strTrNo as the DocType value
        /// and as each line's COREG. The weight passed is always 0, so a line of Typ "S" with
        /// dvalue 2.5 comes back with NValue 0, while a line of another Typ keeps 2.5. A type with
        /// no master rows still returns true with an empty list.
        /// </summary>
        public bool getBeldetraTypedetails(string strDatabase, string strTrNo, out List<tbl_BeldetraChargeDetails> objCalChrgDtls, out string strOutMessage)
        {

            strOutMessage = "";
            SqlConnection sqlcon = null;
            double wght = 0;
            objCalChrgDtls = null;
            bool bRes = false;

            try
            {
                if (strTrNo.Trim() == "")
                {
                    strOutMessage = "Transaction No. Not Found"; return bRes;
                }

                GlobalClass.AC_DATABASE = strDatabase;
                if (ConnectionDAL.openConnection(ref sqlcon))
                {

                    strOutMessage = strOutMessage + " :ReadDtls";
                        objCalChrgDtls = new List<tbl_BeldetraChargeDetails>();
                    objCalChrgDtls = getBeldetraChargeTypeDetailsData(strTrNo, wght, sqlcon, out strOutMessage);
                        if (objCalChrgDtls != null)
                        {
                            bRes = true;
                        }
             
                    strOutMessage = strOutMessage + " :Read";
                }
                ConnectionDAL.closeConnection(ref sqlcon);
                return bRes;
            }
            catch (Exception ex)
            {
                bRes = false; strOutMessage = ex.Message; return bRes;
            }
        }

        /// <summary>
        /// Returns the stored header when AirlineWeightMaster has a row with this RunNo, reading
        /// only the first row. Otherwise it builds a new header from the ManifestATAView row whose
        /// SortNo equals the number, and it returns null when neither exists. wght is set only in
        /// the manifest case, from TotalWeight, and stays 0 for a stored header. On success the out
        /// message is the text of the last query run, which shows which source was used.
        /// </summary>
        tbl_AirlineWeightMaster getAirlineWeightMasterData(string strTrNo, SqlConnection sqlcon, out string strOutMessage,out double wght)
        {
            strOutMessage = "";
            SqlCommand sqlcmd = null;
            string strQuery = "";
            wght = 0;
            SqlDataReader sqldr = null;
            tbl_AirlineWeightMaster objTbl = null;
            try
            {
                strQuery = "select * from AirlineWeightMaster where RunNo = @RunNo";
                sqlcmd = new SqlCommand(strQuery, sqlcon);
                sqlcmd.Parameters.Add(new SqlParameter("@RunNo", (object)strTrNo ?? DBNull.Value));
                sqldr = sqlcmd.ExecuteReader();
                if (sqldr.HasRows)
                {
                    objTbl = new tbl_AirlineWeightMaster();
                    sqldr.Read();

                    objTbl.cl_RunNo = GlobalClass.toString(sqldr["RunNo"]);
                    // A date is read only when the column is non-empty as text, and it is returned
                    // as a string in year/month/day order; otherwise the field is left unset.
                    if (GlobalClass.toString(sqldr["Dated"]) != "") objTbl.cl_Dated = System.Convert.ToDateTime(sqldr["Dated"]).ToString("yyyy/MM/dd");
                    objTbl.cl_CarMast = GlobalClass.toString(sqldr["CarMast"]);
                    objTbl.cl_Flight = GlobalClass.toString(sqldr["Flight"]);
                    objTbl.cl_CarWght = GlobalClass.toString(sqldr["CarWght"]);
                    objTbl.cl_Charges = GlobalClass.toString(sqldr["Charges"]);
                    objTbl.cl_DFees = GlobalClass.toString(sqldr["DFees"]);
                    objTbl.cl_AddDescr = GlobalClass.toString(sqldr["AddDescr"]);
                    objTbl.cl_AddAmt = GlobalClass.toString(sqldr["AddAmt"]);
                    objTbl.cl_DedDescr = GlobalClass.toString(sqldr["DedDescr"]);
                    objTbl.cl_DedAmt = GlobalClass.toString(sqldr["DedAmt"]);
                    objTbl.cl_BagCnt = GlobalClass.toString(sqldr["BagCnt"]);
                    objTbl.cl_CApp = GlobalClass.toString(sqldr["CApp"]);
                    objTbl.cl_CMode = GlobalClass.toString(sqldr["CMode"]);
                    objTbl.cl_CType = GlobalClass.toString(sqldr["CType"]);
                    objTbl.cl_CalPerKg = GlobalClass.toString(sqldr["CalPerKg"]);
                    objTbl.cl_CalPerRun = GlobalClass.toString(sqldr["CalPerRun"]);
                    objTbl.cl_CalTotal = GlobalClass.toString(sqldr["CalTotal"]);
                    objTbl.cl_CarTotal = GlobalClass.toString(sqldr["CarTotal"]);
                    objTbl.cl_NetTotal = GlobalClass.toString(sqldr["NetTotal"]);
                    objTbl.cl_ToLoc = GlobalClass.toString(sqldr["ToLoc"]);
                    objTbl.cl_Cat = GlobalClass.toString(sqldr["Cat"]);
                    objTbl.cl_OthAmt = GlobalClass.toString(sqldr["OthAmt"]);
                    objTbl.cl_CarMode = GlobalClass.toString(sqldr["CarMode"]);
                    objTbl.cl_CRate = GlobalClass.toString(sqldr["CRate"]);
                    objTbl.cl_CoRate = GlobalClass.toString(sqldr["CoRate"]);
                    objTbl.cl_CNotes = GlobalClass.toString(sqldr["CNotes"]);
                    objTbl.cl_MastAWBNo = GlobalClass.toString(sqldr["MastAWBNo"]);
                    objTbl.cl_Sacc = GlobalClass.toString(sqldr["Sacc"]);
                    objTbl.cl_Refno = GlobalClass.toString(sqldr["Refno"]);
                    if (GlobalClass.toString(sqldr["RefDt"]) != "") objTbl.cl_RefDt = System.Convert.ToDateTime(sqldr["RefDt"]).ToString("yyyy/MM/dd");
                    objTbl.cl_Refno1 = GlobalClass.toString(sqldr["Refno1"]);
                    if (GlobalClass.toString(sqldr["RefDt1"]) != "") objTbl.cl_RefDt1 = System.Convert.ToDateTime(sqldr["RefDt1"]).ToString("yyyy/MM/dd");
                    objTbl.cl_Refno2 = GlobalClass.toString(sqldr["Refno2"]);
                    if (GlobalClass.toString(sqldr["RefDt2"]) != "") objTbl.cl_RefDt2 = System.Convert.ToDateTime(sqldr["RefDt2"]).ToString("yyyy/MM/dd");
                    objTbl.cl_BAmount = GlobalClass.toString(sqldr["BAmount"]);
                    objTbl.cl_OhType = GlobalClass.toString(sqldr["OhType"]);
                    objTbl.cl_OhDescr = GlobalClass.toString(sqldr["OhDescr"]);
                    objTbl.cl_OhAmount = GlobalClass.toString(sqldr["OhAmount"]);
                    sqldr.Close();
                }
              else
                {
                    // The first reader is closed before the second command runs, because a
                    // SqlConnection allows only one open reader unless multiple active result sets
                    // are enabled.
                    sqldr.Close();
                    // Dated comes from the server's getdate(), so a header built from the manifest
                    // is dated at the moment it is read; RefDt below gets the same value.
                    strQuery = "select Carrier,TRemarks ,TotalBags,vehicle ,TotalWeight ,ToLoc ,MAWBNo ,SortNo,getdate() as Dated  from ManifestATAView  where   SortNo = @SortNo";
                    sqlcmd = new SqlCommand(strQuery, sqlcon);
                    sqlcmd.Parameters.Add(new SqlParameter("@SortNo", (object)strTrNo ?? DBNull.Value));
                    sqldr = sqlcmd.ExecuteReader();
                    if (sqldr.HasRows)
                    {
                        objTbl = new tbl_AirlineWeightMaster();
                        sqldr.Read();

                        objTbl.cl_RunNo = GlobalClass.toString(sqldr["SortNo"]);
                        if (GlobalClass.toString(sqldr["Dated"]) != "") objTbl.cl_Dated = System.Convert.ToDateTime(sqldr["Dated"]).ToString("yyyy/MM/dd");
                        objTbl.cl_CarMast = GlobalClass.toString(sqldr["Carrier"]);
                        objTbl.cl_Flight = GlobalClass.toString(sqldr["vehicle"]);
                        wght =  GlobalClass.toDouble(sqldr["TotalWeight"]);
                        objTbl.cl_CarWght = GlobalClass.toString(sqldr["TotalWeight"]);
                        // Amounts and totals start at zero, and CType is set to "CCO", the same
                        // DocType whose master lines getBeldetraChargeDetailsData uses as
                        // defaults.
                        objTbl.cl_Charges = GlobalClass.toString(0);
                        objTbl.cl_DFees = GlobalClass.toString(0);
                        objTbl.cl_AddDescr = GlobalClass.toString("");
                        objTbl.cl_AddAmt = GlobalClass.toString(0);
                        objTbl.cl_DedDescr = GlobalClass.toString("");
                        objTbl.cl_DedAmt = GlobalClass.toString(0);
                        objTbl.cl_BagCnt = GlobalClass.toString(sqldr["TotalBags"]);
                        objTbl.cl_CApp = GlobalClass.toString("1");
                        objTbl.cl_CMode = GlobalClass.toString("0");
                        objTbl.cl_CType = GlobalClass.toString("CCO");
                        objTbl.cl_OthAmt = GlobalClass.toString(0);
                        objTbl.cl_CalPerKg = GlobalClass.toString(0);
                        objTbl.cl_CalPerRun = GlobalClass.toString(0);
                        objTbl.cl_CalTotal = GlobalClass.toString(0);
                        objTbl.cl_NetTotal = GlobalClass.toString(0);
                        objTbl.cl_CarMode = GlobalClass.toString("");
                        objTbl.cl_CarTotal = GlobalClass.toString(0);
                        objTbl.cl_OhAmount = GlobalClass.toString(0);
                        objTbl.cl_OthAmt = GlobalClass.toString(0);
                        // BAmount starts non-zero and Refno2 is not filled here, so ValidateData's
                        // BOE check applies to this header before insert will save it.
                        objTbl.cl_BAmount = GlobalClass.toString(125);
                        objTbl.cl_NetTotal = GlobalClass.toString(0);
                        objTbl.cl_ToLoc = GlobalClass.toString(sqldr["ToLoc"]);
                        objTbl.cl_Cat = GlobalClass.toString(sqldr["TRemarks"]);
                        objTbl.cl_CNotes = GlobalClass.toString("");
                        objTbl.cl_MastAWBNo = GlobalClass.toString(sqldr["MAWBNo"]);
                        objTbl.cl_Refno = GlobalClass.toString("");
                        objTbl.cl_RefDt = System.Convert.ToDateTime(sqldr["Dated"]).ToString("yyyy/MM/dd");
                        sqldr.Close();
                    }
                }
                strOutMessage = strQuery;
                return objTbl;
            }
            catch (Exception ex)
            {
                // The partly filled header may still be returned after an exception, so a non-null
                // result does not prove that the read finished.
                strOutMessage = ex.Message; GlobalClass.NoteError(ex.Message); return objTbl;
            }
        }

        /// <summary>
        /// Builds charge lines from BeldetraChargesMaster for the given DocType. Lines of Typ "S" are
        /// scaled by weight and other lines take dvalue as is. For example, dvalue 2.5 with weight
        /// 40 gives an NValue of 100.
        /// </summary>
        List<tbl_BeldetraChargeDetails> getBeldetraChargeTypeDetailsData(string strTrNo, double Wght, SqlConnection sqlcon, out string strOutMessage)
        {
            strOutMessage = "";
            List<tbl_BeldetraChargeDetails> ls = null;
            string strQuery = "";
            SQLSERVER ClsSqlServer = null;
            DataSet ds = null;
            try
            {
                strQuery = "select * from BeldetraChargesMaster   where DocType = @DocType";
                strQuery += " order by SLNO";
                    
                    ClsSqlServer = new SQLSERVER();
                    ds = new DataSet();
                    ds = ClsSqlServer.ExecuteDataSet(strQuery, CommandType.Text, new SqlParameter[] { new SqlParameter("@DocType", (object)strTrNo ?? DBNull.Value) }, sqlcon);
                    ls = new List<tbl_BeldetraChargeDetails>();
                    tbl_BeldetraChargeDetails objTbl;
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        objTbl = new tbl_BeldetraChargeDetails();

                        objTbl.cl_COREG = GlobalClass.toString(strTrNo);
                        objTbl.cl_Descr = GlobalClass.toString(row["Descr"]);
                        // The master's Typ column fills DRCR, so a saved line keeps the same code
                        // that decided whether it was scaled by weight.
                        objTbl.cl_DRCR = GlobalClass.toString(row["Typ"]);
                        objTbl.cl_slno = GlobalClass.toString(row["slno"]);
                        objTbl.cl_dvalue = GlobalClass.toString(row["dvalue"]);
                        objTbl.cl_AValue = GlobalClass.toString(row["AValue"]);
                       if (GlobalClass.toString(row["Typ"])=="S")
                            objTbl.cl_NValue = GlobalClass.toString(GlobalClass.toDouble(row["dvalue"])*Wght);
                        else
                            objTbl.cl_NValue = GlobalClass.toString(GlobalClass.toDouble(row["dvalue"]));

                        objTbl.cl_Remarks = GlobalClass.toString("");
                        ls.Add(objTbl);
                    }
                return ls;
            }

            catch (Exception ex)
            {
                // Any failure returns null rather than a partial list, which is how the callers
                // tell a failed read from an empty one.
                ls = null;
                strOutMessage = ex.Message;
                return ls;
            }
        }

        /// <summary>
        /// Returns the run's stored lines as saved, with no recalculation, when any exist. When
        /// none are stored it returns the 'CCO' master lines keyed to the run, with "S" lines
        /// scaled by Wght: dvalue 3 with weight 12.5 gives NValue 37.5. A run with neither stored
        /// nor default lines gets an empty list, and an exception gives null.
        /// </summary>
        List<tbl_BeldetraChargeDetails> getBeldetraChargeDetailsData(string strTrNo, double Wght, SqlConnection sqlcon, out string strOutMessage)
        {
            bool bOk = false;
            strOutMessage = "";
            List<tbl_BeldetraChargeDetails> ls = null;
            string strQuery = "";
            SQLSERVER ClsSqlServer = null;
            DataSet ds = null;
            try
            {
                strQuery = "select * from BeldetraChargeDetails where CoReg = @CoReg";
                strQuery += " order by SLNO";

                ClsSqlServer = new SQLSERVER();
                ds = new DataSet();
                ds = ClsSqlServer.ExecuteDataSet(strQuery, CommandType.Text, new SqlParameter[] { new SqlParameter("@CoReg", (object)strTrNo ?? DBNull.Value) }, sqlcon);
                ls = new List<tbl_BeldetraChargeDetails>();
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    tbl_BeldetraChargeDetails objTbl = new tbl_BeldetraChargeDetails();
                    objTbl.cl_COREG = GlobalClass.toString(row["COREG"]);
                    objTbl.cl_Descr = GlobalClass.toString(row["Descr"]);
                    objTbl.cl_DRCR = GlobalClass.toString(row["DRCR"]);
                    objTbl.cl_slno = GlobalClass.toString(row["slno"]);
                    objTbl.cl_dvalue = GlobalClass.toString(row["dvalue"]);
                    objTbl.cl_AValue = GlobalClass.toString(row["AValue"]);
                    objTbl.cl_NValue = GlobalClass.toString(row["NValue"]);
                    objTbl.cl_Remarks = GlobalClass.toString(row["Remarks"]);
                    ls.Add(objTbl);
                    // bOk becomes true on the first stored row, so the defaults are read only when
                    // the run has no lines at all.
                    bOk = true;
                }

                //Fetching Defualt

                if (!bOk)
                {
                    strQuery = "select * from BeldetraChargesMaster   where DocType ='CCO'";
                    strQuery += " order by SLNO";

                    ClsSqlServer = new SQLSERVER();
                    ds = new DataSet();
                    ds = ClsSqlServer.ExecuteDataSet(strQuery, CommandType.Text, null, sqlcon);
                    ls = new List<tbl_BeldetraChargeDetails>();
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        tbl_BeldetraChargeDetails objTbl = new tbl_BeldetraChargeDetails();

                        objTbl.cl_COREG = GlobalClass.toString(strTrNo);
                        objTbl.cl_Descr = GlobalClass.toString(row["Descr"]);
                        objTbl.cl_DRCR = GlobalClass.toString(row["Typ"]);
                        objTbl.cl_slno = GlobalClass.toString(row["slno"]);
                        objTbl.cl_dvalue = GlobalClass.toString(row["dvalue"]);
                        objTbl.cl_AValue = GlobalClass.toString(row["AValue"]);
                        if (GlobalClass.toString(row["Typ"]) == "S")
                            objTbl.cl_NValue = GlobalClass.toString(GlobalClass.toDouble(row["dvalue"]) * Wght);
                        else
                            objTbl.cl_NValue = GlobalClass.toString(GlobalClass.toDouble(row["dvalue"]));

                        objTbl.cl_Remarks = GlobalClass.toString("");
                        ls.Add(objTbl);
                        bOk = true;
                    }
                }
                return ls;
            }

            catch (Exception ex)
            {
                ls = null;
                strOutMessage = ex.Message;
                return ls;
            }
        }
    }
    }
