/*
 * Replaces and reads the package rows and package item rows stored under an AWB number, with
 * DMCreation doing the row writes and deletes. insert and insertDox work inside the caller's
 * connection and transaction and never commit, so the caller decides the outcome.
 * insertPackageItemDetails either joins the caller's transaction or opens its own, and ends that
 * transaction itself. select reads package rows on a connection of its own. Every method reports
 * through a bool return plus an out response or message instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace SeldaRix
{
    public class AWBPackageService
    {
        /// <summary>
        /// Deletes all package rows of strAWBNO, then inserts each item stamped with that number,
        /// stopping at the first insert that returns 0 or less. A null list returns true without
        /// deleting anything, and Pcs is not read.
        /// </summary>
        public bool insert(List < tbl_AWBPkgDetail> objReq, string strAWBNO, int Pcs, SqlConnection sql, SqlTransaction tran,out AWBPackageCreateResponse objResponse)
        {
            bool bol = true;
            objResponse = new AWBPackageCreateResponse();
            objResponse.ErrorCode = "1";
            objResponse.ErrorMessage = "Success";
            objResponse.status = 1;
            int count = 0;
            string strAwbNo = "";
            objResponse.AWBNO = "";
            try
            {
                if (objReq != null)
                {
                    string tempStr = "";
                    // The delete result is ignored, and delete catches its own exceptions, so a
                    // failed delete does not stop the inserts.
                    delete(strAWBNO, sql, tran, out tempStr);
                    
                    foreach (tbl_AWBPkgDetail dr in objReq)
                    {
                        count++;
                        // Overwrites the AWB number on the caller's own objects, so every row
                        // lands under strAWBNO whatever it held before.
                        dr.cl_AWBNo = strAWBNO;

                        if (DMCreation.insert(dr,sql,tran) > 0)
                        { // insert package
                            bol = true;
                        }
                        else
                        {
                            bol = false;
                            // Rows inserted before the failure stay in the caller's transaction,
                            // and this method does not roll them back.
                            break;
                        }
                    }
                    
                    // Insert failure is reported as ErrorCode "200" with status 0.
                    if (!bol)
                    {
                        objResponse.ErrorCode = "200";
                        objResponse.ErrorMessage = "Error in AWB Package Creation";
                        objResponse.status = 0;
                    }
                }
                else
                    bol = true;

                return bol;
            }
            catch (Exception ex)
            {
                // ErrorCode stays "1" on an exception, so callers must check status or the return
                // value, not ErrorCode alone.
                objResponse.ErrorMessage = "2" + ex.Message;
                objResponse.status = 0;
                return false;
            }
          
        }
        
        /// <summary>
        /// Works the same way as insert, except that each row is also given cl_ETAG "Y" before it
        /// is written.
        /// </summary>
        public bool insertDox(List<tbl_AWBPkgDetail> objReq, string strAWBNO, int Pcs, SqlConnection sql, SqlTransaction tran, out AWBPackageCreateResponse objResponse)
        {
            bool bol = true;
            objResponse = new AWBPackageCreateResponse();
            objResponse.ErrorCode = "1";
            objResponse.ErrorMessage = "Success";
            objResponse.status = 1;
            int count = 0;
            string strAwbNo = "";
            objResponse.AWBNO = "";
            try
            {
                if (objReq != null)
                {
                    string tempStr = "";
                    delete(strAWBNO, sql, tran, out tempStr);

                    foreach (tbl_AWBPkgDetail dr in objReq)
                    {
                        count++;
                        dr.cl_AWBNo = strAWBNO;
                        dr.cl_ETAG = "Y";
              
                        if (DMCreation.insert(dr, sql, tran) > 0)
                        { 
                            bol = true;
                        }
                        else
                        {
                            bol = false;
                            break;
                        }
                    }

                    if (!bol)
                    {
                        objResponse.ErrorCode = "200";
                        objResponse.ErrorMessage = "Error in AWB Package Creation";
                        objResponse.status = 0;
                    }
                }
                else
                    bol = true;

                return bol;
            }
            catch (Exception ex)
            {
                objResponse.ErrorMessage = "2" + ex.Message;
                objResponse.status = 0;
                return false;
            }

        }

        /// <summary>
        /// Deletes every package row of strAWBNO by passing a model with only cl_AWBNo set. It
        /// returns true whenever DMCreation.delete does not throw, including when no rows matched.
        /// On an exception it returns false, with the message in strOutString.
        /// </summary>
        public bool delete(string strAWBNO, SqlConnection sql, SqlTransaction tran, out string strOutString)
        {

            bool blnResult = false;
            strOutString = "";

            tbl_AWBPkgDetail objDB = new tbl_AWBPkgDetail();

            objDB.cl_AWBNo = strAWBNO;
            
            try
            {
                DMCreation.delete(objDB, sql, tran);
                blnResult = true;
                if (!blnResult)
                {
                    strOutString = "Error in AWB Package Delete";
                }
                return blnResult;
            }
            catch (Exception ex)
            {
                strOutString = "2 Deletion error in  Package Deletion" + ex.Message;
                return blnResult;
            }
        }

        /// <summary>
        /// Replaces the item rows of one package under one AWB number, then writes an audit entry
        /// on success. Unlike insert, it commits or rolls back the transaction it used, even when
        /// that transaction came from the caller.
        /// </summary>
        public bool insertPackageItemDetails(List<tbl_AwbPackageItemDetail> objReq, string strAWBNO, string strPkgid ,string UserID, SqlConnection sql, SqlTransaction tran, out string strErrorMessage)
        {
            bool bol = true;
            SqlConnection cn = null;
            SqlTransaction trn = null;
            bool localConn = false;
            strErrorMessage = "";
            try
            {
                if (objReq != null)
                {
                   
                    // With no caller connection, tran is ignored and a private connection and
                    // transaction are opened and later closed here.
                    if (sql == null) {

                        ConnectionDAL.openConnection(ref cn);
                        trn = cn.BeginTransaction();
                        localConn = true;
                    }
                    else
                    {
                        cn = sql;
                        trn =tran;
                    }

                    string tempStr = "";
                    deletePackageItemDetails(strAWBNO, strPkgid, cn, trn, out  tempStr);

                    foreach (tbl_AwbPackageItemDetail dr in objReq)
                    {

                        dr.cl_AWBNo = strAWBNO;
                        dr.cl_PkgId = strPkgid;

                        // Rows without an AWB number or package id, or with weight not above zero,
                        // are skipped rather than treated as failures. For example, if every row
                        // has weight "0", the delete is still committed and the package is left
                        // with no items.
                        if (GlobalClass.toString(dr.cl_AWBNo) != "" && GlobalClass.toString(dr.cl_PkgId) != ""  && GlobalClass.toDouble(dr.cl_Weight) > 0.000 )
                        {
                            if (DMCreation.insert(dr, cn, trn) > 0)
                            { 
                                bol = true;
                            }
                            else
                            {
                                bol = false;
                                break;
                            }
                        }


                    }

                    if (!bol)
                    {
                        // Rolling back also undoes the earlier deletePackageItemDetails, because
                        // it ran in the same transaction.
                        if (trn != null) trn.Rollback(); 
                        strErrorMessage = "Error in AWB PackageItemDetails Creation";
                    }
                    else
                    {
                        if (trn != null) trn.Commit();
                    }
                    // Only a connection opened here is closed; a caller's connection stays open.
                    if (localConn) ConnectionDAL.closeConnection(ref cn);
                }
                else
                    bol = true;

                // The audit also runs when objReq is null, although nothing was deleted or
                // inserted.
                if(bol)
                {
                    GlobalClass.AuditUpdate("01", "AWB", "", "PAW", strPkgid, strAWBNO, "E", UserID);
                }
                return bol;
            }
            catch (Exception ex)
            {
                // On an exception a private connection is released together with its transaction.
                // A caller's transaction is left for the caller to end.
                if (localConn) ConnectionDAL.releaseConnection(ref cn, trn);
                strErrorMessage = "2" + ex.Message;
                return false;
            }

        }

        /// <summary>
        /// Deletes the item rows matching the AWB number and the trimmed package id. Trim runs
        /// before the try, so a null strPkgid throws straight to the caller.
        /// </summary>
        public bool deletePackageItemDetails(string strAWBNO, string strPkgid , SqlConnection sql, SqlTransaction tran, out string strOutString)
        {

            bool blnResult = false;
            strOutString = "";

            tbl_AwbPackageItemDetail objDB = new tbl_AwbPackageItemDetail();
            objDB.cl_AWBNo = strAWBNO;
            objDB.cl_PkgId = strPkgid.Trim();

            try
            {
                DMCreation.delete(objDB, sql, tran);
                blnResult = true;
                return blnResult;
            }
            catch (Exception ex)
            {
                // Logs a fixed note, then returns false with the exception text in strOutString.
                GlobalClass.NoteError("EEOOR PACKAGE DELETION");
                strOutString = "2 Deletion error in  PackageItemDeails Deletion" + ex.Message;
                return blnResult;
            }
        }

        /// <summary>
        /// Reads the package rows of one AWB number, ordered by slno then pkgid, and copies each
        /// column as a string. It returns null both when no row matches and when the connection
        /// cannot be opened, so callers must check strRtnMsg and null rather than expect an empty
        /// list.
        /// </summary>
        public List<tbl_AWBPkgDetail> select(string strAWBNO, out string strRtnMsg)
        {
            strRtnMsg = "";
            SqlConnection cn = null;
            List < tbl_AWBPkgDetail> objRespose = null;
            try
            {
                if (ConnectionDAL.openConnection(ref cn))
                {
                    string strColumns = "select * from AWBPkgDetail where awbno=@awbno order by slno,pkgid";
                    SqlCommand cmd = new SqlCommand(strColumns, cn);
                    // The AWB number is passed as a parameter, not joined into the query text.
                    cmd.Parameters.AddWithValue("@awbno", GlobalClass.toString(strAWBNO));
                    SqlDataReader dr = cmd.ExecuteReader();
                    if (dr.HasRows)
                    {
                        objRespose = new List<tbl_AWBPkgDetail>();
                        while (dr.Read())
                        {
                            tbl_AWBPkgDetail objMode = new tbl_AWBPkgDetail();
                            objMode.cl_AWBNo = GlobalClass.toString(dr["AWBNo"]);
                            objMode.cl_PkgId = GlobalClass.toString(dr["PkgId"]);
                            objMode.cl_PCs = GlobalClass.toString(dr["PCs"]);
                            objMode.cl_DimL = GlobalClass.toString(dr["DimL"]);
                            objMode.cl_DimW = GlobalClass.toString(dr["DimW"]);
                            objMode.cl_DimH = GlobalClass.toString(dr["DimH"]);
                            objMode.cl_Weight = GlobalClass.toString(dr["Weight"]);
                            objMode.cl_ActWeight = GlobalClass.toString(dr["ActWeight"]);
                            objMode.cl_GoodsValue = GlobalClass.toString(dr["GoodsValue"]);
                            objMode.cl_GoodsDesc = GlobalClass.toString(dr["GoodsDesc"]);
                            objRespose.Add(objMode);
                        }
                    }
                    else
                    {
                        strRtnMsg = "AWBNO. not Found";
                    }
                    dr.Close();
                    ConnectionDAL.closeConnection(ref cn);
                }
                else strRtnMsg = "Error in DB Connection";
                return objRespose;
            }
            catch (Exception ex)
            {
                strRtnMsg = ex.Message;
                // If reading fails partway, the rows gathered so far are returned along with the
                // exception message.
                return objRespose;
            }
        }

    }
    /// <summary>
    /// status is 1 on success and 0 on failure. ErrorCode is "1" or "200", and AWBNO is set to
    /// empty by both insert methods.
    /// </summary>
    public class AWBPackageCreateResponse
    {
        public int status;
        public string ErrorCode;
        public string ErrorMessage;
        public string AWBNO;

    }
}
