/*
 * Data-access service for air waybill (AWB) records in SQL Server. It allocates AWB numbers from
 * the awb_series table and validates master, detail and package rows before writing them, with one
 * transaction per call. It also reads those records back into transfer objects and builds charge
 * and manifest views. Public entry points set the static GlobalClass.AC_DATABASE, open a
 * connection through ConnectionDAL, catch exceptions and report progress or failure through string
 * out parameters. Writes validate first, with each check on its own short-lived connection. They
 * then touch master, detail and package rows in that order, committing only when every step
 * reports affected rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;


namespace SeldaRix
{
    /// <summary>
    /// Declares no fields, so an instance keeps no state between calls. Each method uses a
    /// connection and transaction it is given or opens itself. The only shared state is the static
    /// GlobalClass.AC_DATABASE, which most public methods overwrite on entry, so it is process-wide
    /// and concurrent callers see each other's value.
    /// </summary>
    public class AWBServices
    {
        /// <summary>
        /// Decides whether a customer has its own AWB number series. It returns true when
        /// awb_series holds at least one row with AWBType 'Ixveren', an empty CustType and this
        /// customer code. getNewAWBNo and updateNextAWBNO both call it, so the two agree on which
        /// series a customer draws from and writes back to.
        /// </summary>
        private bool isSeparateAWBSeriesApplicable(string strCustCode, SqlConnection sqlcon, SqlTransaction sqltran)
        {
            bool retVal = false;
            try
            {
                string strsql = "select * from awb_series " +
                    "where AWBType ='Ixveren' and CustType='' and CustCode=" + GlobalClass.C(strCustCode,0);

                // Runs on the caller's connection and transaction, so the lookup happens in the
                // same unit of work as the number allocation or series insert that follows it.
                SqlDataReader dr = GlobalClass.selectDataReader(strsql, sqlcon, sqltran);

                if (dr.HasRows)
                {
                    retVal = true;
                }
                dr.Close();

                return retVal;
            }
            catch (Exception ex)
            {
                // Any failure in the lookup yields false, which sends the caller to the shared
                // series (empty customer code) rather than stopping the allocation.
                return retVal;
            }
        }

        /// <summary>
        /// Returns true when awbmaster already has a row with this exact AWB number. It opens no
        /// connection of its own, so the caller must pass an open one. A query or reader error is
        /// swallowed and reported as false, which a caller cannot tell apart from "not found".
        /// </summary>
        public bool IsAwbNoExists(string AWBNo,SqlConnection sqlcon)
        {
            bool retVal = false;
            try
            {
                string strsql = "select awbno from awbmaster where awbno=" + GlobalClass.C(AWBNo,0);
                SqlDataReader dr = GlobalClass.selectDataReader(strsql, sqlcon);

                if (dr.HasRows)
                {
                    retVal = true;
                }
                dr.Close();

                return retVal;
            }
            catch (Exception ex)
            {
                return retVal;
            }
        }

        /// <summary>
        /// Proposes the next AWB number as the current maximum AWBSrNoC of the chosen series plus
        /// one, returned as a string. An empty string means no number was produced. It only reads;
        /// updateNextAWBNO is the call that records the chosen number back into awb_series.
        /// </summary>
        public string getNewAWBNo(string strCustCode, SqlConnection sqlcon, SqlTransaction sqltran, string strOutString)
        {
            long awbno = 0;
            string retVal = "";
            strOutString = "";
            // Marks that this method opened the connection itself, so only then is it closed on
            // exit. A connection passed in by the caller stays open for the caller's transaction.
            bool IsCon = false;

            try
            {
                if (sqlcon == null)
                {
                    IsCon = true;
                    ConnectionDAL.openConnection(ref sqlcon);
                }

                string strsql = "";
                // With a transaction, the TABLOCKX hint takes an exclusive table lock that SQL
                // Server holds until the transaction ends. Two allocations inside transactions
                // therefore queue instead of both reading the same maximum. Without a transaction
                // no lock is requested.
                if (sqltran == null)
                    strsql = "select max(AWBSrNoC) awbnoCur  from awb_series ";
                else
                    strsql = "select max(AWBSrNoC) awbnoCur  from awb_series (tablockx) ";

                // A customer with its own series reads the maximum only over its own rows.
                // Everyone else reads the shared series, the rows with an empty customer code.
                if (isSeparateAWBSeriesApplicable(strCustCode, sqlcon, sqltran))
                    strsql = strsql + " where AWBType ='Ixveren' and CustType ='' and CustCode=" + GlobalClass.C(strCustCode,0);
                else
                    strsql = strsql + " where AWBType ='Ixveren' and CustType =''";


                SqlDataReader dr = GlobalClass.selectDataReader(strsql, sqlcon, sqltran);

                // An aggregate without GROUP BY returns one row even when no series row matches,
                // with a NULL maximum; what that becomes is up to GlobalClass.toLong.
                if (dr.HasRows)
                {
                    dr.Read();
                    awbno = GlobalClass.toLong(dr["awbnoCur"]);
                    // Example: a stored maximum of 8000000123 gives awbno 8000000124, returned as
                    // "8000000124".
                    awbno += 1;
                    retVal = awbno.ToString();
                    dr.Close();
                }
                else
                {
                    strOutString = "AWBNo Not Allotted.";
                }

                dr.Close();

                if (IsCon)
                    ConnectionDAL.closeConnection(ref sqlcon);

                return retVal;
            }
            catch (Exception ex)
            {
                // On failure, only a connection opened here is closed; a caller's connection and
                // transaction are left for the caller to roll back.
                if (IsCon)
                {
                    if (sqlcon != null) sqlcon.Close();
                }

                strOutString = "Error :1 " + ex.Message;

                return retVal;
            }
        }

        /// <summary>
        /// Records an allocated AWB number by inserting a new awb_series row, not by changing an
        /// existing one. Because getNewAWBNo takes MAX(AWBSrNoC), the inserted row becomes the new
        /// high-water mark for the next allocation. It returns true when the insert affects at
        /// least one row; strout carries the exception message on failure.
        /// </summary>
        public bool updateNextAWBNO(string strCustCode, string strAWBNO, SqlConnection sqlcon, SqlTransaction sqltran, out string strout)
        {
            bool flag = false;
            strout = "";

            try
            {
                strout = "updateNextAWBNO";

                // Every inserted row gets the fixed AWBSrNoS and AWBSrNoE values shown, an empty
                // prefix, active 'Y', AWBType 'Ixveren' and an empty CustType. These are the same
                // AWBType and CustType values the allocation query filters on.
                string strsql = "insert into awb_series(AWBSrNoS,AWBSrNoE,awbprefx,active,AWBSrNoC,AWBType,CustType,custcode) values (" +
                    "'8000000000','8999999999','','Y',@AWBNo,'Ixveren','',";
                // Customer code goes in only when the customer has its own series. Otherwise the
                // row joins the shared series with an empty code, matching the branch getNewAWBNo
                // takes.
                if (isSeparateAWBSeriesApplicable(strCustCode, sqlcon, sqltran))
                    strsql = strsql + "@CustCode)";
                else
                    strsql = strsql + "'')";

                // Both parameters are always supplied and nulls become empty strings. When the SQL
                // uses the literal '' for the customer, @CustCode is simply not referenced.
                SqlParameter[] spar = new SqlParameter[2];
                spar[0] = new SqlParameter("@AWBNo", strAWBNO ?? "");
                spar[1] = new SqlParameter("@CustCode", strCustCode ?? "");

                SQLSERVER dbsql = new SQLSERVER();

                if (dbsql.ExecuteNonQuery(strsql, CommandType.Text, spar, sqlcon, sqltran) > 0)
                    flag = true;
                return flag;
            }
            catch (Exception ex)
            {
                strout = ex.Message;
                return flag;
            }
        }

        /// <summary>
        /// Creates a new AWB from master, detail and package objects in one transaction. It returns
        /// true and sets strAWBNO only after master, detail and package inserts all succeed and
        /// commit. The AWB number must already be set on objAwbMast; IsAutoAWBNo is not read here.
        /// strOutString holds the last progress stage reached ("Upd : n") or an error text, which
        /// helps to locate where a failure happened.
        /// </summary>
        public bool insert(tbl_AWBMaster objAwbMast, tbl_AWBDetail objAwbDtls, bool IsAutoAWBNo,
          List<tbl_AWBPkgDetail> objReq1,
              GlobalClass.UserCredentials objUserCred, string DataBase, out string strAWBNO, out string strOutString)
        {
            bool flag = false;
            SqlConnection sqlcon = null;
            SqlTransaction sqltran = null;

            strOutString = "";
            strAWBNO = "";
            // Static database selector is set before any connection is opened, including the
            // connections the validation helpers open for themselves.
            GlobalClass.AC_DATABASE = DataBase.Trim();
            try
            {

                strOutString = "validation";
                // Validation runs before the transaction starts; each check inside ValidateData
                // uses its own connection, so none of them see or join this transaction.
                if (!ValidateData(objAwbMast, objAwbDtls, out strOutString))
                    return flag;
                strOutString = "validation completed";

                if (ConnectionDAL.openConnection(ref sqlcon))
                {
                    strOutString = "Connection 1";
                    // All three inserts below share this transaction. A failure at any step rolls
                    // back the earlier ones, so a master row never survives without its detail and
                    // packages.
                    sqltran = sqlcon.BeginTransaction();

                    if (objAwbMast.cl_AWBNo == "")
                    {
                        return flag;
                    }

                    strOutString = strOutString + " , " + objAwbMast.cl_AWBNo;
                    objAwbMast.cl_CrUser = objUserCred.UserID;

                    if (objAwbMast.cl_AWBNo.Trim() != "")
                    {
                        objAwbMast.cl_CrDt = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        // Defaults zero or unparsable piece and shipment counts to "1". Example:
                        // NoofPieces "0" becomes "1", while "3" stays "3".
                        objAwbMast.cl_NoofPieces = GlobalClass.toDouble(objAwbMast.cl_NoofPieces) == 0 ? "1" : objAwbMast.cl_NoofPieces;
                        objAwbMast.cl_NoofShips = GlobalClass.toDouble(objAwbMast.cl_NoofShips) == 0 ? "1" : objAwbMast.cl_NoofShips;
                        // Customer cash wins when it is positive; otherwise the COD amount is
                        // moved into it. Example: CustomerCash "0" and CODAmt "250" give
                        // CustomerCash "250". CODAmt is then blanked, so the amount is stored only
                        // once.
                        objAwbMast.cl_CustomerCash = (GlobalClass.toDouble(objAwbMast.cl_CustomerCash) > 0 ? GlobalClass.toDouble(objAwbMast.cl_CustomerCash) : GlobalClass.toDouble(objAwbMast.cl_CODAmt)).ToString();
                        objAwbMast.cl_CODAmt = "";
                        strOutString = "Upd : 1";
                        // DMCreation.insert returns an affected-row count, and only a positive
                        // count lets the chain continue to the detail insert.
                        if (DMCreation.insert(objAwbMast, sqlcon, sqltran) > 0)
                        {
                            strOutString = "Upd : 2";

                            // Falls back to the consignee contact when no consignee name was sent,
                            // so the detail row always carries one of the two.
                            objAwbDtls.cl_ConsigneeName = GlobalClass.toString(objAwbDtls.cl_ConsigneeName) == "" ? objAwbDtls.cl_Consignee : objAwbDtls.cl_ConsigneeName;
                            // Detail row is tied to the master by copying the master's AWB number
                            // over whatever the client put in the detail object.
                            objAwbDtls.cl_AWBNo = objAwbMast.cl_AWBNo;
                            if (DMCreation.insert(objAwbDtls, sqlcon, sqltran) > 0)
                            {
                                strOutString = "Upd : 3";
                                strOutString = "Upd : 4";

                                AWBPackageService dback = new AWBPackageService();
                                AWBPackageCreateResponse objresp = new AWBPackageCreateResponse();

                                // Packages are written through AWBPackageService on the same
                                // connection and transaction, with the piece count (already
                                // defaulted to at least 1) passed as an int.
                                if (dback.insert(objReq1, objAwbMast.cl_AWBNo, GlobalClass.toInt(objAwbMast.cl_NoofPieces), sqlcon, sqltran, out objresp))
                                {
                                    strOutString = "Upd : 5";
                                    flag = true;
                                }

                             }
                            else
                                strOutString = "Error in AWB Details Insert";

                        }
                        else
                            strOutString = "Error in AWB Master Insert test";

                        // Commit happens only when every insert succeeded; any earlier else branch
                        // leaves flag false and ends in rollback.
                        if (flag)
                        {
                            sqltran.Commit();
                            strAWBNO = objAwbMast.cl_AWBNo;
                        }
                        else
                            sqltran.Rollback();
                    }
                    else
                    {
                        strOutString = "AWBNO No. Falied to Create";
                    }
                    // Connection is closed on both the commit and the rollback path once the
                    // transaction has been finished.
                    ConnectionDAL.closeConnection(ref sqlcon);
                }
                if (flag)
                {
                    // Audit entry is written after the connection is closed and only on success,
                    // so it is not part of the AWB transaction.
                    GlobalClass.AuditUpdate("01", "AWB", "", "AWB", objAwbMast.cl_AWBNo, "", "A", objUserCred.UserID);
                }
                return flag;
            }
            catch (Exception ex)
            {
                // Any exception after BeginTransaction rolls back all inserted rows. The last
                // progress text is kept, then "2" and the exception message are appended.
                if (sqltran != null)
                    sqltran.Rollback();

                if (sqlcon != null)
                    ConnectionDAL.closeConnection(ref sqlcon);

                strOutString = strOutString + "2" + ex.Message;
                return flag;
            }
        }

        /// <summary>
        /// Sends a list of AWB numbers to the AWBScanValidate stored procedure and returns its
        /// result set serialised as JSON by GlobalClass.DataTableToJSONWithJavaScriptSerializer. It
        /// returns an empty string when the connection fails or an error occurs, with the error in
        /// strOutString.
        /// </summary>
        public string validateExcelImportAWBScans(List<string> awbNos, string strDatabase, out string strOutString)
        {
            string retVal = "";
            strOutString = "";
            SqlConnection sqlcon = null;

            try
            {
                GlobalClass.AC_DATABASE = strDatabase;
                if (ConnectionDAL.openConnection(ref sqlcon))

                {
                    // Packs the list into one '@'-separated string for the single @FilterCondition
                    // parameter. Example: ["A1", "B2"] becomes "A1@B2", and an empty list becomes
                    // "".
                    string awbstr = string.Join("@", awbNos);

                    string cmdtext = "AWBScanValidate";
                    SqlCommand sqlcmd = new SqlCommand();
                    sqlcmd.CommandType = CommandType.StoredProcedure;
                    sqlcmd.CommandText = cmdtext;
                    sqlcmd.Connection = sqlcon;
                    sqlcmd.Parameters.Add(new SqlParameter("@FilterCondition", awbstr));
                    DataTable dataTable = new DataTable();
                    SqlDataAdapter sqlData = new SqlDataAdapter(sqlcmd);
                    // SqlDataAdapter.Fill opens and closes the connection only when it is closed,
                    // so here it runs on the connection opened above and leaves it open for
                    // closeConnection.
                    sqlData.Fill(dataTable);
                    System.Web.Script.Serialization.JavaScriptSerializer serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                    var JsonResult = GlobalClass.DataTableToJSONWithJavaScriptSerializer(dataTable);
                    retVal = JsonResult;
                    dataTable.Dispose();
                    ConnectionDAL.closeConnection(ref sqlcon);
                }
                return retVal;
            }
            catch (Exception ex)
            {
                strOutString = "Error : " + ex.Message;
                if (sqlcon != null)
                    sqlcon.Close();

                return retVal;
            }
        }


        /// <summary>
        /// Same flow as validateExcelImportAWBScans, but calls the CODShipmentValidate stored
        /// procedure. It passes the '@'-joined AWB list and returns the result table as JSON, or ""
        /// on failure.
        /// </summary>
        public string validateExcelImportCODAWBs(List<string> awbNos, string strDatabase, out string strOutString)
        {
            
            string retVal = "";
            strOutString = "";
            SqlConnection sqlcon = null;
            
            try
            {
                

                GlobalClass.AC_DATABASE = strDatabase;
                if (ConnectionDAL.openConnection(ref sqlcon))

                {
                    string awbstr = string.Join("@", awbNos);

                    string cmdtext = "CODShipmentValidate";
                    SqlCommand sqlcmd = new SqlCommand();
                    sqlcmd.CommandType = CommandType.StoredProcedure;
                    sqlcmd.CommandText = cmdtext;
                    sqlcmd.Connection = sqlcon;
                    sqlcmd.Parameters.Add(new SqlParameter("@FilterCondition", awbstr));
                    DataTable dataTable = new DataTable();
                    SqlDataAdapter sqlData = new SqlDataAdapter(sqlcmd);
                    sqlData.Fill(dataTable);
                    System.Web.Script.Serialization.JavaScriptSerializer serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                    var JsonResult = GlobalClass.DataTableToJSONWithJavaScriptSerializer(dataTable);
                    retVal = JsonResult;
                    dataTable.Dispose();
                    ConnectionDAL.closeConnection(ref sqlcon);
                }
                return retVal;
            }
            catch (Exception ex)
            {
                strOutString = "Error : " + ex.Message;
                if (sqlcon != null)
                    sqlcon.Close();

                return retVal;
            }
        }

        /// <summary>
        /// Returns the subset of the given AWB numbers that already exist in awbmaster, in the
        /// order SQL Server returns them. The result is null, not an empty list, when none exist.
        /// strOutString starts as the input count and is replaced by the exception message on
        /// failure.
        /// </summary>
        public List<string> validateExcelImportAWBs(List<string> awbNos, string strDatabase, out string strOutString)
        {
            List<string> retVal = null;
            strOutString = "";
            SqlConnection sqlcon = null;
            try
            {
               // Input list size is reported back as text before any database work; an exception
               // on a null list lands in the catch with that message instead.
               strOutString = awbNos.Count.ToString();
                
                GlobalClass.AC_DATABASE = strDatabase;
                if (ConnectionDAL.openConnection(ref sqlcon))
                {
                    // Builds a quoted SQL list by doubling embedded single quotes and turning null
                    // entries into empty strings. Example: ["A1", "O'K"] gives 'A1','O''K'.
                    string awbstr = string.Join("','", awbNos.ConvertAll(a => (a ?? "").Replace("'", "''")));
                    awbstr = "'" + awbstr + "'";

                    // Condition awbno<>'' keeps blank entries in the list from matching blank AWB
                    // numbers stored in awbmaster.
                    string strsql = "select awbno from awbmaster where awbno<>'' and awbno in(" + awbstr + ")";

                    SQLSERVER dbsql = new SQLSERVER();

                    SqlDataReader dr = dbsql.ExecuteReader(strsql, sqlcon);

                    if(dr.HasRows)
                    {
                        retVal = new List<string>();
                        while(dr.Read())
                        {
                            retVal.Add(GlobalClass.toString(dr["awbno"]));
                        } 
                    }

                    dr.Close();
                }
                // closeConnection is called whether or not the open succeeded.
                ConnectionDAL.closeConnection(ref sqlcon);

                return retVal;
            }    
            catch(Exception ex)
            {
                if (sqlcon != null)
                    ConnectionDAL.closeConnection(ref sqlcon);

                strOutString = ex.Message;
                return retVal;
            }
        }
        
        /// <summary>
        /// Rewrites an existing AWB's master row, its detail row (unless STAG is "Y") and its
        /// packages inside one transaction. It returns true only after commit. The product type
        /// picks the package writer: "DOX" uses insertDox, anything else uses insert. strNotes is
        /// always returned empty here; updatePay is the variant that fills it.
        /// </summary>
        public bool update(tbl_AWBMaster objAwbMast, tbl_AWBDetail objAwbDtls, List<tbl_AWBPkgDetail> objPkgData,
            GlobalClass.UserCredentials objUserCred, string DataBase, out string strOutString, out string strNotes)
        {
            bool flag = false;
            bool eflag = false;
            SqlConnection sqlcon = null;
            SqlTransaction sqltran = null;
          
            strOutString = "";
            strNotes = "";

            string cmbvalue = "";
            string popdel = "";
            string cmbpdt = "";
            string awbnv = "";
            string upstr = "";

            GlobalClass.AC_DATABASE = DataBase.Trim();
            try
            {
                strOutString = "validation";

                awbnv = GlobalClass.toString(objAwbMast.cl_AWBNo);
                // Same ValidateData gate as insert, run before the connection and transaction are
                // opened.
                if (!ValidateData(objAwbMast, objAwbDtls, out strOutString))
                    return flag;

                cmbpdt = GlobalClass.toString(objAwbDtls.cl_ConsigneeZipCode).ToUpper();
                popdel = GlobalClass.toString(objAwbMast.cl_Destination).ToUpper();

                strOutString = "validation completed";

                if (ConnectionDAL.openConnection(ref sqlcon))
                {
                    sqltran = sqlcon.BeginTransaction();
                    if (objAwbMast.cl_AWBNo.Trim() != "")
                    {
                        objAwbMast.cl_NoofPieces = GlobalClass.toDouble(objAwbMast.cl_NoofPieces) == 0 ? "1" : objAwbMast.cl_NoofPieces;
                        objAwbMast.cl_NoofShips = GlobalClass.toDouble(objAwbMast.cl_NoofShips) == 0 ? "1" : objAwbMast.cl_NoofShips;
                        objAwbMast.cl_CustomerCash = GlobalClass.toDouble(objAwbMast.cl_CustomerCash).ToString();

                        // Allocation date is cleared and MAWBNo blanked below before the master
                        // object is written.
                        objAwbMast.cl_PAllocationDate = null;
                        // Location and account codes are stored in upper case. Example:
                        // Destination "dxb" becomes "DXB". These calls throw on a null field, and
                        // the catch then rolls back.
                        objAwbMast.cl_Destination = objAwbMast.cl_Destination.ToUpper();
                        objAwbMast.cl_Origin = objAwbMast.cl_Origin.ToUpper();
                        objAwbMast.cl_AgentCode = objAwbMast.cl_AgentCode.ToUpper();
                        objAwbMast.cl_AccountNo = objAwbMast.cl_AccountNo.ToUpper();
                        objAwbMast.cl_AgentCode = objAwbMast.cl_AgentCode.ToUpper();


                        objAwbDtls.cl_ConsigneeName = GlobalClass.toString(objAwbDtls.cl_ConsigneeName) == "" ? objAwbDtls.cl_Consignee : objAwbDtls.cl_ConsigneeName;

                        objAwbMast.cl_MAWBNo = "";
                        objAwbMast.cl_CrDt = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                        cmbvalue = cmbvalue + ",Dt:" + objAwbMast.cl_BillDate;
                        cmbvalue = cmbvalue + ",Acc:" + GlobalClass.toString(objAwbMast.cl_AccountNo);
                        cmbvalue = cmbvalue + ",Org:" + GlobalClass.toString(objAwbMast.cl_Origin);
                        cmbvalue = cmbvalue + ",Des:" + GlobalClass.toString(objAwbMast.cl_Destination);
                        cmbvalue = cmbvalue + ",Agent:" + GlobalClass.toString(objAwbMast.cl_AgentCode);



                        strOutString = "Upd : 1";
                        // Update takes a two-element array: element 0 is the caller's object with
                        // the new values, and element 1 is a fresh object whose only set field is
                        // the upper-cased AWB number.
                        tbl_AWBMaster[] objUpdMaster = new tbl_AWBMaster[2];
                        objUpdMaster[0] = new tbl_AWBMaster();
                        objUpdMaster[0] = objAwbMast;
                        objUpdMaster[1] = new tbl_AWBMaster();
                        objUpdMaster[1].cl_AWBNo = objAwbMast.cl_AWBNo.ToUpper();

                        // Each step must report a positive affected-row count to go on; a zero
                        // count from the master update stops the chain with an error message.
                        if (DMCreation.update(objUpdMaster, sqlcon, sqltran) > 0)
                        {
                            // When STAG is "Y" the detail row is left untouched and only packages
                            // are rewritten (the else branch below).
                            if (objAwbMast.cl_STAG != "Y")
                            {
                                strOutString = "Upd : 2";
                                tbl_AWBDetail[] objUpdDtls = new tbl_AWBDetail[2];
                                objUpdDtls[0] = new tbl_AWBDetail();
                                objUpdDtls[0] = objAwbDtls;
                                objUpdDtls[1] = new tbl_AWBDetail();
                                objUpdDtls[1].cl_AWBNo = objAwbDtls.cl_AWBNo.ToUpper();
                                if (DMCreation.update(objUpdDtls, sqlcon, sqltran) > 0)
                                {
                                    strOutString = "Upd : 3";
                                    AWBPackageService dback = new AWBPackageService();
                                    AWBPackageCreateResponse objresp = new AWBPackageCreateResponse();

                                    // Product type is compared in upper case. Example: "dox" or
                                    // "DOX" routes to insertDox, "SPX" to insert.
                                    if (GlobalClass.toString(objUpdMaster[0].cl_ProductType.ToUpper()) == "DOX")
                                    {
                                        if (dback.insertDox(objPkgData, objAwbMast.cl_AWBNo.ToUpper(), GlobalClass.toInt(objAwbMast.cl_NoofPieces), sqlcon, sqltran, out objresp))
                                        {
                                            strOutString = "Upd : 4";
                                            flag = true;
                                        }
                                        else
                                            strOutString = "Error in AWB Package Update";
                                    }
                                    else
                                    {
                                        if (dback.insert(objPkgData, objAwbMast.cl_AWBNo.ToUpper(), GlobalClass.toInt(objAwbMast.cl_NoofPieces), sqlcon, sqltran, out objresp))
                                        {
                                            strOutString = "Upd : 4";
                                            flag = true;
                                        }
                                        else
                                            strOutString = "Error in AWB Package Update " + strOutString;
                                    }

                                }
                                else
                                    strOutString = "Error in AWB Details Update " + strOutString;
                            }
                            else 
                            {
                                // Detail-free path: with STAG "Y", packages are written straight
                                // after the master update.
                                strOutString = "Upd : 3";
                                AWBPackageService dback = new AWBPackageService();
                                AWBPackageCreateResponse objresp = new AWBPackageCreateResponse();
                                if (dback.insert(objPkgData, objAwbMast.cl_AWBNo.ToUpper(), GlobalClass.toInt(objAwbMast.cl_NoofPieces), sqlcon, sqltran, out objresp))
                                {
                                    strOutString = "Upd : 4";
                                    flag = true;
                                }
                                else
                                    strOutString = "Error in AWB Package Update " + strOutString;
                            }
                        }
                        else
                            strOutString = "Error in AWB Master Update " + strOutString;


                        // Commit only after the package write succeeded; every error branch above
                        // leaves flag false and leads to rollback.
                        if (flag)
                        {
                            sqltran.Commit();
                        }
                        else
                            sqltran.Rollback();
                        
                    }
                    else
                    {
                        strOutString = "AWBNO No. No Found";
                    }
                    ConnectionDAL.closeConnection(ref sqlcon);
                }
                return flag;
            }
            catch (Exception ex)
            {
                if (sqltran != null)
                    sqltran.Rollback();

                if (sqlcon != null)
                    ConnectionDAL.closeConnection(ref sqlcon);

                strOutString = strOutString + "2" + ex.Message;
                return flag;
            }
        }

        /// <summary>
        /// Updates an AWB's detail row plus the shipper and consignee copies held on its master
        /// row, in one transaction. No ValidateData check runs, so only the AWB number needs to be
        /// present. The master update object carries just Shipper, Consignee and the user ID as
        /// CrUser; the detail object is written as given.
        /// </summary>
        public bool updateAWBDetail(tbl_AWBDetail objAwbDtls, GlobalClass.UserCredentials objUserCred, string DataBase, out string strOutString, out string strNotes)
        {
            bool flag = false;
            bool eflag = false;
            SqlConnection sqlcon = null;
            SqlTransaction sqltran = null;

            strOutString = "";
            strNotes = "";

            string cmbvalue = "";
            string popdel = "";
            string cmbpdt = "";
            string awbnv = "";
            string upstr = "";

            GlobalClass.AC_DATABASE = DataBase.Trim();
            try
            {
                strOutString = "validation";

                awbnv = GlobalClass.toString(objAwbDtls.cl_AWBNo);
                // Connection opens without validation. The AWB number is read with Trim below, so
                // a null detail AWB number throws and lands in the catch.
                if (ConnectionDAL.openConnection(ref sqlcon))
                {
                    sqltran = sqlcon.BeginTransaction();
                    if (objAwbDtls.cl_AWBNo.Trim() != "")
                    {
                        tbl_AWBMaster[] objUpdMaster = new tbl_AWBMaster[2];
                        objUpdMaster[0] = new tbl_AWBMaster();
                        objUpdMaster[0].cl_Shipper = objAwbDtls.cl_Shipper;
                        objUpdMaster[0].cl_Consignee = objAwbDtls.cl_Consignee;
                        objUpdMaster[0].cl_CrUser = objUserCred.UserID;
                        
                        objUpdMaster[1] = new tbl_AWBMaster();
                        objUpdMaster[1].cl_AWBNo = objAwbDtls.cl_AWBNo.ToUpper();

                        // Master row is touched first; if it affects no rows, the detail update is
                        // skipped and the transaction rolls back.
                        if (DMCreation.update(objUpdMaster, sqlcon, sqltran) > 0)
                        {
                            strOutString = "Upd : 2";
                            tbl_AWBDetail[] objUpdDtls = new tbl_AWBDetail[2];
                            objUpdDtls[0] = new tbl_AWBDetail();
                            objUpdDtls[0] = objAwbDtls;
                            objUpdDtls[1] = new tbl_AWBDetail();
                            objUpdDtls[1].cl_AWBNo = objAwbDtls.cl_AWBNo.ToUpper();

                            // Success needs both updates to affect rows; a detail update that
                            // matches nothing rolls back the master change too.
                            if (DMCreation.update(objUpdDtls, sqlcon, sqltran) > 0)
                            {
                                flag = true;
                            }
                            else
                            {
                                flag = false;
                            }
                        }
                        else
                        {
                            strOutString = "Error in AWB Master Update";
                        }

                        if (flag)
                        {
                            sqltran.Commit();
                        }
                        else
                            sqltran.Rollback();

                    }
                    else
                    {
                        strOutString = "AWBNO No. No Found";
                    }
                    ConnectionDAL.closeConnection(ref sqlcon);
                }
                return flag;
            }
            catch (Exception ex)
            {
                if (sqltran != null)
                    sqltran.Rollback();

                if (sqlcon != null)
                    ConnectionDAL.closeConnection(ref sqlcon);

                strOutString = strOutString + "2" + ex.Message;
                return flag;
            }
        }

        /// <summary>
        /// Same master, detail and package rewrite as update, except that packages always go
        /// through AWBPackageService.insert regardless of product type. After a successful commit
        /// it also runs the AWBValidationAlert check and returns its text in strNotes.
        /// </summary>
        public bool updatePay(tbl_AWBMaster objAwbMast, tbl_AWBDetail objAwbDtls, List<tbl_AWBPkgDetail> objPkgData,
           GlobalClass.UserCredentials objUserCred, string DataBase, out string strOutString, out string strNotes)
        {
            bool flag = false;
            SqlConnection sqlcon = null;
            SqlTransaction sqltran = null;

            strOutString = "";
            strNotes = "";
            string awbnv = "";
            string cmbvalue = "";

            GlobalClass.AC_DATABASE = DataBase.Trim();
            try
            {
                strOutString = "validation";

                awbnv = GlobalClass.toString(objAwbMast.cl_AWBNo);
                if (!ValidateData(objAwbMast, objAwbDtls, out strOutString))
                    return flag;
                strOutString = "validation completed";

                if (ConnectionDAL.openConnection(ref sqlcon))
                {
                    sqltran = sqlcon.BeginTransaction();
                    if (objAwbMast.cl_AWBNo.Trim() != "")
                    {
                        objAwbMast.cl_NoofPieces = GlobalClass.toDouble(objAwbMast.cl_NoofPieces) == 0 ? "1" : objAwbMast.cl_NoofPieces;
                        objAwbMast.cl_NoofShips = GlobalClass.toDouble(objAwbMast.cl_NoofShips) == 0 ? "1" : objAwbMast.cl_NoofShips;
                        objAwbMast.cl_CustomerCash = GlobalClass.toDouble(objAwbMast.cl_CustomerCash).ToString();

                        objAwbMast.cl_PAllocationDate = null;
                        objAwbMast.cl_Destination = objAwbMast.cl_Destination.ToUpper();
                        objAwbMast.cl_Origin = objAwbMast.cl_Origin.ToUpper();
                        objAwbMast.cl_AgentCode = objAwbMast.cl_AgentCode.ToUpper();
                        objAwbMast.cl_AccountNo = objAwbMast.cl_AccountNo.ToUpper();
                        objAwbMast.cl_AgentCode = objAwbMast.cl_AgentCode.ToUpper();


                        objAwbDtls.cl_ConsigneeName = GlobalClass.toString(objAwbDtls.cl_ConsigneeName) == "" ? objAwbDtls.cl_Consignee : objAwbDtls.cl_ConsigneeName;

                        objAwbMast.cl_MAWBNo = "";
                        objAwbMast.cl_CrDt = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                        cmbvalue = cmbvalue + ",Dt:" + objAwbMast.cl_BillDate;
                        cmbvalue = cmbvalue + ",Acc:" + GlobalClass.toString(objAwbMast.cl_AccountNo);
                        cmbvalue = cmbvalue + ",Org:" + GlobalClass.toString(objAwbMast.cl_Origin);
                        cmbvalue = cmbvalue + ",Des:" + GlobalClass.toString(objAwbMast.cl_Destination);
                        cmbvalue = cmbvalue + ",Agent:" + GlobalClass.toString(objAwbMast.cl_AgentCode);

                        strOutString = "Upd : 1";
                        tbl_AWBMaster[] objUpdMaster = new tbl_AWBMaster[2];
                        objUpdMaster[0] = new tbl_AWBMaster();
                        objUpdMaster[0] = objAwbMast;
                        objUpdMaster[1] = new tbl_AWBMaster();
                        objUpdMaster[1].cl_AWBNo = objAwbMast.cl_AWBNo.ToUpper();

                        if (DMCreation.update(objUpdMaster, sqlcon, sqltran) > 0)
                        {
                            // As in update, STAG "Y" skips the detail update and goes straight to
                            // packages.
                            if (objAwbMast.cl_STAG != "Y")
                            {
                                strOutString = "Upd : 2";
                                tbl_AWBDetail[] objUpdDtls = new tbl_AWBDetail[2];
                                objUpdDtls[0] = new tbl_AWBDetail();
                                objUpdDtls[0] = objAwbDtls;
                                objUpdDtls[1] = new tbl_AWBDetail();
                                objUpdDtls[1].cl_AWBNo = objAwbDtls.cl_AWBNo.ToUpper();

                                if (DMCreation.update(objUpdDtls, sqlcon, sqltran) > 0)
                                {
                                    strOutString = "Upd : 3";
                                    AWBPackageService dback = new AWBPackageService();
                                    AWBPackageCreateResponse objresp = new AWBPackageCreateResponse();
                                    if (dback.insert(objPkgData, objAwbMast.cl_AWBNo.ToUpper(), GlobalClass.toInt(objAwbMast.cl_NoofPieces), sqlcon, sqltran, out objresp))
                                    {
                                        strOutString = "Upd : 4";
                                        flag = true;
                                    }
                                    else
                                        strOutString = "Error in AWB Package Update";
                                }
                                else
                                    strOutString = "Error in AWB Details Update";
                            }
                            else
                            {
                                strOutString = "Upd : 3";
                                AWBPackageService dback = new AWBPackageService();
                                AWBPackageCreateResponse objresp = new AWBPackageCreateResponse();
                                if (dback.insert(objPkgData, objAwbMast.cl_AWBNo.ToUpper(), GlobalClass.toInt(objAwbMast.cl_NoofPieces), sqlcon, sqltran, out objresp))
                                {
                                    strOutString = "Upd : 4";
                                    flag = true;
                                }
                                else
                                    strOutString = "Error in AWB Package Update";
                            }
                        }
                        else
                            strOutString = "Error in AWB Master Update";


                        if (flag)
                        {
                            sqltran.Commit();
                            // Alert check runs only after commit and on its own connection, so the
                            // stored procedure sees the updated rows. An alert failure cannot undo
                            // the update.
                            strNotes = ChecKAlert(awbnv);
                        }
                        else
                            sqltran.Rollback();

                    }
                    else
                    {
                        strOutString = "AWBNO No. No Found";
                    }
                    ConnectionDAL.closeConnection(ref sqlcon);
                }
                return flag;
            }
            catch (Exception ex)
            {
                if (sqltran != null)
                    sqltran.Rollback();

                if (sqlcon != null)
                    ConnectionDAL.closeConnection(ref sqlcon);

                strOutString = strOutString + "2" + ex.Message;
                return flag;
            }
        }

        public string ChecKAlert(string AWBNO)
        {
            string strReturn = "";
            SqlConnection sqlcon = null;
            SqlTransaction sqltran = null;
            bool CheckFlag = false;

            try
            {
                // sqlcon is a local that starts null, so this branch always runs and the method
                // always uses a fresh connection.
                if (sqlcon == null)
                {
                    CheckFlag = true;
                    ConnectionDAL.openConnection(ref sqlcon);
                }

                string spnm = "AWBValidationAlert";
                SqlParameter[] spar = new SqlParameter[2];
                spar[0] = new SqlParameter("@AWB_No", AWBNO);
                // Output parameter is declared as VarChar of size 2000, so up to 2000 characters
                // come back from the procedure.
                SqlParameter stat = new SqlParameter("@AWBStts", SqlDbType.VarChar, 2000);
                stat.Direction = ParameterDirection.Output;
                stat.Value = "";
                spar[1] = stat;

                SQLSERVER dbsql = new SQLSERVER();

                // Output value is read only when the call reports a positive count. Otherwise
                // strReturn keeps whatever ExecuteNonQueryError wrote to its out argument.
                if (dbsql.ExecuteNonQueryError(spnm, CommandType.StoredProcedure, spar, sqlcon, sqltran, out strReturn) > 0)
                {
                    strReturn = GlobalClass.toString(stat.Value);
                }
                ConnectionDAL.closeConnection(ref sqlcon);
                return strReturn;
            }
            catch (Exception ex)
            {

                return "";
            }
        }

        /// <summary>
        /// Deletes an AWB's master, detail and package rows in that order in one transaction,
        /// committing only when all three steps succeed. ValidateDelete must return true first,
        /// otherwise nothing is touched and its message is returned.
        /// </summary>
        public bool delete(string strAWBNO, GlobalClass.UserCredentials objUserCred, string DataBase, out string strOutString)
        {
            bool flag = false;
            SqlConnection sqlcon = null;
            SqlTransaction sqltran = null;
            strOutString = "";

            GlobalClass.AC_DATABASE = DataBase.Trim();
            try
            {
                // Gate runs before any connection is opened here; its checks open their own
                // connections.
                if (!ValidateDelete(strAWBNO, out strOutString))
                    return flag;

                if (ConnectionDAL.openConnection(ref sqlcon))
                {
                    sqltran = sqlcon.BeginTransaction();
                    if (strAWBNO.Trim() != "")
                    {
                        // Delete is driven by a template object holding only the AWB number. Each
                        // of the three steps must affect at least one row, so an AWB without a
                        // detail row cannot be deleted through this path.
                        if (DMCreation.delete(new tbl_AWBMaster { cl_AWBNo = strAWBNO }, sqlcon, sqltran) > 0)
                        {
                            strOutString = "Upd : 2";
                            if (DMCreation.delete(new tbl_AWBDetail { cl_AWBNo = strAWBNO }, sqlcon, sqltran) > 0)
                            {
                                strOutString = "Upd : 3";
                                AWBPackageService dback = new AWBPackageService();

                                // Package deletion reports through the same strOutString, which is
                                // then replaced by "Upd : 4" or the package error text.
                                if (dback.delete(strAWBNO, sqlcon, sqltran, out strOutString))
                                {
                                    strOutString = "Upd : 4";
                                    flag = true;
                                }
                                else
                                    strOutString = "Error in AWB Package Delete";
                            }
                            else
                                strOutString = "Error in AWB Details Delete";
                        }
                        else
                            strOutString = "Error in AWB Master Delete";

                        if (flag)
                            sqltran.Commit();
                        else
                            sqltran.Rollback();

                    }
                    else
                    {
                        strOutString = "AWBNO No. No Found";
                    }
                    ConnectionDAL.closeConnection(ref sqlcon);
                }

                return flag;
            }
            catch (Exception ex)
            {
                if (sqltran != null)
                    sqltran.Rollback();

                if (sqlcon != null)
                    ConnectionDAL.closeConnection(ref sqlcon);

                strOutString = strOutString + "2" + ex.Message;
                return flag;
            }
        }

        /// <summary>
        /// Saves the verified charges for an AWB. In one transaction it replaces its
        /// AWBChargeMaster row and stamps the verifier and payment method onto the AWB master. It
        /// replaces the AwbPkgDetailAcc rows when a package list is given. It returns true after
        /// commit with strAWBNO set to the trimmed AWB number; on an exception strAWBNO becomes
        /// "Error".
        /// </summary>
        public bool insertAWBAcDtls(tbl_AWBChargeMaster objAwbChargeMast,
             List<tbl_AwbPkgDetailAcc> objPkgAcDtls,
             GlobalClass.UserCredentials objUserCred, string DataBase, out string strAWBNO, out string strOutString)
        {
            bool flag = false;
            SqlConnection sqlcon = null;
            SqlTransaction sqltran = null;
            strOutString = "Start";
            strAWBNO = "";
            GlobalClass.AC_DATABASE = DataBase.Trim();
            try
            {

                // Verification gate: a payment method is required, an amount is required unless it
                // is "FC", and the AWB must not already be verified.
                if (!ValidateVerificationData(objAwbChargeMast, out strOutString))
                    return flag;

                strOutString = "Validation";

                if (ConnectionDAL.openConnection(ref sqlcon))
                {
                    strOutString = "Connection 1";
                    sqltran = sqlcon.BeginTransaction();
                    if (objAwbChargeMast.cl_AWBNo.Trim() != "")
                    {
                        // Creation time is stamped with date and time, and the verify date with
                        // the date only. Approval date is cleared so a fresh verification is not
                        // recorded as approved.
                        objAwbChargeMast.cl_CDt = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        objAwbChargeMast.cl_VerifyDate = System.DateTime.Now.ToString("yyyy-MM-dd");
                        objAwbChargeMast.cl_ApprovedDate = null;
                        strOutString = "Upd : 1";
                        strAWBNO = objAwbChargeMast.cl_AWBNo.Trim();

                        // Any existing charge row for the AWB is removed first, so the insert
                        // below acts as a replace. The delete's row count is ignored because a
                        // first verification has nothing to delete.
                        DMCreation.delete(new tbl_AWBChargeMaster { cl_AWBNo = objAwbChargeMast.cl_AWBNo }, sqlcon, sqltran);
                        if (DMCreation.insert(objAwbChargeMast, sqlcon, sqltran) > 0)
                        {
                            strOutString = "insert";
                            // flag becomes true as soon as the charge row is inserted; later steps
                            // can only turn it back to false.
                            flag = true;
                            tbl_AWBMaster[] objAwbMaster = new tbl_AWBMaster[2];
                            objAwbMaster[0] = new tbl_AWBMaster();
                                            
                            // Master update carries only the verifier as CrUser and the charge
                            // payment method as PaymentMethod, keyed by the upper-cased AWB
                            // number.
                            objAwbMaster[0].cl_CrUser = objAwbChargeMast.cl_VerifiedBy;
                            objAwbMaster[0].cl_PaymentMethod = objAwbChargeMast.cl_Pay;
                            objAwbMaster[1] = new tbl_AWBMaster();
                            objAwbMaster[1].cl_AWBNo = objAwbChargeMast.cl_AWBNo.ToUpper();
                       
                            if (DMCreation.update(objAwbMaster, sqlcon, sqltran) > 0)
                            {
                                // A null package list leaves existing AwbPkgDetailAcc rows as they
                                // are; an empty list still runs the delete and inserts nothing,
                                // leaving flag true.
                                if (objPkgAcDtls != null)
                                {
                                    string strDeleteOut = "";
                                    // Old accounting package rows are cleared before the new ones
                                    // go in, inside the same transaction; the delete result is not
                                    // checked.
                                    deleteAwbPkgDetailAc(strAWBNO, sqlcon, sqltran, out strDeleteOut);
                                    // Stops at the first row that inserts nothing and clears flag,
                                    // so the whole verification, including the charge row, rolls
                                    // back.
                                    foreach (tbl_AwbPkgDetailAcc objAwbPkgAcc in objPkgAcDtls)
                                    {
                                        if (DMCreation.insert(objAwbPkgAcc, sqlcon, sqltran) > 0)
                                            flag = true;
                                        else
                                        {
                                            flag = false;
                                            break;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                flag = false;
                                strOutString = "Error in AWB Master Update";
                            }
                        }
                        else
                            strOutString = "Error in AWB Charges Master Insert";

                        if (flag)
                        {
                            strOutString = "Commit";
                            sqltran.Commit();
                        }
                        else
                        {
                            strOutString = "RoleBack";
                            sqltran.Rollback();
                        }

                    }
                    else
                    {
                        strOutString = "AWBNo Ac Details Falied to Create";
                    }
                    ConnectionDAL.closeConnection(ref sqlcon);
                }
                return flag;
            }
            catch (Exception ex)
            {
                if (sqltran != null)
                    sqltran.Rollback();

                if (sqlcon != null)
                    ConnectionDAL.closeConnection(ref sqlcon);

                strOutString = strOutString + "2" + ex.Message;
                strAWBNO = "Error";
                return flag;
            }
        }

        /// <summary>
        /// Deletes all AwbPkgDetailAcc rows for an AWB on the caller's connection and transaction,
        /// using a template object holding only the AWB number. It returns true whenever
        /// DMCreation.delete does not throw, including when no rows matched. An exception gives
        /// false and a message.
        /// </summary>
        public bool deleteAwbPkgDetailAc(string strAWBNO, SqlConnection sql, SqlTransaction tran, out string strOutString)
        {
            bool flag = false;
            strOutString = "";
            tbl_AwbPkgDetailAcc objpkgdetailac = new tbl_AwbPkgDetailAcc();
            objpkgdetailac.cl_AWBNo = strAWBNO;
            try
            {
                DMCreation.delete(objpkgdetailac, sql, tran);

                flag = true;

                if (!flag)
                {
                    strOutString = "Error in AWB Pkg AC Details Delete";
                }

                return flag;
            }
            catch (Exception ex)
            {
                strOutString = "Deletion error in   AWB Pkg AC Details Deletion" + ex.Message;
                return flag;
            }
        }

        /// <summary>
        /// Loads master, detail and package data for one AWB through the Test loaders, on one
        /// connection. It returns null with "AWB Not Found" when the master row is missing. Detail
        /// and package data may come back null without stopping the call.
        /// </summary>
        public AWBDetails selectAWBTest(string strAWBNO, string DataBase, out string strRtnMsg)
        {
            strRtnMsg = "";
            SqlConnection sqlcon = null;
            AWBDetails objAwbDetails = null;

            GlobalClass.AC_DATABASE = DataBase.Trim();
            try
            {
                if (ConnectionDAL.openConnection(ref sqlcon))
                {
                    // Returns null for a missing row and also on a read error, so both cases
                    // produce the "AWB Not Found" message.
                    tbl_AWBMaster objAWBMast = getAWBMasterDataTest(strAWBNO, sqlcon, out strRtnMsg);

                    if (objAWBMast == null)
                    {
                        strRtnMsg = "AWB Not Found";
                        ConnectionDAL.closeConnection(ref sqlcon);
                        return objAwbDetails;
                    }

                    objAwbDetails = new AWBDetails();
                    tbl_AWBDetail objAWBDtls = getAWBDetailDataTest(strAWBNO, sqlcon, out strRtnMsg);


                    objAWBMast.cl_SpecialInstruct = strRtnMsg;

                    // Packages are read with getAWBPkgData, the same loader selectAWB uses,
                    // ordered by slno.
                    List<tbl_AWBPkgDetail> objAWBPkgData = getAWBPkgData(strAWBNO, sqlcon, out strRtnMsg);


                    objAwbDetails.AWBMasterData = objAWBMast;
                    objAwbDetails.AWBDetailData = objAWBDtls;
                    objAwbDetails.AWBPackageData = objAWBPkgData;

                    ConnectionDAL.closeConnection(ref sqlcon);
                }
                else
                    strRtnMsg = "Error in DB Connection";

                return objAwbDetails;
            }
            catch (Exception ex)
            {
                objAwbDetails = null;
                strRtnMsg = ex.Message;
                return objAwbDetails;
            }
        }

        /// <summary>
        /// Builds the financial view of an AWB: the charge master (stored or computed) and the
        /// accounting package rows (stored or derived from customer dimensions). On success
        /// strRtnMsg ends as "Inside2", overwriting any message the loaders returned. A failed
        /// connection gives null and "Error in DB Connection".
        /// </summary>
        public AWBFinancialDetails selectAWBFinancial(string strAWBNO, string DataBase, out string strRtnMsg)
        {
            strRtnMsg = "Start";
            SqlConnection sqlcon = null;
            AWBFinancialDetails objAwbDetails = null;
            GlobalClass.AC_DATABASE = DataBase.Trim();
            try
            {

                if (ConnectionDAL.openConnection(ref sqlcon))
                {
                    strRtnMsg = "Inside";
                    strRtnMsg = "Inside1";
                    objAwbDetails = new AWBFinancialDetails();
                    // Charge loader falls back to values computed from AWBMASTER when no
                    // AWBChargeMaster row exists, and to an object holding only the AWB number
                    // when neither table has the AWB.
                    tbl_AWBChargeMaster fin_objAWBMast = getAWBMasterFinacialData(strAWBNO, sqlcon, out strRtnMsg);
                    List<tbl_AwbPkgDetailAcc> objPkgAccData = getAWBFinancialPkgData(strAWBNO, sqlcon, out strRtnMsg);
                    strRtnMsg = "Inside2";
                    objAwbDetails.AWBMasterData = fin_objAWBMast;
                    objAwbDetails.AWBPackageData = objPkgAccData;
                    ConnectionDAL.closeConnection(ref sqlcon);
                }
                else
                    strRtnMsg = "Error in DB Connection";

                return objAwbDetails;
            }
            catch (Exception ex)
            {
                objAwbDetails = null;
                strRtnMsg = ex.Message;
                return objAwbDetails;
            }
        }
        /// <summary>
        /// Returns the full editable view of an AWB (master, detail, packages) read on one
        /// connection. It returns null when master or detail is missing or fails to load, prefixing
        /// the loader's message with which part failed. Packages may be null when the AWB has none.
        /// </summary>
        public AWBDetails selectAWB(string strAWBNO, string DataBase, out string strRtnMsg)
        {
            strRtnMsg = "";
            SqlConnection sqlcon = null;
            AWBDetails objAwbDetails = null;

            GlobalClass.AC_DATABASE = DataBase.Trim();
            try
            {

                if (ConnectionDAL.openConnection(ref sqlcon))
                {
                    tbl_AWBMaster objAWBMast = getAWBMasterData(strAWBNO, sqlcon, out strRtnMsg);
                    // getAWBMasterData returns null both for a missing row and for a read error;
                    // its message ("Reader :10 " or the error text) is appended.
                    if (objAWBMast == null)
                    {
                        strRtnMsg = "AWB Master Data Error: "+strRtnMsg;
                        ConnectionDAL.closeConnection(ref sqlcon);
                        return null;
                    }
                    objAwbDetails = new AWBDetails();
                    // Message is reset so a detail failure is not reported with master text.
                    strRtnMsg = "";
                    tbl_AWBDetail objAWBDtls = getAWBDetailData(strAWBNO, sqlcon, out strRtnMsg);
                    // A missing detail row aborts the whole read, unlike selectAWBTest, which
                    // tolerates it.
                    if (objAWBDtls == null)
                    {
                        strRtnMsg = "AWB Details Data Error: " + strRtnMsg;
                        ConnectionDAL.closeConnection(ref sqlcon);
                        return null;
                    }
                    // Package errors are not checked; objAWBPkgData is simply null when there are
                    // no rows or the read fails.
                    List<tbl_AWBPkgDetail> objAWBPkgData = getAWBPkgData(strAWBNO, sqlcon, out strRtnMsg);

                    objAwbDetails.AWBMasterData = objAWBMast;
                    objAwbDetails.AWBDetailData = objAWBDtls;
                    objAwbDetails.AWBPackageData = objAWBPkgData;

                    ConnectionDAL.closeConnection(ref sqlcon);
                }
                else
                    strRtnMsg = "Error in DB Connection";

                return objAwbDetails;
            }
            catch (Exception ex)
            {
                objAwbDetails = null;
                strRtnMsg = ex.Message;
                return objAwbDetails;
            }
        }

        /// <summary>
        /// Returns the item lines of one package of one AWB, ordered by creation time. When the
        /// package has no items it returns a single placeholder item with the AWB and package ID
        /// and all other fields empty, so a caller always gets a non-empty list on success. It does
        /// not set GlobalClass.AC_DATABASE and runs with whatever value is current.
        /// </summary>
        public List<tbl_AwbPackageItemDetail> selectPackageItemDetails(string strAWBNO, string pkgid, out string strRtnMsg)
        {
            strRtnMsg = "";
            SqlConnection sqlcon = null;
            List<tbl_AwbPackageItemDetail> objItemDtls = null;
			
			try
            {
                if (ConnectionDAL.openConnection(ref sqlcon))
                {
                    // Both keys are formatted by GlobalClass.C into the SQL text; ordering by Crdt
                    // keeps items in the order they were created.
                    string strsql = "select * from AwbPackageItemDetail where awbno=" + GlobalClass.C(strAWBNO,0) + " and pkgid="+GlobalClass.C(pkgid,0)+" order by  Crdt";

                    SQLSERVER dbsql = new SQLSERVER();

                    SqlDataReader dr = dbsql.ExecuteReader(strsql, sqlcon);

                    if (dr.HasRows)
                    {
                        objItemDtls = new List<tbl_AwbPackageItemDetail>();
                        while (dr.Read())
                        {
                            tbl_AwbPackageItemDetail objItm = new tbl_AwbPackageItemDetail();

                            objItm.cl_AWBNo = GlobalClass.toString(dr["AWBNo"]);
                            objItm.cl_PkgId = GlobalClass.toString(dr["PkgId"]);                          
                            objItm.cl_PCs = GlobalClass.toString(dr["PCs"]);
                            objItm.cl_DimL = GlobalClass.toString(dr["DimL"]);
                            objItm.cl_DimW = GlobalClass.toString(dr["DimW"]);
                            objItm.cl_DimH = GlobalClass.toString(dr["DimH"]);
                            objItm.cl_Rate = GlobalClass.toString(dr["Rate"]);
                            objItm.cl_COO = GlobalClass.toString(dr["COO"]);                          
                            objItm.cl_Weight = GlobalClass.toString(dr["Weight"]);
                            objItm.cl_ActWeight = GlobalClass.toString(dr["ActWeight"]);
                            objItm.cl_GoodsValue = GlobalClass.toString(dr["GoodsValue"]);
                            objItm.cl_GoodsDesc = GlobalClass.toString(dr["GoodsDesc"]);                         
                            objItm.cl_HSNCode = GlobalClass.toString(dr["HSNCode"]);

                            objItemDtls.Add(objItm);
                        }
                    }
                    else
                    {
                        // Placeholder row gives an editor one blank line to fill in instead of an
                        // empty grid.
                        objItemDtls = new List<tbl_AwbPackageItemDetail>();
                        tbl_AwbPackageItemDetail objItm = new tbl_AwbPackageItemDetail();

                        objItm.cl_AWBNo = strAWBNO;
                        objItm.cl_PkgId = pkgid;
                        objItm.cl_PCs = "";
                        objItm.cl_DimL = "";
                        objItm.cl_DimW = "";
                        objItm.cl_DimH = "";
                        objItm.cl_Rate = "";
                        objItm.cl_COO = "";
                        objItm.cl_Weight = "";
                        objItm.cl_ActWeight = "";
                        objItm.cl_GoodsValue = "";
                        objItm.cl_GoodsDesc = "";
                        objItm.cl_HSNCode = "";

                        objItemDtls.Add(objItm);
                    }

                    dr.Close();
                    ConnectionDAL.closeConnection(ref sqlcon);
                }
                else
                    strRtnMsg = "Error in DB Connection";

                return objItemDtls;
            }
            catch (Exception ex)
            {
                strRtnMsg = ex.Message;
                return objItemDtls;
            }
        }

        /// <summary>
        /// Prepares a new AWB pre-filled from an existing one. Master and detail are read from
        /// strAWBNO but relabelled with CopyAWB, and money, invoice and agent fields are reset. It
        /// returns null with "AWB Not Found" when the source master is missing.
        /// </summary>
        public AWBDetails selectAWBCopy(string strAWBNO, string CopyAWB, string DataBase, out string strRtnMsg)
        {
            strRtnMsg = "";
            SqlConnection sqlcon = null;
            AWBDetails objAwbDetails = null;

            GlobalClass.AC_DATABASE = DataBase.Trim();
            try
            {

                if (ConnectionDAL.openConnection(ref sqlcon))
                {
                    tbl_AWBMaster objAWBMast = getAWBMasterDataCopy(strAWBNO, CopyAWB, sqlcon, out strRtnMsg);

                    if (objAWBMast == null)
                    {
                        strRtnMsg = "AWB Not Found";
                        ConnectionDAL.closeConnection(ref sqlcon);
                        return objAwbDetails;
                    }

                    objAwbDetails = new AWBDetails();
                    tbl_AWBDetail objAWBDtls = getAWBDetailDataCopy(strAWBNO, CopyAWB, sqlcon, out strRtnMsg);

                    objAwbDetails.AWBMasterData = objAWBMast;
                    objAwbDetails.AWBDetailData = objAWBDtls;
                    // Packages are never copied; callers must enter them afresh for the new AWB.
                    objAwbDetails.AWBPackageData = null;

                    ConnectionDAL.closeConnection(ref sqlcon);
                }
                else
                    strRtnMsg = "Error in DB Connection";

                return objAwbDetails;
            }
            catch (Exception ex)
            {
                objAwbDetails = null;
                strRtnMsg = ex.Message;
                return objAwbDetails;
            }
        }

        /// <summary>
        /// Maps one AWBMaster row into a tbl_AWBMaster with every column as text. It returns null
        /// when there is no row or on any error. strOutString marks progress ("Reader :0 ", "Reader
        /// :1 ", "Reader :10 ") and, on failure, the stage reached followed by "AWB MASTER" and the
        /// error.
        /// </summary>
        private tbl_AWBMaster getAWBMasterData(string strAWBNO, SqlConnection sqlcon, out string strOutString)
        {
            strOutString = "";
            tbl_AWBMaster objAwbMast = null;


            try
            {
                // Null or 1900-01-01 bill, pickup and allocation dates are replaced by the current
                // server date in SQL. The Convert.ToDateTime calls below therefore always get a
                // value.
                string strsql = "select case when isnull(BillDate,'01/01/1900')='01/01/1900' then getdate() else BillDate end as BDate,";
                strsql = strsql + "case when isnull(pickupDate,'01/01/1900')='01/01/1900' then getdate() else Pickupdate end as PDate ,case when isnull(PAllocationDate,'01/01/1900')='01/01/1900' then getdate() else PAllocationDate end as PADate, *";
                strsql = strsql + " from AWBMaster where awbno =" + GlobalClass.C(strAWBNO,0);

                SQLSERVER dbsql = new SQLSERVER();

                strOutString = "Reader :0 ";
                SqlDataReader dr = dbsql.ExecuteReader(strsql, sqlcon);

                if (dr.HasRows)
                {
                    objAwbMast = new tbl_AWBMaster();
                    dr.Read();
                    strOutString = "Reader :1 ";
                    objAwbMast.cl_AWBNo = strAWBNO;
                    // In a custom .NET format the '/' is the current culture's date separator.
                    // Example: 2024-03-05 gives "2024/03/05" under the invariant culture but may
                    // use '.' or '-' elsewhere.
                    objAwbMast.cl_BillDate = Convert.ToDateTime(dr["BDate"]).ToString("yyyy/MM/dd");
                    objAwbMast.cl_BillTime = GlobalClass.toString(dr["BillTime"]);
                    objAwbMast.cl_BookingRefNo = GlobalClass.toString(dr["BookingRefNo"]);
                    objAwbMast.cl_RAWBNo = GlobalClass.toString(dr["RAWBNo"]);
                    objAwbMast.cl_SAccountNo = GlobalClass.toString(dr["SAccountNo"]);
                    // Column alias is PADate; SqlDataReader's name lookup falls back to a
                    // case-insensitive match, so "Padate" finds it.
                    objAwbMast.cl_PAllocationDate = Convert.ToDateTime(dr["Padate"]).ToString("yyyy/MM/dd");
                    objAwbMast.cl_STAG = GlobalClass.toString(dr["STAG"]);
                    objAwbMast.cl_AccountNo = GlobalClass.toString(dr["AccountNo"]);
                    objAwbMast.cl_AgentCode = GlobalClass.toString(dr["AgentCode"]);
                    objAwbMast.cl_AgentAWB = GlobalClass.toString(dr["AgentAWB"]);
                    objAwbMast.cl_InvoiceNo = GlobalClass.toString(dr["InvoiceNo"]);
                    objAwbMast.cl_FAgentCode = GlobalClass.toString(dr["FAgentCode"]);
                    objAwbMast.cl_FAgentAWB = GlobalClass.toString(dr["FAgentAWB"]);
                    objAwbMast.cl_AgentInvNo = GlobalClass.toString(dr["AgentInvNo"]);
                    objAwbMast.cl_PaymentMethod = GlobalClass.toString(dr["PaymentMethod"]);
                    objAwbMast.cl_ProductType = GlobalClass.toString(dr["ProductType"]);
                    objAwbMast.cl_ServiceType = GlobalClass.toString(dr["ServiceType"]);
                    objAwbMast.cl_NoofShips = GlobalClass.toString(dr["NoofShips"]);
                    objAwbMast.cl_Weight = GlobalClass.toString(dr["Weight"]);
                    objAwbMast.cl_ActWeight = GlobalClass.toString(dr["ActWeight"]);
                    objAwbMast.cl_COPAmt = GlobalClass.toString(dr["COPAmt"]);
                    objAwbMast.cl_CODAmt = GlobalClass.toString(dr["CODAmt"]);
                    objAwbMast.cl_CustomerCash = GlobalClass.toString(dr["CustomerCash"]);
                    objAwbMast.cl_RcptNo = GlobalClass.toString(dr["RcptNo"]);
                    objAwbMast.cl_Cost = GlobalClass.toString(dr["Cost"]);
                    objAwbMast.cl_CostAmt = GlobalClass.toString(dr["CostAmt"]);
                    objAwbMast.cl_Tariff = GlobalClass.toString(dr["Tariff"]);
                    objAwbMast.cl_OtherAmt = GlobalClass.toString(dr["OtherAmt"]);
                    objAwbMast.cl_Amount = GlobalClass.toString(dr["Amount"]);
                    objAwbMast.cl_SpecialInstruct = GlobalClass.toString(dr["SpecialInstruct"]);
                    objAwbMast.cl_GoodsDesc = GlobalClass.toString(dr["GoodsDesc"]);
                    objAwbMast.cl_ValueOfShipment = GlobalClass.toString(dr["ValueOfShipment"]);
                    objAwbMast.cl_ValueCurrency = GlobalClass.toString(dr["ValueCurrency"]);
                    objAwbMast.cl_PickUpCourier = GlobalClass.toString(dr["PickUpCourier"]);
                    objAwbMast.cl_PickupDate = Convert.ToDateTime(dr["PDate"]).ToString("yyyy/MM/dd");
                    objAwbMast.cl_PickupTime = GlobalClass.toString(dr["PickupTime"]);
                    objAwbMast.cl_ShipperRef = GlobalClass.toString(dr["ShipperRef"]);
                    objAwbMast.cl_SaleMan = GlobalClass.toString(dr["SaleMan"]);
                    objAwbMast.cl_NoofPieces = GlobalClass.toString(dr["NoofPieces"]);
                    objAwbMast.cl_Dimension = GlobalClass.toString(dr["Dimension"]);
                    objAwbMast.cl_Origin = GlobalClass.toString(dr["Origin"]);
                    objAwbMast.cl_Destination = GlobalClass.toString(dr["Destination"]);
                    objAwbMast.cl_AWBType = GlobalClass.toString(dr["AWBType"]);

                }

                strOutString = "Reader :10 ";

                dr.Close();

                return objAwbMast;
            }
            catch (Exception ex)
            {
                strOutString = strOutString + "AWB MASTER" + ex.Message;
                return null;
            }
        }


        /// <summary>
        /// Returns the charge master for an AWB. It first reads a stored AWBChargeMaster row; if
        /// none exists, it computes proposed charges from AWBMASTER using database functions. If
        /// that finds nothing too, it returns an object holding only the AWB number. OthInv is then
        /// filled from AWBOtherSalesSummary in every case.
        /// </summary>
        private tbl_AWBChargeMaster getAWBMasterFinacialData(string strAWBNO, SqlConnection sqlcon, out string strOutString)
        {
            strOutString = "";
            string strsql = "";
            int count = 0;
            SQLSERVER dbsql = null;
            SqlDataReader dr = null;
            tbl_AWBChargeMaster objfinAWBMast = null;

            try
            {
                // A null or 1900 approval date becomes the server's current date, aliased BDate.
                strsql = "select  b.* , case when isnull(ApprovedDate,'01/01/1900') ='01/01/1900' then getdate() else   ApprovedDate  end as BDate from ";
                strsql = strsql + " AWBChargeMaster b   where b.awbno =" + GlobalClass.C(strAWBNO,0);

                dbsql = new SQLSERVER();

                dr = dbsql.ExecuteReader(strsql, sqlcon);

                // count records that a stored charge row was found, which skips the computed
                // fallback below.
                if (dr.HasRows)
                {
                    count = 1;
                    strOutString = "";
                    objfinAWBMast = new tbl_AWBChargeMaster();
                    dr.Read();
                    objfinAWBMast.cl_AWBNo = strAWBNO;
                    objfinAWBMast.cl_ApprovedDate = Convert.ToDateTime(dr["BDate"]).ToString("yyyy/MM/dd");
                    objfinAWBMast.cl_Freight = GlobalClass.toString(dr["Freight"]);
                    objfinAWBMast.cl_Pay = GlobalClass.toString(dr["Pay"]);
                    objfinAWBMast.cl_Packing = GlobalClass.toString(dr["Packing"]);
                    objfinAWBMast.cl_Insurance = GlobalClass.toString(dr["Insurance"]);
                    objfinAWBMast.cl_BOECharges = GlobalClass.toString(dr["BOECharges"]);
                    objfinAWBMast.cl_RemoteCharges = GlobalClass.toString(dr["RemoteCharges"]);
                    objfinAWBMast.cl_AdAreaCharges = GlobalClass.toString(dr["AdAreaCharges"]);
                    objfinAWBMast.cl_ExAreaCharges = GlobalClass.toString(dr["ExAreaCharges"]);
                    objfinAWBMast.cl_EleDestCharges = GlobalClass.toString(dr["EleDestCharges"]);
                    objfinAWBMast.cl_RestrDestCharges = GlobalClass.toString(dr["RestrDestCharges"]);
                    objfinAWBMast.cl_DDC = GlobalClass.toString(dr["DDC"]);
                    objfinAWBMast.cl_SP = GlobalClass.toString(dr["SP"]);
                    objfinAWBMast.cl_ANotes = GlobalClass.toString(dr["ANotes"]);
                    objfinAWBMast.cl_OGCharges = GlobalClass.toString(dr["OGCharges"]);
                    objfinAWBMast.cl_OSCharges = GlobalClass.toString(dr["OSCharges"]);
                    objfinAWBMast.cl_OWCharges = GlobalClass.toString(dr["OWCharges"]);
                    objfinAWBMast.cl_NCPCharges = GlobalClass.toString(dr["NCPCharges"]);
                    objfinAWBMast.cl_OthCharges = GlobalClass.toString(dr["OthCharges"]);
                    objfinAWBMast.cl_Vat = GlobalClass.toString(dr["Vat"]);
                    objfinAWBMast.cl_Disc = GlobalClass.toString(dr["Disc"]);
                    objfinAWBMast.cl_Amount = GlobalClass.toString(dr["Amount"]);
                    objfinAWBMast.cl_AcWeight = GlobalClass.toString(dr["AcWeight"]);
                    objfinAWBMast.cl_FreightAc = GlobalClass.toString(dr["FreightAc"]);
                    objfinAWBMast.cl_PackingAc = GlobalClass.toString(dr["PackingAc"]);
                    objfinAWBMast.cl_InsuranceAc = GlobalClass.toString(dr["InsuranceAc"]);
                    objfinAWBMast.cl_BOEChargesAc = GlobalClass.toString(dr["BOEChargesAc"]);
                    objfinAWBMast.cl_RemoteChargesAc = GlobalClass.toString(dr["RemoteChargesAc"]);
                    objfinAWBMast.cl_AFSC = GlobalClass.toString(dr["AFSC"]);
                    objfinAWBMast.cl_AFSCPer = GlobalClass.toString(dr["AFSCPer"]);
                    objfinAWBMast.cl_AdAreaChargesAc = GlobalClass.toString(dr["AdAreaChargesAc"]);
                    objfinAWBMast.cl_AdAreaChargesAc = GlobalClass.toString(dr["AdAreaChargesAc"]);
                    objfinAWBMast.cl_ExAreaChargesAc = GlobalClass.toString(dr["ExAreaChargesAc"]);
                    objfinAWBMast.cl_EleDestChargesAc = GlobalClass.toString(dr["EleDestChargesAc"]);
                    objfinAWBMast.cl_RestrDestChargesAc = GlobalClass.toString(dr["RestrDestChargesAc"]);
                    objfinAWBMast.cl_OGChargesAc = GlobalClass.toString(dr["OGChargesAc"]);
                    objfinAWBMast.cl_OSChargesAc = GlobalClass.toString(dr["OSChargesAc"]);
                    objfinAWBMast.cl_OWChargesAc = GlobalClass.toString(dr["OWChargesAc"]);
                    objfinAWBMast.cl_NCPChargesAc = GlobalClass.toString(dr["NCPChargesAc"]);
                    objfinAWBMast.cl_PCharges = GlobalClass.toString(dr["PCharges"]);
                    objfinAWBMast.cl_ORemarks = GlobalClass.toString(dr["ORemarks"]);
                    objfinAWBMast.cl_CAWght = GlobalClass.toString(dr["CAWght"]);

                }

                dr.Close();


                // Fallback for AWBs not yet verified: charges are proposed from the master row
                // instead of read from stored values.
                if (count == 0)
                {
                    // Each charge comes from a database function called with codes such as 'BOE',
                    // 'ERS', 'RDS', 'INS' and 'J' and the AWB's sector, bill date and destination.
                    // ANotes takes the newest docnotesacc note for the AWB (highest id).
                    strsql = "select  b.PaymentMethod,BOEChargesAc=dbo.GetAdditionalRateFC('BOE',Sector,Billdate,Destination , ValueOfShipment, ValueCurrency ) ,EleDestChargesAc  =dbo.GetAdditionalRate('ERS',Sector,Billdate,Destination , 1 ) ,RestrDestChargesAc  =dbo.GetAdditionalRate('RDS',Sector,Billdate,Destination , 1 ),AcWeight=dbo.GetAWBRoundedWeight(b.awbno,b.Sector) ,Tariff =dbo.GetTariffAWB(b.awbno) ,Insu= dbo.GetInsuranceRate('INS',b.accountno,b.billdate,b.Sector,b.NoofPieces) ,  getdate()   as BDate ,RAC=dbo.RemoteExtenedCharges(awbno,'RAC'), EAC =dbo.RemoteExtenedCharges(awbno,'EAC') ,ANotes =isnull((select top 1 a.NoteDetail from  docnotesacc a where a.Notecode= b.awbno order by  id desc),'') ,fscrate= dbo.GetFuelRate(accountno,sector,billdate,'J',1)  from ";
                    strsql = strsql + " AWBMASTER b   where b.awbno =" + GlobalClass.C(strAWBNO,0);

                    dbsql = new SQLSERVER();

                    dr = dbsql.ExecuteReader(strsql, sqlcon);

                    if (dr.HasRows)
                    {
                        count = 1;
                        strOutString = "";
                        objfinAWBMast = new tbl_AWBChargeMaster();
                        dr.Read();
                        objfinAWBMast.cl_AWBNo = strAWBNO;
                        objfinAWBMast.cl_ApprovedDate = Convert.ToDateTime(dr["BDate"]).ToString("yyyy/MM/dd");
                        objfinAWBMast.cl_Pay = GlobalClass.toString(dr["PaymentMethod"]);
                        // Each computed value fills both the plain and the "Ac" field, so the two
                        // start equal before anyone edits one of them.
                        objfinAWBMast.cl_BOECharges = GlobalClass.toString(dr["BOEChargesAc"]);
                        objfinAWBMast.cl_CAWght = GlobalClass.toString(dr["AcWeight"]);
                        objfinAWBMast.cl_BOEChargesAc = GlobalClass.toString(dr["BOEChargesAc"]);
                        objfinAWBMast.cl_EleDestChargesAc = GlobalClass.toString(dr["EleDestChargesAc"]);
                        objfinAWBMast.cl_RestrDestChargesAc = GlobalClass.toString(dr["RestrDestChargesAc"]);
                        objfinAWBMast.cl_EleDestCharges = GlobalClass.toString(dr["EleDestChargesAc"]);
                        objfinAWBMast.cl_RestrDestCharges = GlobalClass.toString(dr["RestrDestChargesAc"]);
                        objfinAWBMast.cl_AcWeight = GlobalClass.toString(dr["AcWeight"]);
                        objfinAWBMast.cl_Freight = GlobalClass.toString(dr["Tariff"]);
                        objfinAWBMast.cl_ANotes = GlobalClass.toString(dr["ANotes"]);

                        // Fuel rate goes only into AFSCPer; AFSC itself and the other stored-only
                        // charges stay unset.
                        objfinAWBMast.cl_AFSCPer = GlobalClass.toString(dr["fscrate"]);
                        objfinAWBMast.cl_FreightAc = GlobalClass.toString(dr["Tariff"]);
                        objfinAWBMast.cl_Insurance = GlobalClass.toString(dr["Insu"]);
                        objfinAWBMast.cl_SP = "";
                        objfinAWBMast.cl_InsuranceAc = GlobalClass.toString(dr["Insu"]);
                        objfinAWBMast.cl_RemoteCharges = GlobalClass.toString(dr["RAC"]);
                        objfinAWBMast.cl_RemoteChargesAc = GlobalClass.toString(dr["RAC"]);
                        objfinAWBMast.cl_AdAreaCharges = GlobalClass.toString(dr["EAC"]);
                        objfinAWBMast.cl_AdAreaChargesAc = GlobalClass.toString(dr["EAC"]);

                        dr.Close();
                    }
                    else
                    {
                        // No master row either: an object holding just the AWB number is returned,
                        // so the caller still gets a non-null charge object.
                        strOutString = "";
                        objfinAWBMast = new tbl_AWBChargeMaster();

                        objfinAWBMast.cl_AWBNo = strAWBNO;
                    }
                }
                // objfinAWBMast is non-null on every path that reaches here. OtherInvoiceAmt opens
                // its own second connection while sqlcon is still open.
                objfinAWBMast.OthInv=OtherInvoiceAmt(strAWBNO);

                return objfinAWBMast;
            }
            catch (Exception ex)
            {
                // Unlike the other loaders, an error here still returns whatever object had been
                // built so far, possibly partly filled.
                strOutString = strOutString + ex.Message;
                return objfinAWBMast;
            }
        }

        /// <summary>
        /// Reads a source AWBMaster row and returns a tbl_AWBMaster for a new AWB numbered CopyAWB.
        /// Shipment description fields are kept. Bill and pickup dates become today, and invoice,
        /// agent, receipt and salesman fields are blanked. All amounts are reset to "0", so nothing
        /// billed on the source carries over.
        /// </summary>
        private tbl_AWBMaster getAWBMasterDataCopy(string strAWBNO, string CopyAWB, SqlConnection sqlcon, out string strOutString)
        {
            strOutString = "";
            tbl_AWBMaster objAwbMast = null;

            try
            {
                string strsql = "select BillDate as BDate, pickupDate PDate,* from ";
                strsql = strsql + "AWBMaster where awbno =" + GlobalClass.C(strAWBNO,0);

                SQLSERVER dbsql = new SQLSERVER();

                SqlDataReader dr = dbsql.ExecuteReader(strsql, sqlcon);

                if (dr.HasRows)
                {
                    objAwbMast = new tbl_AWBMaster();
                    dr.Read();
                    // New AWB number replaces the source number; BDate and PDate are selected but
                    // not used.
                    objAwbMast.cl_AWBNo = CopyAWB;
                    // Both dates use the "yyyy-MM-dd" pattern here, unlike the "yyyy/MM/dd" of the
                    // non-copy loaders.
                    objAwbMast.cl_BillDate = System.DateTime.Now.ToString("yyyy-MM-dd");
                    objAwbMast.cl_BillTime = GlobalClass.toString(dr["BillTime"]);
                    objAwbMast.cl_BookingRefNo = GlobalClass.toString(dr["BookingRefNo"]);
                    objAwbMast.cl_RAWBNo = GlobalClass.toString(dr["RAWBNo"]);
                    objAwbMast.cl_SAccountNo = GlobalClass.toString(dr["SAccountNo"]);
                    objAwbMast.cl_AccountNo = GlobalClass.toString(dr["AccountNo"]);
                    objAwbMast.cl_InvoiceNo = "";
                    objAwbMast.cl_FAgentCode = "";
                    objAwbMast.cl_FAgentAWB = "";
                    objAwbMast.cl_AgentInvNo = "";
                    objAwbMast.cl_PaymentMethod = GlobalClass.toString(dr["PaymentMethod"]);
                    objAwbMast.cl_ProductType = GlobalClass.toString(dr["ProductType"]);
                    objAwbMast.cl_ServiceType = GlobalClass.toString(dr["ServiceType"]);
                    // Shipment count is reset to "1". NoofPieces, Weight, ActWeight and AgentCode
                    // are not set, so they stay at the class defaults.
                    objAwbMast.cl_NoofShips = "1";
                    objAwbMast.cl_COPAmt = "0";
                    objAwbMast.cl_CODAmt = "0";
                    objAwbMast.cl_CustomerCash = "0";
                    objAwbMast.cl_RcptNo = "";
                    objAwbMast.cl_Cost = "0";
                    objAwbMast.cl_CostAmt = "0";
                    objAwbMast.cl_Tariff = "0";
                    objAwbMast.cl_OtherAmt = "0";
                    objAwbMast.cl_Amount = "0";
                    objAwbMast.cl_SpecialInstruct = GlobalClass.toString(dr["SpecialInstruct"]);
                    objAwbMast.cl_GoodsDesc = GlobalClass.toString(dr["GoodsDesc"]);
                    objAwbMast.cl_ValueOfShipment = GlobalClass.toString(dr["ValueOfShipment"]);
                    objAwbMast.cl_ValueCurrency = GlobalClass.toString(dr["ValueCurrency"]);
                    objAwbMast.cl_PickUpCourier = GlobalClass.toString(dr["PickUpCourier"]);
                    objAwbMast.cl_PickupDate = System.DateTime.Now.ToString("yyyy-MM-dd");
                    objAwbMast.cl_PickupTime = GlobalClass.toString(dr["PickupTime"]);
                    objAwbMast.cl_ShipperRef = GlobalClass.toString(dr["ShipperRef"]);
                    objAwbMast.cl_SaleMan = "";
                    objAwbMast.cl_Dimension = GlobalClass.toString(dr["Dimension"]);
                    objAwbMast.cl_Origin = GlobalClass.toString(dr["Origin"]);
                    objAwbMast.cl_Destination = GlobalClass.toString(dr["Destination"]);
                    objAwbMast.cl_AWBType = GlobalClass.toString(dr["AWBType"]);

                }

                dr.Close();

                return objAwbMast;
            }
            catch (Exception ex)
            {
                strOutString = ex.Message;
                return objAwbMast;
            }
        }

        /// <summary>
        /// Same mapping as getAWBMasterData, but dates are read as stored with no substitution for
        /// null or 1900 values. It omits RAWBNo-related extras such as allocation date and STAG.
        /// Any exception returns null with the message.
        /// </summary>
        private tbl_AWBMaster getAWBMasterDataTest(string strAWBNO, SqlConnection sqlcon, out string strOutString)
        {
            strOutString = "";
            tbl_AWBMaster objAwbMast = null;

            try
            {
                string strsql = "select BillDate as BDate, pickupDate PDate,* from ";
                strsql = strsql + "AWBMaster where awbno =" + GlobalClass.C(strAWBNO,0);

                SQLSERVER dbsql = new SQLSERVER();

                SqlDataReader dr = dbsql.ExecuteReader(strsql, sqlcon);

                if (dr.HasRows)
                {
                    objAwbMast = new tbl_AWBMaster();
                    dr.Read();
                    objAwbMast.cl_AWBNo = strAWBNO;
                    // Convert.ToDateTime on a DBNull value throws InvalidCastException, so an AWB
                    // without a bill or pickup date comes back as null via the catch.
                    objAwbMast.cl_BillDate = Convert.ToDateTime(dr["BDate"]).ToString("yyyy/MM/dd");
                    objAwbMast.cl_BillTime = GlobalClass.toString(dr["BillTime"]);
                    objAwbMast.cl_BookingRefNo = GlobalClass.toString(dr["BookingRefNo"]);
                    objAwbMast.cl_RAWBNo = GlobalClass.toString(dr["RAWBNo"]);
                    objAwbMast.cl_SAccountNo = GlobalClass.toString(dr["SAccountNo"]);
                    objAwbMast.cl_AccountNo = GlobalClass.toString(dr["AccountNo"]);
                    objAwbMast.cl_AgentCode = GlobalClass.toString(dr["AgentCode"]);
                    objAwbMast.cl_AgentAWB = GlobalClass.toString(dr["AgentAWB"]);
                    objAwbMast.cl_InvoiceNo = GlobalClass.toString(dr["InvoiceNo"]);
                    objAwbMast.cl_FAgentCode = GlobalClass.toString(dr["FAgentCode"]);
                    objAwbMast.cl_FAgentAWB = GlobalClass.toString(dr["FAgentAWB"]);
                    objAwbMast.cl_AgentInvNo = GlobalClass.toString(dr["AgentInvNo"]);
                    objAwbMast.cl_PaymentMethod = GlobalClass.toString(dr["PaymentMethod"]);
                    objAwbMast.cl_ProductType = GlobalClass.toString(dr["ProductType"]);
                    objAwbMast.cl_ServiceType = GlobalClass.toString(dr["ServiceType"]);
                    objAwbMast.cl_NoofShips = GlobalClass.toString(dr["NoofShips"]);
                    objAwbMast.cl_Weight = GlobalClass.toString(dr["Weight"]);
                    objAwbMast.cl_ActWeight = GlobalClass.toString(dr["ActWeight"]);
                    objAwbMast.cl_COPAmt = GlobalClass.toString(dr["COPAmt"]);
                    objAwbMast.cl_CODAmt = GlobalClass.toString(dr["CODAmt"]);
                    objAwbMast.cl_CustomerCash = GlobalClass.toString(dr["CustomerCash"]);
                    objAwbMast.cl_RcptNo = GlobalClass.toString(dr["RcptNo"]);
                    objAwbMast.cl_Cost = GlobalClass.toString(dr["Cost"]);
                    objAwbMast.cl_CostAmt = GlobalClass.toString(dr["CostAmt"]);
                    objAwbMast.cl_Tariff = GlobalClass.toString(dr["Tariff"]);
                    objAwbMast.cl_OtherAmt = GlobalClass.toString(dr["OtherAmt"]);
                    objAwbMast.cl_Amount = GlobalClass.toString(dr["Amount"]);
                    objAwbMast.cl_SpecialInstruct = GlobalClass.toString(dr["SpecialInstruct"]);
                    objAwbMast.cl_GoodsDesc = GlobalClass.toString(dr["GoodsDesc"]);
                    objAwbMast.cl_ValueOfShipment = GlobalClass.toString(dr["ValueOfShipment"]);
                    objAwbMast.cl_ValueCurrency = GlobalClass.toString(dr["ValueCurrency"]);
                    objAwbMast.cl_PickUpCourier = GlobalClass.toString(dr["PickUpCourier"]);
                    objAwbMast.cl_PickupDate = Convert.ToDateTime(dr["PickupDate"]).ToString("yyyy/MM/dd");
                    objAwbMast.cl_PickupTime = GlobalClass.toString(dr["PickupTime"]);
                    objAwbMast.cl_ShipperRef = GlobalClass.toString(dr["ShipperRef"]);
                    objAwbMast.cl_SaleMan = GlobalClass.toString(dr["SaleMan"]);
                    objAwbMast.cl_NoofPieces = GlobalClass.toString(dr["NoofPieces"]);
                    objAwbMast.cl_Dimension = GlobalClass.toString(dr["Dimension"]);
                    objAwbMast.cl_Origin = GlobalClass.toString(dr["Origin"]);
                    objAwbMast.cl_Destination = GlobalClass.toString(dr["Destination"]);
                    objAwbMast.cl_AWBType = GlobalClass.toString(dr["AWBType"]);

                }

                dr.Close();

                return objAwbMast;
            }
            catch (Exception ex)
            {
                strOutString = ex.Message;
                return objAwbMast;
            }
        }

        /// <summary>
        /// Maps the single AWBDetail row of an AWB (shipper and consignee contact, address, phone
        /// and mail fields) into a tbl_AWBDetail. It returns null when there is no row or on error.
        /// It writes the error through GlobalClass.WriteError as well as to strOutString.
        /// </summary>
        private tbl_AWBDetail getAWBDetailData(string strAWBNO, SqlConnection sqlcon, out string strOutString)
        {
            strOutString = "";
            tbl_AWBDetail objAwbDtls = null;

            try
            {
                string strsql = "select * from  AWBDetail where awbno =" + GlobalClass.C(strAWBNO,0);

                strOutString = "Reader :0 ";
                SQLSERVER dbsql = new SQLSERVER();

                SqlDataReader dr = dbsql.ExecuteReader(strsql, sqlcon);

                if (dr.HasRows)
                {
                    strOutString = "Reader :1 ";
                    objAwbDtls = new tbl_AWBDetail();
                    dr.Read();

                    objAwbDtls.cl_AWBNo = GlobalClass.toString(dr["AWBNo"]);

                    objAwbDtls.cl_Shipper = GlobalClass.toString(dr["Shipper"]);
                    objAwbDtls.cl_ShipperName = GlobalClass.toString(dr["ShipperName"]);
                    objAwbDtls.cl_ShipperAddress1 = GlobalClass.toString(dr["ShipperAddress1"]);
                    objAwbDtls.cl_ShipperAddress2 = GlobalClass.toString(dr["ShipperAddress2"]);
                    objAwbDtls.cl_ShipperAddress3 = GlobalClass.toString(dr["ShipperAddress3"]);
                    objAwbDtls.cl_ShipperCountry = GlobalClass.toString(dr["ShipperCountry"]);
                    objAwbDtls.cl_ShipperCity = GlobalClass.toString(dr["ShipperCity"]);
                    objAwbDtls.cl_ShipperTel1 = GlobalClass.toString(dr["ShipperTel1"]);
                    objAwbDtls.cl_ShipperTel2 = GlobalClass.toString(dr["ShipperTel2"]);
                    objAwbDtls.cl_ShipperMob1 = GlobalClass.toString(dr["ShipperMob1"]);
                    objAwbDtls.cl_ShipperMob2 = GlobalClass.toString(dr["ShipperMob2"]);
                    objAwbDtls.cl_ShipperMail = GlobalClass.toString(dr["ShipperMail"]);
                    objAwbDtls.cl_ShipperZipCode = GlobalClass.toString(dr["ShipperZipCode"]);

                    objAwbDtls.cl_Consignee = GlobalClass.toString(dr["Consignee"]);
                    objAwbDtls.cl_ConsigneeName = GlobalClass.toString(dr["ConsigneeName"]);
                    objAwbDtls.cl_ConsigneeAddress1 = GlobalClass.toString(dr["ConsigneeAddress1"]);
                    objAwbDtls.cl_ConsigneeAddress2 = GlobalClass.toString(dr["ConsigneeAddress2"]);
                    objAwbDtls.cl_ConsigneeAddress3 = GlobalClass.toString(dr["ConsigneeAddress3"]);
                    objAwbDtls.cl_ConsigneeCountry = GlobalClass.toString(dr["ConsigneeCountry"]);
                    objAwbDtls.cl_ConsigneeCity = GlobalClass.toString(dr["ConsigneeCity"]);
                    objAwbDtls.cl_ConsigneeMakani = GlobalClass.toString(dr["ConsigneeMakani"]);
                    objAwbDtls.cl_ConsigneeTel1 = GlobalClass.toString(dr["ConsigneeTel1"]);
                    objAwbDtls.cl_ConsigneeTel2 = GlobalClass.toString(dr["ConsigneeTel2"]);
                    objAwbDtls.cl_ConsigneeMob1 = GlobalClass.toString(dr["ConsigneeMob1"]);
                    objAwbDtls.cl_ConsigneeMob2 = GlobalClass.toString(dr["ConsigneeMob2"]);
                    objAwbDtls.cl_ConsigneeMail = GlobalClass.toString(dr["ConsigneeMail"]);
                    objAwbDtls.cl_ConsigneeZipCode = GlobalClass.toString(dr["ConsigneeZipCode"]);
                }

                strOutString = "Reader :10 ";

                dr.Close();

                return objAwbDtls;
            }
            catch (Exception ex)
            {
                // Message keeps the stage reached ("Reader :0 " or "Reader :1 ") followed by
                // "AWBDetail" and the error text.
                strOutString = strOutString + "AWBDetail" + ex.Message;
                GlobalClass.WriteError(ex.Message, "");
                return null;
            }
        }
        /// <summary>
        /// Returns every AWBPkgDetail row for an AWB as tbl_AWBPkgDetail objects, ordered by slno,
        /// including dimensions, girth, pieces and the weight columns. It returns null rather than
        /// an empty list when the AWB has no packages, and also on error.
        /// </summary>
        private List<tbl_AWBPkgDetail> getAWBPkgData(string strAWBNO, SqlConnection sqlcon, out string strOutString)
        {
            strOutString = "";
            List<tbl_AWBPkgDetail> objAWBPkgData = null;

            try
            {
                string strsql = "select * from AWBPkgDetail";
                // Ordering by slno keeps packages in their serial order, which editors and printed
                // manifests rely on to match rows.
                strsql = strsql + " where awbno =" + GlobalClass.C(strAWBNO,0) + " order by slno";

                SQLSERVER dbsql = new SQLSERVER();

                SqlDataReader dr = dbsql.ExecuteReader(strsql, sqlcon);
                if (dr.HasRows)
                {
                    objAWBPkgData = new List<tbl_AWBPkgDetail>();

                    while (dr.Read())
                    {
                        tbl_AWBPkgDetail objAWBPkgDetail = new tbl_AWBPkgDetail();
                        objAWBPkgDetail.cl_AWBNo = GlobalClass.toString(dr["AWBNo"]);
                        objAWBPkgDetail.cl_GoodsDesc = GlobalClass.toString(dr["GoodsDesc"]);
                        objAWBPkgDetail.cl_DimL = GlobalClass.toString(dr["DimL"]);
                        objAWBPkgDetail.cl_DimW = GlobalClass.toString(dr["DimW"]);
                        objAWBPkgDetail.cl_DimH = GlobalClass.toString(dr["DimH"]);
                        objAWBPkgDetail.cl_PkgId = GlobalClass.toString(dr["PkgId"]);
                        objAWBPkgDetail.cl_Slno = GlobalClass.toString(dr["Slno"]);
                        objAWBPkgDetail.cl_Girth = GlobalClass.toString(dr["Girth"]);                             
                        objAWBPkgDetail.cl_PCs = GlobalClass.toString(dr["PCs"]);
                        objAWBPkgDetail.cl_DWeight = GlobalClass.toString(dr["DWeight"]);
                        objAWBPkgDetail.cl_Weight = GlobalClass.toString(dr["Weight"]);
                        objAWBPkgDetail.cl_ActWeight = GlobalClass.toString(dr["ActWeight"]);

                        objAWBPkgData.Add(objAWBPkgDetail);
                    }

                }

                dr.Close();

                return objAWBPkgData;
            }
            catch (Exception ex)
            {
                strOutString = ex.Message;
                return objAWBPkgData;
            }
        }
        /// <summary>
        /// Returns accounting package rows for an AWB. Stored AwbPkgDetailAcc rows are read when
        /// any exist. Otherwise rows are derived from AWBPkgCustomerDimension joined to awbmaster,
        /// with surcharges and rounded weights computed by database functions. It returns null when
        /// neither source has rows; on error strOutString holds the message and the SQL text.
        /// </summary>
        private List<tbl_AwbPkgDetailAcc> getAWBFinancialPkgData(string strAWBNO, SqlConnection sqlcon, out string strOutString)
        {
            string retVal = "";
            strOutString = "";
            SQLSERVER dbsql = null;
            SqlDataReader dr = null;
            int count = 0;
            List<tbl_AwbPkgDetailAcc> objPkgAcDtls = null;

            try
            {
                retVal = "select * from ";
                retVal = retVal + " AwbPkgDetailAcc where awbno =" + GlobalClass.C(strAWBNO,0) + "order by slno";

                dbsql = new SQLSERVER();

                dr = dbsql.ExecuteReader(retVal, sqlcon);


                // count set to 1 means stored rows exist and the derived fallback is skipped.
                if (dr.HasRows)
                {
                    count = 1;
                    objPkgAcDtls = new List<tbl_AwbPkgDetailAcc>();

                    while (dr.Read())
                    {
                        tbl_AwbPkgDetailAcc objDetailAcc = new tbl_AwbPkgDetailAcc();
                        objDetailAcc.cl_AWBNo = GlobalClass.toString(dr["AWBNo"]);
                        objDetailAcc.cl_DimL = GlobalClass.toString(dr["DimL"]);
                        objDetailAcc.cl_DimW = GlobalClass.toString(dr["DimW"]);
                        objDetailAcc.cl_PkgId = GlobalClass.toString(dr["PkgId"]);
                        objDetailAcc.cl_Slno = GlobalClass.toString(dr["Slno"]);
                        objDetailAcc.cl_Girth = GlobalClass.toString(dr["Girth"]);
                        objDetailAcc.cl_DimH = GlobalClass.toString(dr["DimH"]);
                        objDetailAcc.cl_Weight = GlobalClass.toString(dr["Weight"]);
                        objDetailAcc.cl_DWeight = GlobalClass.toString(dr["DWeight"]);
                        objDetailAcc.cl_ETAG = GlobalClass.toString(dr["ETAG"]);
                        objDetailAcc.cl_OSC = GlobalClass.toString(dr["OSC"]);
                        objDetailAcc.cl_OSCA = GlobalClass.toString(dr["OSCA"]);
                        objDetailAcc.cl_OWC = GlobalClass.toString(dr["OWC"]);
                        objDetailAcc.cl_OWCA = GlobalClass.toString(dr["OWCA"]);
                        objDetailAcc.cl_OGC = GlobalClass.toString(dr["OGC"]);
                        objDetailAcc.cl_OGCA = GlobalClass.toString(dr["OGCA"]);
                        objDetailAcc.cl_NSC = GlobalClass.toString(dr["NSC"]);
                        objDetailAcc.cl_NSCA = GlobalClass.toString(dr["NSCA"]);
                        objDetailAcc.cl_ActWeight = GlobalClass.toString(dr["ActWeight"]);
                        objDetailAcc.cl_OTC = GlobalClass.toString(dr["OTC"]);
                        objDetailAcc.cl_OTCA = GlobalClass.toString(dr["OTCA"]);
                        objDetailAcc.cl_NSCRemarks = GlobalClass.toString(dr["NSCRemarks"]);
                        objDetailAcc.cl_LT = GlobalClass.toString(dr["LT"]);
                        objDetailAcc.cl_LTVal = GlobalClass.toString(dr["LTVal"]);
                        objPkgAcDtls.Add(objDetailAcc);
                    }

                }

                dr.Close();

                // No stored accounting rows yet: propose them from the customer-declared
                // dimensions.
                if (count == 0)
                {
                    // Per package, OGC is rated on girth and OSC on the longest of the three
                    // dimensions. OWC is rated on Weight for one specific agent code and on
                    // ActWeight otherwise. AGht and DGht are the sector-rounded actual and
                    // dimensional weights, and Lt is a litre figure from the three dimensions.
                    retVal = "select a.*, OGC=dbo.GetAdditionalRate('OGC',Sector,Billdate,Destination ,a.Girth ) , OSC=dbo.GetAdditionalRate('OSC',Sector,Billdate,Destination ,dbo.GetHigherSide( a.diml ,a.dimh , a.dimw  )  ) , OWC=dbo.GetAdditionalRate('OWC',Sector,Billdate,Destination ,case when b.agentcode='DHL' then a.Weight else a.ActWeight end) ,AGht=dbo.GtRoundedWeight(sector,a.ActWeight),DGht=dbo.GtRoundedWeight(sector,a.Dweight) ,Lt=dbo.GetLiterDimension( a.diml ,a.dimh , a.dimw  )   from ";
                    retVal = retVal + " AWBPkgCustomerDimension  a,awbmaster b   where  a.awbno=b.awbno and b.awbno =" + GlobalClass.C(strAWBNO,0) + "order by slno";
                    dbsql = new SQLSERVER();

                    dr = dbsql.ExecuteReader(retVal, sqlcon);

                    if (dr.HasRows)
                    {
                       objPkgAcDtls = new List<tbl_AwbPkgDetailAcc>();

                        while (dr.Read())
                        {
                            tbl_AwbPkgDetailAcc objDetailAcc = new tbl_AwbPkgDetailAcc();
                            objDetailAcc.cl_AWBNo = GlobalClass.toString(dr["AWBNo"]);
                            objDetailAcc.cl_DimL = GlobalClass.toString(dr["DimL"]);
                            objDetailAcc.cl_DimW = GlobalClass.toString(dr["DimW"]);
                            objDetailAcc.cl_PkgId = GlobalClass.toString(dr["PkgId"]);
                            objDetailAcc.cl_Slno = GlobalClass.toString(dr["Slno"]);
                            objDetailAcc.cl_Girth = GlobalClass.toString(dr["Girth"]);
                            objDetailAcc.cl_DimH = GlobalClass.toString(dr["DimH"]);
                            objDetailAcc.cl_NSCRemarks = "";
                            // Chargeable weight is the larger of rounded actual and rounded
                            // dimensional weight. Example: AGht 3 and DGht 5.5 give Weight 5.5 and
                            // DWeight 5.5, with ActWeight taken unrounded. A tie (4 and 4) also
                            // takes the DGht branch.
                            if (GlobalClass.toDouble(dr["AGht"]) > GlobalClass.toDouble(dr["DGht"]))
                            {
                                objDetailAcc.cl_Weight = GlobalClass.toString(dr["AGht"]);
                                objDetailAcc.cl_DWeight = GlobalClass.toString(dr["DWeight"]);
                                objDetailAcc.cl_ActWeight = GlobalClass.toString(dr["AGht"]);
                            }
                            else
                            {
                                objDetailAcc.cl_Weight = GlobalClass.toString(dr["DGht"]);
                                objDetailAcc.cl_DWeight = GlobalClass.toString(dr["DGht"]);
                                objDetailAcc.cl_ActWeight = GlobalClass.toString(dr["ActWeight"]);
                            }
                            // A stored ETAG of "V" becomes "Y"; any other value becomes empty.
                            if (GlobalClass.toString(dr["ETAG"]) == "V")                           
                                objDetailAcc.cl_ETAG = GlobalClass.toString("Y");
                            else objDetailAcc.cl_ETAG = GlobalClass.toString("");
                            // Computed surcharges fill both the plain and "A" variant so they
                            // start equal; NSC and OTC start at "0" and LTVal is left unset.
                            objDetailAcc.cl_OSC = GlobalClass.toString(dr["OSC"]);
                            objDetailAcc.cl_OSCA = GlobalClass.toString(dr["OSC"]);
                            objDetailAcc.cl_OWC = GlobalClass.toString(dr["OWC"]);
                            objDetailAcc.cl_OWCA = GlobalClass.toString(dr["OWC"]);
                            objDetailAcc.cl_OGC = GlobalClass.toString(dr["OGC"]);
                            objDetailAcc.cl_OGCA = GlobalClass.toString(dr["OGC"]);
                            objDetailAcc.cl_NSC = GlobalClass.toString("0");
                            objDetailAcc.cl_NSCA = GlobalClass.toString("0");
                            objDetailAcc.cl_OTC = GlobalClass.toString("0");
                            objDetailAcc.cl_OTCA = GlobalClass.toString("0");
                            objDetailAcc.cl_LT = GlobalClass.toString(dr["LT"]);
                            objPkgAcDtls.Add(objDetailAcc);
                        }

                    }

                    dr.Close();
                }

                return objPkgAcDtls;
            }
            catch (Exception ex)
            {
                strOutString = ex.Message + retVal;
                return objPkgAcDtls;
            }
        }
      
        /// <summary>
        /// Reads AWBPkgDetail rows of a source AWB relabelled with CopyAWBNO. Only description,
        /// dimensions and the two weights are copied; package ID, serial number and girth are not.
        /// It returns null when there are no rows or on error.
        /// </summary>
        private List<tbl_AWBPkgDetail> getAWBPkgDataCopy(string strAWBNO, string CopyAWBNO, SqlConnection sqlcon, out string strOutString)
        {
            strOutString = "";
            List<tbl_AWBPkgDetail> objAWBPkgData = null;

            try
            {
                string strsql = "select * from ";
                strsql = strsql + "AWBPkgDetail where awbno =" + GlobalClass.C(strAWBNO,0);

                SQLSERVER dbsql = new SQLSERVER();

                SqlDataReader dr = dbsql.ExecuteReader(strsql, sqlcon);
                if (dr.HasRows)
                {
                    objAWBPkgData = new List<tbl_AWBPkgDetail>();

                    while (dr.Read())
                    {
                        tbl_AWBPkgDetail objAWBPkgDetail = new tbl_AWBPkgDetail();
                        // Each copied package takes the new AWB number instead of the source's.
                        objAWBPkgDetail.cl_AWBNo = GlobalClass.toString(CopyAWBNO);
                        objAWBPkgDetail.cl_GoodsDesc = GlobalClass.toString(dr["GoodsDesc"]);
                        objAWBPkgDetail.cl_DimL = GlobalClass.toString(dr["DimL"]);
                        objAWBPkgDetail.cl_DimW = GlobalClass.toString(dr["DimW"]);
                        objAWBPkgDetail.cl_DimH = GlobalClass.toString(dr["DimH"]);
                        objAWBPkgDetail.cl_Weight = GlobalClass.toString(dr["Weight"]);
                        objAWBPkgDetail.cl_ActWeight = GlobalClass.toString(dr["ActWeight"]);

                        objAWBPkgData.Add(objAWBPkgDetail);
                    }

                }

                dr.Close();

                return objAWBPkgData;
            }
            catch (Exception ex)
            {
                strOutString = ex.Message;
                return objAWBPkgData;
            }
        }
        /// <summary>
        /// Reads the source AWB's AWBDetail row into a tbl_AWBDetail whose AWB number is CopyAWB,
        /// keeping every shipper and consignee field. Unlike getAWBDetailData, ConsigneeMakani is
        /// not copied. It returns null when there is no row, and logs errors through
        /// GlobalClass.WriteError.
        /// </summary>
        private tbl_AWBDetail getAWBDetailDataCopy(string strAWBNO, string CopyAWB, SqlConnection sqlcon, out string strOutString)
        {
            strOutString = "";
            tbl_AWBDetail objAWBDetail = null;

            try
            {
                string strsql = "select * from  AWBDetail where awbno =" + GlobalClass.C(strAWBNO,0);

                SQLSERVER dbsql = new SQLSERVER();

                SqlDataReader dr = dbsql.ExecuteReader(strsql, sqlcon);

                if (dr.HasRows)
                {
                    objAWBDetail = new tbl_AWBDetail();
                    dr.Read();
                    objAWBDetail.cl_AWBNo = CopyAWB;

                    objAWBDetail.cl_Shipper = GlobalClass.toString(dr["Shipper"]);
                    objAWBDetail.cl_ShipperName = GlobalClass.toString(dr["ShipperName"]);
                    objAWBDetail.cl_ShipperAddress1 = GlobalClass.toString(dr["ShipperAddress1"]);
                    objAWBDetail.cl_ShipperAddress2 = GlobalClass.toString(dr["ShipperAddress2"]);
                    objAWBDetail.cl_ShipperAddress3 = GlobalClass.toString(dr["ShipperAddress3"]);
                    objAWBDetail.cl_ShipperCountry = GlobalClass.toString(dr["ShipperCountry"]);
                    objAWBDetail.cl_ShipperCity = GlobalClass.toString(dr["ShipperCity"]);
                    objAWBDetail.cl_ShipperTel1 = GlobalClass.toString(dr["ShipperTel1"]);
                    objAWBDetail.cl_ShipperTel2 = GlobalClass.toString(dr["ShipperTel2"]);
                    objAWBDetail.cl_ShipperMob1 = GlobalClass.toString(dr["ShipperMob1"]);
                    objAWBDetail.cl_ShipperMob2 = GlobalClass.toString(dr["ShipperMob2"]);
                    objAWBDetail.cl_ShipperMail = GlobalClass.toString(dr["ShipperMail"]);
                    objAWBDetail.cl_ShipperZipCode = GlobalClass.toString(dr["ShipperZipCode"]);

                    objAWBDetail.cl_Consignee = GlobalClass.toString(dr["Consignee"]);
                    objAWBDetail.cl_ConsigneeName = GlobalClass.toString(dr["ConsigneeName"]);
                    objAWBDetail.cl_ConsigneeAddress1 = GlobalClass.toString(dr["ConsigneeAddress1"]);
                    objAWBDetail.cl_ConsigneeAddress2 = GlobalClass.toString(dr["ConsigneeAddress2"]);
                    objAWBDetail.cl_ConsigneeAddress3 = GlobalClass.toString(dr["ConsigneeAddress3"]);
                    objAWBDetail.cl_ConsigneeCountry = GlobalClass.toString(dr["ConsigneeCountry"]);
                    objAWBDetail.cl_ConsigneeCity = GlobalClass.toString(dr["ConsigneeCity"]);
                    objAWBDetail.cl_ConsigneeTel1 = GlobalClass.toString(dr["ConsigneeTel1"]);
                    objAWBDetail.cl_ConsigneeTel2 = GlobalClass.toString(dr["ConsigneeTel2"]);
                    objAWBDetail.cl_ConsigneeMob1 = GlobalClass.toString(dr["ConsigneeMob1"]);
                    objAWBDetail.cl_ConsigneeMob2 = GlobalClass.toString(dr["ConsigneeMob2"]);
                    objAWBDetail.cl_ConsigneeMail = GlobalClass.toString(dr["ConsigneeMail"]);
                    objAWBDetail.cl_ConsigneeZipCode = GlobalClass.toString(dr["ConsigneeZipCode"]);
                }

                dr.Close();

                return objAWBDetail;
            }
            catch (Exception ex)
            {
                strOutString = ex.Message;
                GlobalClass.WriteError(ex.Message, "");
                return objAWBDetail;
            }
        }
        /// <summary>
        /// Same shipper and consignee mapping as getAWBDetailData without ConsigneeMakani and
        /// without progress markers. It returns null for no row, and logs errors through
        /// GlobalClass.WriteError.
        /// </summary>
        private tbl_AWBDetail getAWBDetailDataTest(string strAWBNO, SqlConnection sqlcon, out string strOutString)
        {
            strOutString = "";
            tbl_AWBDetail objAWBDetail = null;

            try
            {
                string strsql = "select * from  AWBDetail where awbno =" + GlobalClass.C(strAWBNO,0);

                SQLSERVER dbsql = new SQLSERVER();

                SqlDataReader dr = dbsql.ExecuteReader(strsql, sqlcon);

                if (dr.HasRows)
                {
                    objAWBDetail = new tbl_AWBDetail();
                    dr.Read();
                    objAWBDetail.cl_AWBNo = GlobalClass.toString(dr["AWBNo"]);

                    objAWBDetail.cl_Shipper = GlobalClass.toString(dr["Shipper"]);
                    objAWBDetail.cl_ShipperName = GlobalClass.toString(dr["ShipperName"]);
                    objAWBDetail.cl_ShipperAddress1 = GlobalClass.toString(dr["ShipperAddress1"]);
                    objAWBDetail.cl_ShipperAddress2 = GlobalClass.toString(dr["ShipperAddress2"]);
                    objAWBDetail.cl_ShipperAddress3 = GlobalClass.toString(dr["ShipperAddress3"]);
                    objAWBDetail.cl_ShipperCountry = GlobalClass.toString(dr["ShipperCountry"]);
                    objAWBDetail.cl_ShipperCity = GlobalClass.toString(dr["ShipperCity"]);
                    objAWBDetail.cl_ShipperTel1 = GlobalClass.toString(dr["ShipperTel1"]);
                    objAWBDetail.cl_ShipperTel2 = GlobalClass.toString(dr["ShipperTel2"]);
                    objAWBDetail.cl_ShipperMob1 = GlobalClass.toString(dr["ShipperMob1"]);
                    objAWBDetail.cl_ShipperMob2 = GlobalClass.toString(dr["ShipperMob2"]);
                    objAWBDetail.cl_ShipperMail = GlobalClass.toString(dr["ShipperMail"]);
                    objAWBDetail.cl_ShipperZipCode = GlobalClass.toString(dr["ShipperZipCode"]);

                    objAWBDetail.cl_Consignee = GlobalClass.toString(dr["Consignee"]);
                    objAWBDetail.cl_ConsigneeName = GlobalClass.toString(dr["ConsigneeName"]);
                    objAWBDetail.cl_ConsigneeAddress1 = GlobalClass.toString(dr["ConsigneeAddress1"]);
                    objAWBDetail.cl_ConsigneeAddress2 = GlobalClass.toString(dr["ConsigneeAddress2"]);
                    objAWBDetail.cl_ConsigneeAddress3 = GlobalClass.toString(dr["ConsigneeAddress3"]);
                    objAWBDetail.cl_ConsigneeCountry = GlobalClass.toString(dr["ConsigneeCountry"]);
                    objAWBDetail.cl_ConsigneeCity = GlobalClass.toString(dr["ConsigneeCity"]);
                    objAWBDetail.cl_ConsigneeTel1 = GlobalClass.toString(dr["ConsigneeTel1"]);
                    objAWBDetail.cl_ConsigneeTel2 = GlobalClass.toString(dr["ConsigneeTel2"]);
                    objAWBDetail.cl_ConsigneeMob1 = GlobalClass.toString(dr["ConsigneeMob1"]);
                    objAWBDetail.cl_ConsigneeMob2 = GlobalClass.toString(dr["ConsigneeMob2"]);
                    objAWBDetail.cl_ConsigneeMail = GlobalClass.toString(dr["ConsigneeMail"]);
                    objAWBDetail.cl_ConsigneeZipCode = GlobalClass.toString(dr["ConsigneeZipCode"]);
                }

                dr.Close();

                return objAWBDetail;
            }
            catch (Exception ex)
            {
                strOutString = ex.Message;
                GlobalClass.WriteError(ex.Message, "");
                return objAWBDetail;
            }
        }
        /// <summary>
        /// Reads AWBPkgDetail rows without ordering and maps only AWB number, description,
        /// dimensions and the two weights. It returns null when there are none or on error.
        /// </summary>
        private List<tbl_AWBPkgDetail> getAWBPkgDataTest(string strAWBNO, SqlConnection sqlcon, out string strOutString)
        {
            strOutString = "";
            List<tbl_AWBPkgDetail> objAWBPkgData = null;

            try
            {
                string strsql = "select * from ";
                strsql = strsql + "AWBPkgDetail where awbno =" + GlobalClass.C(strAWBNO,0);

                SQLSERVER dbsql = new SQLSERVER();

                SqlDataReader dr = dbsql.ExecuteReader(strsql, sqlcon);

                if (dr.HasRows)
                {
                    objAWBPkgData = new List<tbl_AWBPkgDetail>();

                    while (dr.Read())
                    {
                        tbl_AWBPkgDetail objAWBPkgDetail = new tbl_AWBPkgDetail();
                        objAWBPkgDetail.cl_AWBNo = GlobalClass.toString(dr["AWBNo"]);
                        objAWBPkgDetail.cl_GoodsDesc = GlobalClass.toString(dr["GoodsDesc"]);
                        objAWBPkgDetail.cl_DimL = GlobalClass.toString(dr["DimL"]);
                        objAWBPkgDetail.cl_DimW = GlobalClass.toString(dr["DimW"]);
                        objAWBPkgDetail.cl_DimH = GlobalClass.toString(dr["DimH"]);
                        objAWBPkgDetail.cl_Weight = GlobalClass.toString(dr["Weight"]);
                        objAWBPkgDetail.cl_ActWeight = GlobalClass.toString(dr["ActWeight"]);

                        objAWBPkgData.Add(objAWBPkgDetail);
                    }

                }

                dr.Close();

                return objAWBPkgData;
            }
            catch (Exception ex)
            {
                strOutString = ex.Message;
                return objAWBPkgData;
            }
        }

        /// <summary>
        /// Returns true when Customermast has an unblocked (Blocked=0) customer with this code,
        /// using a fresh connection and a parameterised query. A missing, blocked or null code
        /// gives false, and so does any error, so a database failure also rejects the account.
        /// </summary>
        private bool ValidateAccountMaster(string strCode)
        {
            string strsql;
            bool flag = false;
            bool Constate = false;
            SqlConnection consql = null;
            SqlTransaction sqltran = null;

            try
            {
                // consql is a local that starts null, so each call opens and closes its own
                // connection; the same pattern repeats in the other single-purpose checks below.
                if (consql == null)
                {
                    Constate = true;
                    ConnectionDAL.openConnection(ref consql);
                }

                strsql = "select CustCode FROM Customermast WHERE  Blocked=0 and  CustCode = @Code";

                SqlCommand sqlcmd = new SqlCommand(strsql, consql, sqltran);
                sqlcmd.Parameters.AddWithValue("@Code", strCode ?? "");
                SqlDataReader dr = sqlcmd.ExecuteReader();

                if (dr.HasRows)
                {
                    dr.Read();

                    flag = true;
                    dr.Close();
                }
                else
                {
                    flag = false;
                }

                dr.Close();
                if (Constate)
                    ConnectionDAL.closeConnection(ref consql);

                return flag;
            }
            catch (Exception ex)
            {
                return flag;
            }

        }


        /// <summary>
        /// Returns true when AWBAgentOtherChargesInitial holds a row matching AWB number, zip,
        /// country and agent code all at once, read without locks (NOLOCK). It returns false when
        /// there is no match or on error.
        /// </summary>
        private bool CheckExistAgentCharges(string strCode,string Zip,string Cn,string Sector)
        {
            string strsql;
            bool flag = false;
            bool Constate = false;
            SqlConnection consql = null;
            SqlTransaction sqltran = null;

            try
            {
                if (consql == null)
                {
                    Constate = true;
                    ConnectionDAL.openConnection(ref consql);
                }

                strsql = "select awbno FROM AWBAgentOtherChargesInitial (nolock) WHERE    AWBNO = @Code  and Zip=@Zip and cn=@Cn and AgentCode=@Sector ";

                SqlCommand sqlcmd = new SqlCommand(strsql, consql, sqltran);
                sqlcmd.Parameters.AddWithValue("@Code", strCode ?? "");
                sqlcmd.Parameters.AddWithValue("@Zip", Zip ?? "");
                sqlcmd.Parameters.AddWithValue("@Cn", Cn ?? "");
                sqlcmd.Parameters.AddWithValue("@Sector", Sector ?? "");
                SqlDataReader dr = sqlcmd.ExecuteReader();

                if (dr.HasRows)
                {
                    dr.Read();

                    flag = true;
                    dr.Close();
                }
                else
                {
                    flag = false;
                }

                dr.Close();
                if (Constate)
                    ConnectionDAL.closeConnection(ref consql);

                return flag;
            }
            catch (Exception ex)
            {
                return flag;
            }

        }

        /// <summary>
        /// Returns false when the AWB already has a non-empty invoice number in AWBMASTER and true
        /// otherwise. Because flag starts true, a database error also returns true and lets the
        /// caller continue.
        /// </summary>
        private bool ValidateAWB(string strCode)
        {
            string strsql;
            bool flag = true;
            bool Constate = false;
            SqlConnection consql = null;
            SqlTransaction sqltran = null;

            try
            {
                if (consql == null)
                {
                    Constate = true;
                    ConnectionDAL.openConnection(ref consql);
                }

                // NOLOCK reads can see uncommitted rows of other transactions, so an invoice
                // number being written concurrently may already count.
                strsql = "select AWBNO FROM AWBMASTER (nolock) WHERE  Invoiceno <>''   and  AWBNO = @Code";

                SqlCommand sqlcmd = new SqlCommand(strsql, consql, sqltran);
                sqlcmd.Parameters.AddWithValue("@Code", strCode ?? "");
                SqlDataReader dr = sqlcmd.ExecuteReader();

                if (dr.HasRows)
                {
                    dr.Read();

                    flag = false;
                    dr.Close();
                }
                else
                {
                    flag = true;
                }

                dr.Close();
                if (Constate)
                    ConnectionDAL.closeConnection(ref consql);

                return flag;
            }
            catch (Exception ex)
            {
                return flag;
            }

        }

        /// <summary>
        /// Returns false when an AWB with this number has agent code 'ESCA' and a non-empty agent
        /// AWB, and true otherwise; it also returns true on error.
        /// </summary>
        private bool ValidateESCAAWB(string strCode)
        {
            string strsql;
            bool flag = true;
            bool Constate = false;
            SqlConnection consql = null;
            SqlTransaction sqltran = null;

            try
            {
                if (consql == null)
                {
                    Constate = true;
                    ConnectionDAL.openConnection(ref consql);
                }

                strsql = "select top 1 awbno  FROM awbmaster   (nolock) WHERE    isnull(agentawb,'')  <>'' and agentcode='ESCA' and  isnull(awbno,'')  = @Code";

                SqlCommand sqlcmd = new SqlCommand(strsql, consql, sqltran);
                sqlcmd.Parameters.AddWithValue("@Code", strCode ?? "");
                SqlDataReader dr = sqlcmd.ExecuteReader();

                if (dr.HasRows)
                {
                    dr.Read();

                    flag = false;
                    dr.Close();
                }
                else
                {
                    flag = true;
                }

                dr.Close();
                if (Constate)
                    ConnectionDAL.closeConnection(ref consql);

                return flag;
            }
            catch (Exception ex)
            {
                return flag;
            }

        }

        /// <summary>
        /// Returns false when MLEDGER holds a 'SALE' entry referencing this AWB and true otherwise.
        /// A blank AWB never matches because empty references are excluded. A database error
        /// returns true.
        /// </summary>
        private bool ValidateAWBPosting(string strCode)
        {
            string strsql;
            bool flag = true;
            bool Constate = false;
            SqlConnection consql = null;
            SqlTransaction sqltran = null;

            try
            {
                if (consql == null)
                {
                    Constate = true;
                    ConnectionDAL.openConnection(ref consql);
                }

                strsql = "select top 1 AWBREF  FROM MLEDGER  (nolock) WHERE  trcd in ('SALE')   and  isnull(awbref,'')  <>'' and isnull(awbref,'')  = @Code";

                SqlCommand sqlcmd = new SqlCommand(strsql, consql, sqltran);
                sqlcmd.Parameters.AddWithValue("@Code", strCode ?? "");
                SqlDataReader dr = sqlcmd.ExecuteReader();

                if (dr.HasRows)
                {
                    dr.Read();

                    flag = false;
                    dr.Close();
                }
                else
                {
                    flag = true;
                }

                dr.Close();
                if (Constate)
                    ConnectionDAL.closeConnection(ref consql);

                return flag;
            }
            catch (Exception ex)
            {
                return flag;
            }

        }

        /// <summary>
        /// Returns false when the AWB's verified column is non-zero and true otherwise. Like the
        /// other "true means free" checks, it returns true on error.
        /// </summary>
        private bool ValidateAWBVerification(string strCode)
        {
            string strsql;
            bool flag = true;
            bool Constate = false;
            SqlConnection consql = null;
            SqlTransaction sqltran = null;

            try
            {
                if (consql == null)
                {
                    Constate = true;
                    ConnectionDAL.openConnection(ref consql);
                }

                strsql = "select AWBNO FROM AWBMASTER (nolock) WHERE ( verified <>0   )  and  AWBNO = @Code";

                SqlCommand sqlcmd = new SqlCommand(strsql, consql, sqltran);
                sqlcmd.Parameters.AddWithValue("@Code", strCode ?? "");
                SqlDataReader dr = sqlcmd.ExecuteReader();

                if (dr.HasRows)
                {
                    dr.Read();

                    flag = false;
                    dr.Close();
                }
                else
                {
                    flag = true;
                }

                dr.Close();
                if (Constate)
                    ConnectionDAL.closeConnection(ref consql);

                return flag;
            }
            catch (Exception ex)
            {
                return flag;
            }
        }

        /// <summary>
        /// Returns the Amt of the first AWBOtherSalesSummary row for the AWB as a double, or 0 when
        /// there is none or an error occurs. It uses its own connection, independent of any
        /// caller's transaction.
        /// </summary>
        private double OtherInvoiceAmt(string strCode)
        {
            string strsql;
            double retVal = 0;
            bool Constate = false;
            SqlConnection consql = null;
            SqlTransaction sqltran = null;

            try
            {
                if (consql == null)
                {
                    Constate = true;
                    ConnectionDAL.openConnection(ref consql);
                }

                strsql = "select Amt FROM AWBOtherSalesSummary (nolock) WHERE    AWBNO = @Code";

                SqlCommand sqlcmd = new SqlCommand(strsql, consql, sqltran);
                sqlcmd.Parameters.AddWithValue("@Code", strCode ?? "");
                SqlDataReader dr = sqlcmd.ExecuteReader();

                if (dr.HasRows)
                {
                    dr.Read();
                    retVal = GlobalClass.toDouble(dr["Amt"]);
                    dr.Close();
                }
                else
                {
                    retVal = 0;
                }

                dr.Close();
                if (Constate)
                    ConnectionDAL.closeConnection(ref consql);

                return retVal;
            }
            catch (Exception ex)
            {
                return retVal;
            }
        }


        /// <summary>
        /// Returns false when CODSettleDetails already has a row for the AWB and true otherwise,
        /// including on error.
        /// </summary>
        private bool ValidateSettled(string strCode)
        {
            string strsql;
            bool flag = true;
            bool Constate = false;
            SqlConnection consql = null;
            SqlTransaction sqltran = null;

            try
            {
                if (consql == null)
                {
                    Constate = true;
                    ConnectionDAL.openConnection(ref consql);
                }

                strsql = "select AWBNO FROM CODSettleDetails (nolock) WHERE    AWBNO = @Code";

                SqlCommand sqlcmd = new SqlCommand(strsql, consql, sqltran);
                sqlcmd.Parameters.AddWithValue("@Code", strCode ?? "");
                SqlDataReader dr = sqlcmd.ExecuteReader();

                if (dr.HasRows)
                {
                    dr.Read();

                    flag = false;
                    dr.Close();
                }
                else
                {
                    flag = true;
                }

                dr.Close();
                if (Constate)
                    ConnectionDAL.closeConnection(ref consql);

                return flag;
            }
            catch (Exception ex)
            {
                return flag;
            }

        }

        /// <summary>
        /// Returns false when AgentCountryException lists this agent for the given country code,
        /// meaning the agent does not serve that destination. It returns true otherwise and on
        /// error. ValidateData passes the AWB's destination as the country code.
        /// </summary>
        private bool ValidateAgent(string strCode,string Agent)
        {
            string strsql;
            bool flag = true;
            bool Constate = false;
            SqlConnection consql = null;
            SqlTransaction sqltran = null;

            try
            {
                if (consql == null)
                {
                    Constate = true;
                    ConnectionDAL.openConnection(ref consql);
                }

                strsql = "select CN FROM AgentCountryException (nolock) WHERE    Agent = @Agent and cn=@Cn ";

                SqlCommand sqlcmd = new SqlCommand(strsql, consql, sqltran);
                sqlcmd.Parameters.AddWithValue("@Agent", Agent ?? "");
                sqlcmd.Parameters.AddWithValue("@Cn", strCode ?? "");
                SqlDataReader dr = sqlcmd.ExecuteReader();

                if (dr.HasRows)
                {
                    dr.Read();

                    flag = false;
                    dr.Close();
                }
                else
                {
                    flag = true;
                }

                dr.Close();
                if (Constate)
                    ConnectionDAL.closeConnection(ref consql);

                return flag;
            }
            catch (Exception ex)
            {
                return flag;
            }

        }

        /// <summary>
        /// Inserts the AWB number into AWBSeq on the caller's connection and transaction. It
        /// returns true when a row was added; an exception (for example a constraint violation)
        /// gives false with the message.
        /// </summary>
        private bool InsertAWBSeq(string strAWBNO,SqlConnection sqlcon,SqlTransaction sqltran, out string strOutString)
        {
            bool flag = false;
            strOutString = "";

            try
            {
                SQLSERVER dbsql = new SQLSERVER();

                string strsql = "insert into AWBSeq (awbno) values(";
                strsql = strsql + GlobalClass.C(strAWBNO,0) + ")";

                SqlCommand sqlcmd = new SqlCommand(strsql, sqlcon, sqltran);

                if (sqlcmd.ExecuteNonQuery() > 0)
                    flag = true;

                return flag;
            }
            catch (Exception ex)
            {
                strOutString = ex.Message;
                return flag;
            }
        }
        /// <summary>
        /// Checks whether the AWB has an invoice number (ValidateAWB) or a SALE ledger posting
        /// (ValidateAWBPosting), each on its own connection, recording "Already Invoiced /Verified"
        /// when either finds one.
        /// </summary>
        private bool ValidateDelete(string strAWBNO, out string strOutString)
        {
            bool flag = true;
            strOutString = "";


            if (!ValidateAWB(GlobalClass.toString(strAWBNO)))
            {
                strOutString = "Already Invoiced /Verified";
                flag = false;
            }
            if (!ValidateAWBPosting(GlobalClass.toString(strAWBNO)))
            {
                strOutString = "Already Invoiced /Verified";
                flag = false;
            }

            strOutString = "Access Denied";
            flag = false;


            return flag;
        }

        /// <summary>
        /// Gate for saving verified charges. It requires a payment method, and a non-zero amount
        /// unless the method is "FC". It rejects AWBs whose verified flag is already set, returning
        /// on the first failure with its message.
        /// </summary>
        private bool ValidateVerificationData(tbl_AWBChargeMaster objAwbMast, out string strOutString)
        {
            bool flag = false;
            strOutString = "";

            if (GlobalClass.toString(objAwbMast.cl_Pay) == "")
            {
                strOutString = "Payment Method Missing";
                return flag;
            }
            else
            {
                // Example: Pay "FC" with Amount "0" passes to the verification check; Pay "CR"
                // with Amount "0" fails with "Enter Amount".
                if (GlobalClass.toString(objAwbMast.cl_Pay) != "FC")
                {
                    if (GlobalClass.toDouble(objAwbMast.cl_Amount) == 0)
                    {
                        strOutString = "Enter Amount";
                        flag = false;
                        return flag;
                    }
                }
            }
            
            if (!ValidateAWBVerification(GlobalClass.toString(objAwbMast.cl_AWBNo)))
            {
                strOutString = "Already Verified  or Hold,Removed Verification or Hold ";
                flag = false;
                return flag;
            }

            flag = true;
            return flag;
        }

        /// <summary>
        /// Returns true when the given date is not later than today. It asks SQL Server for
        /// DATEDIFF in days from now to the date, using the date text formatted by GlobalClass.D,
        /// on its own connection. An error returns false, which the caller reports as a post-dated
        /// date.
        /// </summary>
        private bool ValidateDate(string strCode)
        {
            string strsql;
            bool flag = false;
            bool Constate = false;
            double dcnt = 0;
            SqlConnection consql = null;
            SqlTransaction sqltran = null;

            try
            {
                if (consql == null)
                {
                    Constate = true;
                    ConnectionDAL.openConnection(ref consql);
                }

                strsql = "select  datediff(d,getdate(), " + GlobalClass.D(strCode,0) + " ) as Dt  ";

                SqlDataReader dr = GlobalClass.selectDataReader(strsql, consql, sqltran);

                if (dr.HasRows)
                {
                    dr.Read();

                   dcnt = GlobalClass.toDouble(dr["Dt"]);
                    // Example: tomorrow gives 1 and returns false; today gives 0 and yesterday -1,
                    // both returning true. DATEDIFF(d) counts day boundaries crossed, so late
                    // today against early tomorrow still counts as 1.
                    if (dcnt >= 1)
                        flag = false;
                    else
                        flag = true;
                    dr.Close();
                }
                else
                {
                    flag = true;
                }

                dr.Close();
                if (Constate)
                    ConnectionDAL.closeConnection(ref consql);

                return flag;
            }
            catch (Exception ex)
            {
                return flag;
            }

        }
        /// <summary>
        /// Full gate for insert, update and updatePay. Post-dated pickup or bill dates fail at
        /// once. Otherwise every remaining check runs, each later failure overwriting the message,
        /// so the message shown is the last failing check while flag is false if any failed.
        /// Example: an empty account number first sets "Account No Not Found", then
        /// ValidateAccountMaster replaces it with "Account Not Valid".
        /// </summary>
        private bool ValidateData(tbl_AWBMaster objAwbMast, tbl_AWBDetail objAwbDtl, out string strOutString)
        {
            bool flag = false;
            strOutString = "";
            // Early returns here mean a post-dated date is reported without running the field
            // checks.
            if (!ValidateDate(objAwbMast.cl_PickupDate))
            {
                strOutString = "Pickup Date is Post Dated";
                return flag;
            }
            if (!ValidateDate(objAwbMast.cl_BillDate))
            {
                strOutString = "Bill Date is Post Dated";
                return flag;
            }

            // Field checks stop at the first missing field, in this fixed order. COD service needs
            // a customer cash amount and payment method "CH" needs a COP amount.
            if (GlobalClass.toString(objAwbMast.cl_AccountNo) == "")
                strOutString = "Account No Not Found";
            else if (GlobalClass.toString(objAwbDtl.cl_Shipper) == "")
                strOutString = "Shipper Contact Name Not Found";
            else if (GlobalClass.toString(objAwbDtl.cl_Consignee) == "")
                strOutString = "Consingee Not Found";
            else if (GlobalClass.toString(objAwbDtl.cl_ConsigneeAddress1) == "")
                strOutString = "Consingee Address Not Found";
            else if (GlobalClass.toString(objAwbDtl.cl_ConsigneeCountry) == "")
                strOutString = "Consingee Country Not Found";
            else if (GlobalClass.toString(objAwbDtl.cl_ConsigneeCity) == "")
                strOutString = "Consingee City Not Found";
            else if (GlobalClass.toString(objAwbDtl.cl_ConsigneeTel1) == "")
                strOutString = "Consignee Phone No. Not Found";
            else if (GlobalClass.toString(objAwbMast.cl_Origin) == "")
                strOutString = "Origin Not Found";
            else if (GlobalClass.toString(objAwbMast.cl_Destination) == "")
                strOutString = "Destination Not Found";
            else if (GlobalClass.toString(objAwbMast.cl_ProductType) == "")
                strOutString = "Product Type Not Found";
            else if (GlobalClass.toString(objAwbMast.cl_ServiceType) == "")
                strOutString = "Service Type Not Found";
            else if (GlobalClass.toDouble(objAwbMast.cl_NoofPieces) == 0)
                strOutString = "No of Pieces Not Found";
            else if (GlobalClass.toDouble(objAwbMast.cl_Weight) == 0)
                strOutString = "Weight Not Found";
            else if (GlobalClass.toString(objAwbMast.cl_ServiceType) == "COD" && GlobalClass.toDouble(objAwbMast.cl_CustomerCash) == 0)
                strOutString = "COD Amount to Mention";
            else if (GlobalClass.toString(objAwbMast.cl_PaymentMethod) == "CH" && GlobalClass.toDouble(objAwbMast.cl_COPAmt) == 0)
                strOutString = "COP Amount to Mention";
            else
                flag = true;

            // Database checks run even after a field check failed; each opens its own connection
            // and can only set flag to false.
            if (!ValidateAWB(GlobalClass.toString(objAwbMast.cl_AWBNo)))
            {
                strOutString = "Already Verified  ";
                flag = false;
            }

            if (!ValidateAWBPosting(GlobalClass.toString(objAwbMast.cl_AWBNo)))
            {
                strOutString = "Already Invoiced ";
                flag = false;
            }
            // Agent exception list is consulted only when an agent code is set, passing the
            // destination as the country code.
            if (GlobalClass.toString(objAwbMast.cl_AgentCode) != "")
            {
                if (!ValidateAgent(GlobalClass.toString(objAwbMast.cl_Destination), GlobalClass.toString(objAwbMast.cl_AgentCode)))
                {
                    strOutString = "Agent Service Not Available  ";
                    flag = false;
                }
            }
           

            if (!ValidateAccountMaster(GlobalClass.toString(objAwbMast.cl_AccountNo)))
            {
                flag = false;
                strOutString = "Account Not Valid";
            }

            bool retval = true;


            // GlobalClass.ValidateDate is a different check from this class's ValidateDate,
            // applied again to bill and pickup dates; a false result sets "Billdate Higher" or
            // "Pickupdate Higher".
            retval = GlobalClass.ValidateDate(objAwbMast.cl_BillDate);
            if (!retval)
            {
                flag = false;
                strOutString = "Billdate Higher";
            }

            retval = true;

            retval = GlobalClass.ValidateDate(objAwbMast.cl_PickupDate);
            if (!retval)
            {
                flag = false;
                strOutString = "Pickupdate Higher";
            }

            return flag;
        }

      
        /// <summary>
        /// Builds manifest lines for AWB numbers given one per line. Each number is queried
        /// separately against awbactive on one shared connection. Numbers that match no row are
        /// skipped, so the result can be shorter than the input and keeps input order. OtRmks
        /// carries the COD amount. Any error closes the connection and returns null.
        /// </summary>
        public List<cl_ManifestData> GetAwbManifestDtlsList(string awbList, string strDatabase, out string strOutMessage)
        {
            SqlConnection sqlcon = null;
            strOutMessage = "";
            List<cl_ManifestData> manifestDtlsList = null;
            try
            {
                GlobalClass.AC_DATABASE = strDatabase;


                DataSet DS;
                SQLSERVER dbsql;
                // Only '\n' separates entries, so lines ending in CRLF keep a trailing '\r' in
                // each number passed to GlobalClass.C.
                string[] awbListData = awbList.Split('\n');

                

                if (awbListData.Length > 0)
                {
                    if (ConnectionDAL.openConnection(ref sqlcon))
                    {
                        manifestDtlsList = new List<cl_ManifestData>();
                        dbsql = new SQLSERVER();
                        foreach (string awb in awbListData)
                        {
                            string strSql = "Select AWBNo, NoofPieces as  TrPcs,Weight as  TrWeight,CODAmt,";
                            strSql += " Shipper+','+ShipperAddress1+','+ShipperCity as Shipper, ";
                            strSql += " Consignee+','+ConsigneeAddress1+','+ConsigneeCity as Consignee ";

                            // Only AWBs with RTAG 'N' that are not delivered (DTAG 'N'), or
                            // delivered with service type 'RTS', qualify for the manifest.
                            strSql += " from  awbactive  where 1=1  and ((DTAG='Y' and ServiceType='RTS') or DTAG ='N') and RTAG ='N' ";

                            strSql = strSql + " and awbno =" + GlobalClass.C(awb,0);

                            DS = new DataSet();
                            DS = dbsql.ExecuteDataSet(strSql, CommandType.Text, null, sqlcon);

                            // Only the first row per AWB is used. Shipper and consignee come back
                            // NULL when any joined part is NULL, under SQL Server's default
                            // CONCAT_NULL_YIELDS_NULL.
                            if (DS.Tables[0].Rows.Count > 0)
                            {
                                DataRow DR = DS.Tables[0].Rows[0];
                                cl_ManifestData objData = new cl_ManifestData();
                                objData.AWB_No = GlobalClass.toString(DR["AWBNo"]);
                                objData.TrnPCs = GlobalClass.toString(DR["TrPcs"]);
                                objData.TrWght = GlobalClass.toString(DR["TrWeight"]);
                                objData.ShiDtl = GlobalClass.toString(DR["Shipper"]);
                                objData.ConDtl = GlobalClass.toString(DR["Consignee"]);
                                objData.OtRmks = GlobalClass.toString(DR["CODAmt"]);

                                manifestDtlsList.Add(objData);
                            }
                            DS.Dispose();
                        }
                    }
                    else
                    {
                        strOutMessage = "Connection Error";
                    }
                    ConnectionDAL.closeConnection(ref sqlcon);
                }
                else
                {
                    strOutMessage = "AWb List is Empty";
                }

                return manifestDtlsList;
            }
            catch (Exception ex)
            {
                if (sqlcon != null)
                {
                    if (sqlcon.State == ConnectionState.Open)
                        sqlcon.Close();
                }
                strOutMessage = strOutMessage + ex.Message;
                return null;
            }
        }

        /// <summary>
        /// Same per-AWB awbactive lookup and filters as GetAwbManifestDtlsList, one query per line
        /// of the input. The returned lines leave OtRmks empty instead of carrying the COD amount.
        /// </summary>
        public List<cl_ManifestData> GetAwbManifestDtlsListDeliveryUpdate(string awbList, string strDatabase, out string strOutMessage)
        {
            SqlConnection sqlcon = null;
            strOutMessage = "";
            List<cl_ManifestData> manifestDtlsList = null;
            try
            {
                GlobalClass.AC_DATABASE = strDatabase;


                DataSet DS;
                SQLSERVER dbsql;
                string[] awbListData = awbList.Split('\n');

                if (awbListData.Length > 0)
                {
                    if (ConnectionDAL.openConnection(ref sqlcon))
                    {
                        manifestDtlsList = new List<cl_ManifestData>();
                        dbsql = new SQLSERVER();
                        foreach (string awb in awbListData)
                        {
                            string strSql = "Select AWBNo, NoofPieces as  TrPcs,Weight as  TrWeight,CODAmt,";
                            strSql += " Shipper+','+ShipperAddress1+','+ShipperCity as Shipper, ";
                            strSql += " Consignee+','+ConsigneeAddress1+','+ConsigneeCity as Consignee ";

                            strSql += " from  awbactive  where 1=1  and ((DTAG='Y' and ServiceType='RTS') or DTAG ='N') and RTAG ='N' ";

                            strSql = strSql + " and awbno =" + GlobalClass.C(awb,0);

                            DS = new DataSet();
                            DS = dbsql.ExecuteDataSet(strSql, CommandType.Text, null, sqlcon);

                            if (DS.Tables[0].Rows.Count > 0)
                            {
                                DataRow DR = DS.Tables[0].Rows[0];
                                cl_ManifestData objData = new cl_ManifestData();
                                objData.AWB_No = GlobalClass.toString(DR["AWBNo"]);
                                objData.TrnPCs = GlobalClass.toString(DR["TrPcs"]);
                                objData.TrWght = GlobalClass.toString(DR["TrWeight"]);
                                objData.ShiDtl = GlobalClass.toString(DR["Shipper"]);
                                objData.ConDtl = GlobalClass.toString(DR["Consignee"]);
                                objData.OtRmks = "";

                                manifestDtlsList.Add(objData);
                            }
                            DS.Dispose();
                        }
                    }
                    else
                    {
                        strOutMessage = "Connection Error";
                    }
                    ConnectionDAL.closeConnection(ref sqlcon);
                }
                else
                {
                    strOutMessage = "AWb List is Empty";
                }

                return manifestDtlsList;
            }
            catch (Exception ex)
            {
                if (sqlcon != null)
                {
                    if (sqlcon.State == ConnectionState.Open)
                        sqlcon.Close();
                }
                strOutMessage = strOutMessage + ex.Message;
                return null;
            }
        }

        /// <summary>
        /// Reads the Awbcashchargedetails row for an AWB into a tbl_Awbcashchargedetails, mapping
        /// every charge and its "Ac" counterpart as text. It returns null when there is no row or
        /// the connection fails. On error it appends the message and still returns whatever was
        /// built.
        /// </summary>
        public tbl_Awbcashchargedetails getAWBCharges(string strAWBNO,string strDataBase, out string strOutString)
        {
            strOutString = "";
            string retVal = "";
            SQLSERVER dbsql = null;
            SqlDataReader dr = null;
            SqlConnection sqlcon=null;
            tbl_Awbcashchargedetails objAwbChargeMast = null;

            try
            {
                GlobalClass.AC_DATABASE = strDataBase.Trim();
                if (ConnectionDAL.openConnection(ref sqlcon))
                {

                    retVal = "select  * from ";
                    retVal = retVal + " Awbcashchargedetails where awbno =" + GlobalClass.C(strAWBNO,0);

                    dbsql = new SQLSERVER();

                    dr = dbsql.ExecuteReader(retVal, sqlcon);


                    if (dr.HasRows)
                    {
                        strOutString = "";
                        objAwbChargeMast = new tbl_Awbcashchargedetails();
                        dr.Read();                        
                        objAwbChargeMast.cl_AWBNo = strAWBNO;                        
                        objAwbChargeMast.cl_Freight = GlobalClass.toString(dr["Freight"]);
                        objAwbChargeMast.cl_Pay = GlobalClass.toString(dr["Pay"]);
                        objAwbChargeMast.cl_Packing = GlobalClass.toString(dr["Packing"]);
                        objAwbChargeMast.cl_Insurance = GlobalClass.toString(dr["Insurance"]);
                        objAwbChargeMast.cl_BOECharges = GlobalClass.toString(dr["BOECharges"]);
                        objAwbChargeMast.cl_RemoteCharges = GlobalClass.toString(dr["RemoteCharges"]);
                        objAwbChargeMast.cl_AdAreaCharges = GlobalClass.toString(dr["AdAreaCharges"]);
                        objAwbChargeMast.cl_ExAreaCharges = GlobalClass.toString(dr["ExAreaCharges"]);
                        objAwbChargeMast.cl_EleDestCharges = GlobalClass.toString(dr["EleDestCharges"]);
                        objAwbChargeMast.cl_RestrDestCharges = GlobalClass.toString(dr["RestrDestCharges"]);
                        objAwbChargeMast.cl_DDC = GlobalClass.toString(dr["DDC"]);
                        objAwbChargeMast.cl_SP = GlobalClass.toString(dr["SP"]);
                        objAwbChargeMast.cl_ANotes = GlobalClass.toString(dr["ANotes"]);
                        objAwbChargeMast.cl_OGCharges = GlobalClass.toString(dr["OGCharges"]);
                        objAwbChargeMast.cl_OSCharges = GlobalClass.toString(dr["OSCharges"]);
                        objAwbChargeMast.cl_OWCharges = GlobalClass.toString(dr["OWCharges"]);
                        objAwbChargeMast.cl_NCPCharges = GlobalClass.toString(dr["NCPCharges"]);
                        objAwbChargeMast.cl_OthCharges = GlobalClass.toString(dr["OthCharges"]);
                        objAwbChargeMast.cl_Vat = GlobalClass.toString(dr["Vat"]);
                        objAwbChargeMast.cl_Disc = GlobalClass.toString(dr["Disc"]);
                        objAwbChargeMast.cl_Amount = GlobalClass.toString(dr["Amount"]);
                        objAwbChargeMast.cl_AcWeight = GlobalClass.toString(dr["AcWeight"]);
                        objAwbChargeMast.cl_FreightAc = GlobalClass.toString(dr["FreightAc"]);
                        objAwbChargeMast.cl_PackingAc = GlobalClass.toString(dr["PackingAc"]);
                        objAwbChargeMast.cl_InsuranceAc = GlobalClass.toString(dr["InsuranceAc"]);
                        objAwbChargeMast.cl_BOEChargesAc = GlobalClass.toString(dr["BOEChargesAc"]);
                        objAwbChargeMast.cl_RemoteChargesAc = GlobalClass.toString(dr["RemoteChargesAc"]);
                        objAwbChargeMast.cl_AFSC = GlobalClass.toString(dr["AFSC"]);
                        objAwbChargeMast.cl_AFSCPer = GlobalClass.toString(dr["AFSCPer"]);
                        objAwbChargeMast.cl_AdAreaChargesAc = GlobalClass.toString(dr["AdAreaChargesAc"]);
                        objAwbChargeMast.cl_AdAreaChargesAc = GlobalClass.toString(dr["AdAreaChargesAc"]);
                        objAwbChargeMast.cl_ExAreaChargesAc = GlobalClass.toString(dr["ExAreaChargesAc"]);
                        objAwbChargeMast.cl_EleDestChargesAc = GlobalClass.toString(dr["EleDestChargesAc"]);
                        objAwbChargeMast.cl_RestrDestChargesAc = GlobalClass.toString(dr["RestrDestChargesAc"]);
                        objAwbChargeMast.cl_OGChargesAc = GlobalClass.toString(dr["OGChargesAc"]);
                        objAwbChargeMast.cl_OSChargesAc = GlobalClass.toString(dr["OSChargesAc"]);
                        objAwbChargeMast.cl_OWChargesAc = GlobalClass.toString(dr["OWChargesAc"]);
                        objAwbChargeMast.cl_NCPChargesAc = GlobalClass.toString(dr["NCPChargesAc"]);
                        objAwbChargeMast.cl_PCharges = GlobalClass.toString(dr["PCharges"]);
                        objAwbChargeMast.cl_ORemarks = GlobalClass.toString(dr["ORemarks"]);
                        objAwbChargeMast.cl_CAWght = GlobalClass.toString(dr["CAWght"]);

                    }

                    dr.Close();
                }
                // closeConnection runs whether or not the open succeeded, and the reader is closed
                // before it on the success path.
                ConnectionDAL.closeConnection(ref sqlcon);
                return objAwbChargeMast;
            }
            catch (Exception ex)
            {
                strOutString = strOutString + ex.Message;
                if (sqlcon != null)
                    ConnectionDAL.closeConnection(ref sqlcon);
                return objAwbChargeMast;
            }
        }
    }
}
