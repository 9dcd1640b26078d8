/*
 * Provides the database side of a web API for two areas: user rows in IConnectUsermast are read,
 * listed, inserted, updated and deleted, and import formats are saved, read back and used to
 * insert incoming rows. Most public methods open their own connection through ConnectionDAL,
 * report failure through an out message or a StatusCode/StatusDescription pair instead of
 * throwing, and close the connection before returning. An import format is a set of
 * ImportFormatDesign rows keyed by table name and format name. CreateImportFormat writes a format,
 * the Select methods merge stored entries with the target table's live schema, and ImportData
 * turns a jagged string array into a DataTable and inserts it cell by cell in the format's OrderNo
 * order. AWBMaster and AWBDetail are treated as one pair: their format rows are saved, read and
 * deleted together, and each imported row becomes one insert into each table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Web.UI;
using System.Data.Common;
using Newtonsoft.Json;

namespace SeldaRix
{
    public class getNewOnlineAWBNoResponse
    {
        public String Code;
        public String Message;
        public String ReturnAWBNo;
    }

    public class IconnectAWBCreateResponse
    {
        public Int32 status;
        public String ErrorCode;
        public String ErrorMessage;
        public String AWBNO;
        public String LabelData;
    }

    public class BatchNoList
    {
        public List<String> BatchNo;
    }
    public class IConnectUserService
    {
        //DML
        public tbl_IConnectUsermast getIConnectUserDetails(String strUserID, String strAcCode, out String strRtnMsg)
        {
            // Returns null when the connection cannot be opened, and also when no row matches.
            // Only in the no-match case is strRtnMsg set, to "User Not Found".
            tbl_IConnectUsermast objResult = null;
            SqlConnection con = null;
            String Qry = "";
            strRtnMsg = "";
            try
            {
                if (ConnectionDAL.openConnection(ref con))
                {
                    Qry = " select Password,UserType,EmailID,UserName,Mobile,AcCode,IsEnable from IConnectUsermast ";
                    Qry = Qry + " where UserId =" + GlobalClass.C(strUserID, 0);
                    // An account code that converts to an empty string leaves this filter off, so
                    // the lookup is by user ID alone.
                    if (GlobalClass.toString(strAcCode) != "")
                        Qry = Qry + " and AcCode =" + GlobalClass.C(strAcCode, 0);
                    SQLSERVER sqlobj = new SQLSERVER();
                    SqlDataReader dr = sqlobj.ExecuteReader(Qry, con);
                    if (dr.HasRows)
                    {
                        objResult = new tbl_IConnectUsermast();
                        // Only the first matching row is read, so if several rows share the user
                        // ID under different account codes, the row the server returns first wins.
                        dr.Read();
                        // The user ID is copied from the argument, not from the row, because the
                        // query does not select the UserId column.
                        objResult.cl_UserId = strUserID;
                        objResult.cl_PassWord = GlobalClass.toString(dr["Password"]);
                        objResult.cl_UserType = GlobalClass.toString(dr["UserType"]);
                        objResult.cl_EmailID = GlobalClass.toString(dr["EmailID"]);
                        objResult.cl_UserName = GlobalClass.toString(dr["UserName"]);
                        objResult.cl_Mobile = GlobalClass.toString(dr["Mobile"]);
                        objResult.cl_AcCode = GlobalClass.toString(dr["AcCode"]);
                        // IsEnable goes through toInt before being stored as text, so a numeric
                        // flag comes back as a string such as "1".
                        objResult.cl_IsEnable = GlobalClass.toInt(dr["IsEnable"]).ToString();
                    }
                    else
                        strRtnMsg = "User Not Found";
                    dr.Close();
                    ConnectionDAL.closeConnection(ref con);
                }
                return objResult;
            }
            catch (Exception ex)
            {
                // The query text is appended to the exception message so the caller can see which
                // statement failed. objResult is still null here unless the failure came after it
                // was built.
                strRtnMsg = ex.Message + Qry;
                return objResult;
            }
        }
        public UserList getIConnectUserList(String strAcCode, out String strRtnMsg)
        {
            // With no account code every user ID in the table is listed. When nothing matches,
            // null is returned rather than an empty list, and strRtnMsg becomes "Users Not Found".
            UserList objResult = null;
            SqlConnection con = null;
            String Qry = "";
            strRtnMsg = "";
            try
            {
                if (ConnectionDAL.openConnection(ref con))
                {
                    Qry = " select UserID from IConnectUsermast ";
                    if (GlobalClass.toString(strAcCode) != "")
                        Qry = Qry + " where  AcCode =" + GlobalClass.C(strAcCode, 0);
                    SQLSERVER sqlobj = new SQLSERVER();
                    DataSet dr = new DataSet();
                    dr = sqlobj.ExecuteDataSet(Qry, CommandType.Text, null, con, null);
                    if (dr.Tables[0].Rows.Count > 0)
                    {
                        objResult = new UserList();
                        objResult.Users = new List<String>();
                        String UserID;
                        foreach (DataRow drd in dr.Tables[0].Rows)
                        {
                            UserID = GlobalClass.toString(drd["UserID"]);
                            objResult.Users.Add(UserID);
                        }
                    }
                    else
                        strRtnMsg = "Users Not Found";
                    dr.Dispose();
                    ConnectionDAL.closeConnection(ref con);
                }
                return objResult;
            }
            catch (Exception ex)
            {
                strRtnMsg = ex.Message + Qry;
                return objResult;
            }
        }
        public bool insert(tbl_IConnectUsermast objReq, out String strRtnMsg)
        {
            // Success means DMCreation.insert reported more than zero affected rows. Any other
            // count gives false with "Error In Insert".
            bool boolResult = false;
            strRtnMsg = "";
            SqlConnection con = null;
            try
            {
                if (ConnectionDAL.openConnection(ref con))
                {
                    if (DMCreation.insert(objReq, con, null) > 0)
                        boolResult = true;
                    else
                        strRtnMsg = "Error In Insert";
                    ConnectionDAL.closeConnection(ref con);
                }
                return boolResult;
            }
            catch (Exception ex)
            {
                // The connection may already be open when the exception is thrown, so it is closed
                // here as well as on the normal path.
                if (con != null)
                    ConnectionDAL.closeConnection(ref con);
                strRtnMsg = ex.Message;
                return boolResult;
            }
        }
        public bool update(tbl_IConnectUsermast objReq, out String strRtnMsg)
        {
            bool boolResult = false;
            strRtnMsg = "";
            SqlConnection con = null;
            try
            {
                if (ConnectionDAL.openConnection(ref con))
                {
                    // DMCreation.update receives two objects. Element 0 carries the new values,
                    // and element 1 carries only the request's user ID and account code, with
                    // every other field at its default.
                    tbl_IConnectUsermast[] tblObj = new tbl_IConnectUsermast[2];
                    tblObj[0] = new tbl_IConnectUsermast();
                    // This replaces the instance created on the line above, so element 0 is the
                    // caller's objReq itself and not a copy of it.
                    tblObj[0] = objReq;
                    tblObj[1] = new tbl_IConnectUsermast();
                    tblObj[1].cl_UserId = objReq.cl_UserId;
                    tblObj[1].cl_AcCode = objReq.cl_AcCode;
                    if (DMCreation.update(tblObj, con, null) > 0)
                        boolResult = true;
                    else
                        strRtnMsg = "Error In update";
                    ConnectionDAL.closeConnection(ref con);
                }
                return boolResult;
            }
            catch (Exception ex)
            {
                if (con != null)
                    ConnectionDAL.closeConnection(ref con);
                strRtnMsg = ex.Message;
                return boolResult;
            }
        }
        public bool delete(tbl_IConnectUsermast objReq, out String strRtnMsg)
        {
            bool boolResult = false;
            strRtnMsg = "";
            SqlConnection con = null;
            try
            {
                if (ConnectionDAL.openConnection(ref con))
                {
                    // Only the user ID is copied onto the object handed to DMCreation.delete. The
                    // account code and all other fields of objReq are not passed on.
                    tbl_IConnectUsermast tblObj = new tbl_IConnectUsermast();
                    tblObj.cl_UserId = objReq.cl_UserId;
                    if (DMCreation.delete(tblObj, con, null) > 0)
                        boolResult = true;
                    else
                        strRtnMsg = "Error In delete";
                    ConnectionDAL.closeConnection(ref con);
                }
                return boolResult;
            }
            catch (Exception ex)
            {
                if (con != null)
                    ConnectionDAL.closeConnection(ref con);
                strRtnMsg = ex.Message;
                return boolResult;
            }
        }
    }
    public class UserList
    {
        public List<String> Users;
    }

    /// <summary>
    /// Each method manages its own connection, except the two Delete helpers, which run on the
    /// caller's connection and transaction.
    /// </summary>
    public class ImportFormat
    {
        public CreateImportFormatResponse CreateImportFormat(CreateImportFormatRequest objReq)
        {
            // The status starts as "1"/"SUCCESS" and is lowered only on failure: "-1" when an
            // insert affects no rows, and "0" when an exception is thrown.
            CreateImportFormatResponse objResult = new CreateImportFormatResponse();
            objResult.StatusCode = "1";
            objResult.StatusDescription = "SUCCESS";
            SqlConnection con = null;
            SqlTransaction tran = null;
            Boolean OK = true;
            try
            {
                if (ConnectionDAL.openConnection(ref con))
                {
                    // The first list entry alone decides which table and format are replaced, so
                    // every entry is expected to share that table name and format name. An empty
                    // or null list throws here and ends as status "0".
                    String TableName = GlobalClass.toString(objReq.ImportFormatList[0].cl_TableName);
                    String FormatName = GlobalClass.toString(objReq.ImportFormatList[0].cl_FormatName);
                    // The delete and all inserts share one transaction, so a failed insert rolls
                    // back to the format that existed before the call.
                    tran = con.BeginTransaction();
                    // A format for either AWB table clears the stored entries for both AWBMaster
                    // and AWBDetail, matching how SelectImportFormatProformaForAWB returns them as
                    // one list.
                    if ((TableName == "AWBMaster") || (TableName == "AWBDetail"))
                        DeleteImportFormatOfAWB(TableName, FormatName, con, tran);
                    else
                        DeleteImportFormat(TableName, FormatName, con, tran);
                    
                    foreach (tbl_ImportFormatDesign obj in objReq.ImportFormatList)
                    {
                        // Entries with an OrderNo that converts to zero or less are not stored, so
                        // giving a column order 0 leaves it out of the format.
                        if (GlobalClass.toInt(obj.cl_OrderNo) > 0)
                        {
                            if (DMCreation.insert(obj, con, tran) <= 0)
                            {
                                objResult.StatusCode = "-1";
                                objResult.StatusDescription = "Error";
                                OK = false;
                                break;
                            }
                        }
                    }
                    // The result of the delete is not checked, because a format saved for the
                    // first time has nothing to delete.
                    if (OK)
                        tran.Commit();
                    else
                        tran.Rollback();
                }
                ConnectionDAL.closeConnection(ref con);
                return objResult;
            }
            catch (Exception ex)
            {
                objResult.StatusCode = "0";
                objResult.StatusDescription = "Error :" + ex.Message;
                // Rolling back here undoes both the delete and any inserts made before the
                // exception.
                if (tran != null)
                    tran.Rollback();
                if (con != null)
                    ConnectionDAL.closeConnection(ref con);
                return objResult;
            }
        }
        public Boolean DeleteImportFormat(String strTableName, String strFormatName, SqlConnection con, SqlTransaction tran)
        {
            // Returns true only when at least one row was removed, so it returns false for a
            // format that did not exist yet.
            Boolean blResult = false;
            tbl_ImportFormatDesign objDel = new tbl_ImportFormatDesign();
            objDel.cl_TableName = strTableName;
            objDel.cl_FormatName = strFormatName;
            if (DMCreation.delete(objDel, con, tran) > 0)
                blResult = true;
            return blResult;
        }
        public Boolean DeleteImportFormatOfAWB(String strTableName, String strFormatName, SqlConnection con, SqlTransaction tran)
        {
            // The table name passed in plays no part in the query: rows for both AWBMaster and
            // AWBDetail with this format name are deleted.
            Boolean blResult = false;
            String strQry = "delete from ImportFormatDesign where (TableName='AWBMaster' or TableName='AWBDetail') ";
            strQry += "and FormatName=@FormatName";
            // A null format name is sent as an empty string rather than as a null parameter.
            SqlParameter[] prms = new SqlParameter[] { new SqlParameter("@FormatName", strFormatName ?? "") };

            SQLSERVER sqlobj = new SQLSERVER();
            if (sqlobj.ExecuteNonQuery(strQry, CommandType.Text, prms, con, tran) > 0)
                blResult = true;
            return blResult;
        }
        public ImportFormatProformaResponse SelectImportFormatProforma(ImportFormatProformaRequest objReq)
        {
            // Returns every column of the named table, annotated with the alias and order stored
            // for the requested format, so a client can edit a format against the table's current
            // columns.
            ImportFormatProformaResponse objResult = new ImportFormatProformaResponse();
            objResult.StatusCode = "1";
            objResult.StatusDescription = "SUCCESS";
            SqlConnection con = null;
            try
            {
                if (ConnectionDAL.openConnection(ref con))
                {
                    // The table name is wrapped in brackets with any "]" doubled, so "a]b" becomes
                    // "[a]]b]". Top 1 is used only to obtain a reader whose schema lists the
                    // columns, which works even when the table has no rows.
                    String strQry = "Select Top 1 * from [" + GlobalClass.toString(objReq.ImportMaster).Replace("]", "]]") + "]";
                    SqlDataReader dr;
                    SQLSERVER sqlobj = new SQLSERVER();
                    dr = sqlobj.ExecuteReader(strQry, CommandType.Text, null, con);
                    DataTable dtbl = new DataTable();
                    // From the schema table only the column name, .NET data type and size are
                    // kept, in that order. These become ColumnName, DataType and ColumnWidth of
                    // each entry.
                    dtbl = dr.GetSchemaTable().DefaultView.ToTable(false, "ColumnName", "DataType", "ColumnSize");
                    dr.Close();
                    // "Format Not Found" appears only when the schema has no columns. A table that
                    // does not exist throws instead and is reported as "Error :".
                    if (dtbl.Rows.Count > 0)
                    {
                        objResult.ImportFormatList = new tbl_ImportFormatDesign[dtbl.Rows.Count];
                        Int32 i = 0;
                        tbl_ImportFormatDesign obj;
                        foreach (DataRow ds in dtbl.Rows)
                        {
                            obj = new tbl_ImportFormatDesign();
                            obj.cl_ColumnName = GlobalClass.toString(ds["ColumnName"]);
                            obj.cl_ColumnWidth = GlobalClass.toString(ds["ColumnSize"]);
                            obj.cl_DataType = GlobalClass.toString(ds["DataType"]);
                            objResult.ImportFormatList[i] = obj;
                            i++;
                        }
                        Int32 j = 0;
                        // Stored entries are matched to schema columns by name. Columns with no
                        // stored entry keep AliasName and OrderNo unset, and stored entries for
                        // columns the table no longer has are ignored.
                        strQry = "select ColumnName,AliasName,OrderNo from ImportFormatDesign where TableName=@TableName and FormatName=@FormatName";
                        SqlParameter[] prms = new SqlParameter[] { new SqlParameter("@TableName", objReq.ImportMaster ?? ""), new SqlParameter("@FormatName", objReq.ImportFormat ?? "") };
                        dr = sqlobj.ExecuteReader(strQry, CommandType.Text, prms, con);
                        if (dr.HasRows)
                        {
                            while (dr.Read())
                            {
                                // For each stored row this is a linear scan with an exact,
                                // case-sensitive comparison. The scan stops at the first entry
                                // with that name.
                                foreach (tbl_ImportFormatDesign o in objResult.ImportFormatList)
                                {
                                    if (GlobalClass.toString(o.cl_ColumnName) == GlobalClass.toString(dr["ColumnName"]))
                                    {
                                        o.cl_AliasName = GlobalClass.toString(dr["AliasName"]);
                                        o.cl_OrderNo = GlobalClass.toString(dr["OrderNo"]);
                                        break;
                                    }
                                }
                            }
                        }
                        dr.Close();
                    }
                    else
                    {
                        objResult.StatusCode = "0";
                        objResult.StatusDescription = "Format Not Found";
                    }
                }
                ConnectionDAL.closeConnection(ref con);
                return objResult;
            }
            catch (Exception ex)
            {
                objResult.StatusCode = "0";
                objResult.StatusDescription = "Error :" + ex.Message;
                if (con != null)
                    ConnectionDAL.closeConnection(ref con);
                return objResult;
            }
        }
        public ImportFormatProformaResponse SelectImportFormatProformaForAWB(ImportFormatProformaRequest objReq)
        {
            // Builds one list covering the columns of AWBMaster followed by those of AWBDetail.
            // Each entry is tagged with its table so UploadDataToAWB can route values to the right
            // insert.
            ImportFormatProformaResponse objResult = new ImportFormatProformaResponse();
            objResult.StatusCode = "1";
            objResult.StatusDescription = "SUCCESS";
            SqlConnection con = null;
            try
            {
                if (ConnectionDAL.openConnection(ref con))
                {
                    String strQry = "Select Top 1 * from AWBMaster";
                    SqlDataReader dr;
                    SQLSERVER sqlobj = new SQLSERVER();
                    dr = sqlobj.ExecuteReader(strQry, CommandType.Text, null, con);
                    DataTable dtbl = new DataTable();
                    dtbl = dr.GetSchemaTable().DefaultView.ToTable(false, "ColumnName", "DataType", "ColumnSize");
                    // Adding a column with a default value also fills that value into the schema
                    // rows already in the table, so every master column is tagged "AWBMaster".
                    DataColumn dcm = new DataColumn("TableName");
                    dcm.DefaultValue = "AWBMaster";
                    dtbl.Columns.Add(dcm);
                    dr.Close();

                    strQry = "Select Top 1 * from AWBDetail";
                    dr = sqlobj.ExecuteReader(strQry, CommandType.Text, null, con);
                    DataTable dtbls = new DataTable();
                    dtbls = dr.GetSchemaTable().DefaultView.ToTable(false, "ColumnName", "DataType", "ColumnSize");
                    DataColumn dcn = new DataColumn("TableName");
                    dcn.DefaultValue = "AWBDetail";
                    dtbls.Columns.Add(dcn);
                    dr.Close();

                    // The detail table's AWBNO entry is dropped so the merged list holds a single
                    // AWBNO, the master's. UploadDataToAWB copies that one value into the detail
                    // insert. If AWBDetail has no such column, drd is empty, drd[0] throws, and
                    // the method returns "Error :".
                    DataRow[] drd = dtbls.Select("ColumnName='AWBNO'");
                    dtbls.Rows.Remove(drd[0]);

                    // Both tables have identical columns and no primary key, so Merge appends the
                    // detail rows after the master rows instead of matching them.
                    dtbl.Merge(dtbls);

                    if (dtbl.Rows.Count > 0)
                    {
                        objResult.ImportFormatList = new tbl_ImportFormatDesign[dtbl.Rows.Count];
                        Int32 i = 0;
                        tbl_ImportFormatDesign obj;
                        foreach (DataRow ds in dtbl.Rows)
                        {
                            obj = new tbl_ImportFormatDesign();
                            obj.cl_ColumnName = GlobalClass.toString(ds["ColumnName"]);
                            obj.cl_ColumnWidth = GlobalClass.toString(ds["ColumnSize"]);
                            obj.cl_DataType = GlobalClass.toString(ds["DataType"]);
                            obj.cl_TableName = GlobalClass.toString(ds["TableName"]);
                            objResult.ImportFormatList[i] = obj;
                            i++;
                        }
                        Int32 j = 0;
                        // Stored entries from both tables are matched only by column name. A
                        // stored detail entry whose name also exists in AWBMaster is written onto
                        // the master entry, because the master entries come first in the list.
                        strQry = "select ColumnName,AliasName,OrderNo from ImportFormatDesign where (TableName='AWBMaster' or TableName='AWBDetail') ";
                        strQry += " and FormatName=@FormatName";
                        SqlParameter[] prms = new SqlParameter[] { new SqlParameter("@FormatName", objReq.ImportFormat ?? "") };
                        dr = sqlobj.ExecuteReader(strQry, CommandType.Text, prms, con);
                        if (dr.HasRows)
                        {
                            while (dr.Read())
                            {
                                foreach (tbl_ImportFormatDesign o in objResult.ImportFormatList)
                                {
                                    if (GlobalClass.toString(o.cl_ColumnName) == GlobalClass.toString(dr["ColumnName"]))
                                    {
                                        o.cl_AliasName = GlobalClass.toString(dr["AliasName"]);
                                        o.cl_OrderNo = GlobalClass.toString(dr["OrderNo"]);
                                        break;
                                    }
                                }
                            }
                        }
                        dr.Close();
                    }
                    else
                    {
                        objResult.StatusCode = "0";
                        objResult.StatusDescription = "Format Not Found";
                    }
                }
                ConnectionDAL.closeConnection(ref con);
                return objResult;
            }
            catch (Exception ex)
            {
                objResult.StatusCode = "0";
                objResult.StatusDescription = "Error :" + ex.Message;
                if (con != null)
                    ConnectionDAL.closeConnection(ref con);
                return objResult;
            }
        }
        public ImportFormatResponse SelectImportFormat(ImportFormatRequest objReq)
        {
            String strQry = "";
            // Only the format name is used to filter. ImportMaster is not read, so entries saved
            // under the same format name for different tables all come back, in the order the
            // server returns them.
            ImportFormatResponse objResult = new ImportFormatResponse();
            objResult.StatusCode = "1";
            objResult.StatusDescription = "SUCCESS";
            SqlConnection con = null;
            try
            {
                if (ConnectionDAL.openConnection(ref con))
                {
                    strQry = "select ColumnName,AliasName,OrderNo,ColumnWidth,DataType from ImportFormatDesign where FormatName=@FormatName";
                    SqlParameter[] prms = new SqlParameter[] { new SqlParameter("@FormatName", objReq.ImportFormat ?? "") };
                    DataTable dt = new DataTable();
                    SQLSERVER sqlobj = new SQLSERVER();
                    dt = sqlobj.ExecuteDataTable(strQry, CommandType.Text, prms, con);
                    if (dt.Rows.Count > 0)
                    {
                        objResult.ImportFormatList = new tbl_ImportFormatDesign[dt.Rows.Count];
                        Int32 i = 0;
                        tbl_ImportFormatDesign obj;
                        foreach (DataRow ds in dt.Rows)
                        {
                            obj = new tbl_ImportFormatDesign();
                            obj.cl_ColumnName = GlobalClass.toString(ds["ColumnName"]);
                            obj.cl_AliasName = GlobalClass.toString(ds["AliasName"]);
                            obj.cl_OrderNo = GlobalClass.toString(ds["OrderNo"]);
                            obj.cl_ColumnWidth = GlobalClass.toString(ds["ColumnWidth"]);
                            obj.cl_DataType = GlobalClass.toString(ds["DataType"]);
                            objResult.ImportFormatList[i] = obj;
                            i++;
                        }
                        dt.Dispose();
                    }
                    else
                    {
                        objResult.StatusCode = "0";
                        objResult.StatusDescription = "Format Not Found";
                    }
                    sqlobj = null;
                }
                ConnectionDAL.closeConnection(ref con);
                return objResult;
            }
            catch (Exception ex)
            {
                objResult.StatusCode = "0";
                objResult.StatusDescription = "Error :" + ex.Message;
                if (con != null)
                    ConnectionDAL.closeConnection(ref con);
                return objResult;
            }
        }
        public ImportDataResponse ImportData(ImportDataRequest objReq)
        {
            // Status "1" means all rows were inserted, "0" means the format is missing or an
            // exception occurred, and "-1" means an upload returned false.
            ImportDataResponse objResult = new ImportDataResponse();
            objResult.StatusCode = "1";
            objResult.StatusDescription = "SUCCESS";
            Int32 result = 0;
            String strQry = "";
            Boolean OK = true;
            try
            {
                // One DataTable row per request row, its cells in the format's column order, as the
                // Excel reader hands them on.
                System.Data.DataTable data = new System.Data.DataTable();
                // A null Data array gives an empty table, which still goes through the upload and
                // inserts nothing.
                foreach (String[] row in objReq.Data ?? new String[0][])
                {
                    // The table grows to the width of the longest row seen. Shorter rows get
                    // DBNull in their missing trailing cells. For example, rows of 3 and 5 cells
                    // give 5 columns, and cells 4 and 5 of the first row are DBNull.
                    while (data.Columns.Count < row.Length)
                        data.Columns.Add();
                    data.Rows.Add(row);
                }
                SqlConnection con = null;
                System.Data.DataTable dtFormat = null;
                // The format is read on a short-lived connection only to learn its table name.
                // UploadData and UploadDataToAWB read it again on their own connections.
                if (ConnectionDAL.openConnection(ref con))
                    dtFormat = getImportFormat(objReq.FormatName, con);
                ConnectionDAL.closeConnection(ref con);
                if (dtFormat == null || dtFormat.Rows.Count == 0)
                {
                    objResult.StatusCode = "0";
                    objResult.StatusDescription = "Format Not Found";
                    return objResult;
                }
                // The table name comes from the format row with the lowest OrderNo. Any AWB table
                // name sends the whole batch down the paired AWBMaster/AWBDetail path.
                String TableName = GlobalClass.toString(dtFormat.Rows[0]["tablename"]);
                if ((TableName == "AWBMaster") || (TableName == "AWBDetail"))
                    OK = UploadDataToAWB(data, objReq.FormatName);
                else
                    OK = UploadData(data, objReq.FormatName);
                // False from an upload covers both an insert that affected no rows and an
                // exception inside it. The two cases give the same "-1" status.
                if (!OK)
                {
                    objResult.StatusCode = "-1";
                    objResult.StatusDescription = "Error";
                }
                return objResult;
            }
            catch (Exception ex)
            {
                objResult.StatusCode = "0";
                objResult.StatusDescription = "Error :" + ex.Message;
                return objResult;
            }
        }
        private System.Data.DataTable Import_Excel_Data(String FilePath, String Extension, String isHDR, String strFormatName)
        {
            // Reads up to 1000 rows from one worksheet through the ACE OLE DB provider and, if any
            // rows come back, hands them to UploadData. The table is returned whether or not the
            // upload succeeds.
            System.Data.DataTable dtexcel = null;
            try
            {
                FilePath = "F:\\IxverenWebNew11062018\\IxverenWebApp\\IxverenWebApp\\app\\fileUpload";
                String connStr = "";
                connStr = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};Extended Properties='Excel 8.0;HDR={1}'"; //for above excel 2007  
                connStr = String.Format(connStr, FilePath, isHDR);
                System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(connStr);
                System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand();
                System.Data.OleDb.OleDbDataAdapter oda = new System.Data.OleDb.OleDbDataAdapter();
                dtexcel = new System.Data.DataTable();
                cmd.Connection = conn;
                conn.Open();
                System.Data.DataTable dtExcelSchema = conn.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Tables, null);
                // In DataTable.Select, LIKE treats "%" as the wildcard and "_" as a literal. This
                // matches names starting with an underscore, and only the first such entry is
                // removed before the first remaining entry is taken as the sheet.
                DataRow[] drs = dtExcelSchema.Select("TABLE_NAME like '_%'");
                if (drs.Length > 0)
                    dtExcelSchema.Rows.Remove(drs[0]);
                String SheetName = dtExcelSchema.Rows[0]["TABLE_NAME"].ToString();
                conn.Close();
                conn.Open();
                cmd.CommandText = "SELECT top 1000 * From [" + SheetName + "]";
                oda.SelectCommand = cmd;
                oda.Fill(dtexcel);
                conn.Close();
                if (dtexcel.Rows.Count > 0)
                    UploadData(dtexcel, strFormatName);
                return dtexcel;
            }
            catch (Exception ex)
            {
                // Any failure returns whatever dtexcel holds at that point: null, an empty table,
                // or a filled table. No error text is passed on.
                return dtexcel;
            }
        }

        private System.Data.DataTable getImportFormat(String strFormatName, SqlConnection sqlcon)
        {
            String strQry;
            // Only entries with OrderNo above zero are returned, sorted by OrderNo, so the j-th
            // row describes the j-th input cell. Orders 1, 3 and 4 map to cells 0, 1 and 2, so
            // gaps in the numbering do not leave gaps in the cells.
            System.Data.DataTable dtBillDimensions = null;
            try
            {
                dtBillDimensions = new System.Data.DataTable();
                strQry = "Select * from ImportFormatDesign where FormatName=@FormatName";
                strQry += " and OrderNo>0 order by OrderNo";
                SqlParameter[] prms = new SqlParameter[] { new SqlParameter("@FormatName", strFormatName ?? "") };
                SQLSERVER sqlobj = new SQLSERVER();
                dtBillDimensions = sqlobj.ExecuteDataTable(strQry, CommandType.Text, prms, sqlcon);
                return dtBillDimensions;
            }
            catch (Exception ex)
            {
                // On failure this returns the empty table created before the query, not null, so
                // callers checking Rows.Count see zero.
                return dtBillDimensions;
            }
        }
        private static String QuoteName(String strName)
        {
            // Brackets the identifier and doubles any closing bracket, so "a]b" becomes "[a]]b]".
            return "[" + GlobalClass.toString(strName).Replace("]", "]]") + "]";
        }
        private String formatData(System.Data.DataTable ImportFormat, String strField, object objValue)
        {
            // Turns one cell into SQL literal text according to the DataType stored in the format.
            // A null value returns null, which makes the callers leave that column out of the
            // insert.
            String strResult = null;
            if (objValue != null)
            {
                strResult = "";
                DataRow[] drCol = ImportFormat.Select(@"ColumnName='" + strField + "'");
                DataRow drd = drCol[0];
                Int32 iLength = GlobalClass.toInt(drd["columnwidth"]);
                // Text is cut to the stored width by SQL LEFT after single quotes are turned into
                // backticks. For example, "O'Neil" with width 5 becomes left('O`Neil',5).
                if (drd["DataType"].ToString() == "System.String")
                    strResult = "left('" + GlobalClass.toString(objValue).Replace("'", "`") + "'," + iLength.ToString() + ")";
                else if (drd["DataType"].ToString() == "System.DateTime")
                    strResult = "'" + GlobalClass.formatDate(objValue, "C") + "'";
                else if (drd["DataType"].ToString() == "System.Boolean")
                    strResult = GlobalClass.toBoolean(objValue) ? "1" : "0";
                else if (drd["DataType"].ToString() == "System.Int32")
                    strResult = GlobalClass.toInt(objValue).ToString();
                else if ((drd["DataType"].ToString() == "System.Decimal") || (drd["DataType"].ToString() == "System.Double"))
                    strResult = GlobalClass.toDouble(objValue).ToString();
            }
            return strResult;
        }
        private Boolean UploadData(System.Data.DataTable data, String strFormatName)
        {
            // Inserts every row of data into the format's table and returns true only if all of
            // them succeed. If the format has no entries, nothing is inserted and the result is
            // still true.
            Boolean OK = true;
            try
            {
                SqlConnection sqlcon = null;
                // Open the connection for interacting with database
                if (ConnectionDAL.openConnection(ref sqlcon))
                {
                    System.Data.DataTable dtforExecution = getImportFormat(strFormatName, sqlcon);
                    // Create the SqlTransaction object Here
                    if (dtforExecution.Rows.Count > 0)
                    {
                        // One serializable transaction wraps all row inserts, so the first failing
                        // row rolls back every row inserted before it.
                        SqlTransaction sqlTran = sqlcon.BeginTransaction(System.Data.IsolationLevel.Serializable);
                        // Execute the SQL using SQLServer class

                        SQLSERVER sqlobj = new SQLSERVER();
                        String strTableName = GlobalClass.toString(dtforExecution.Rows[0]["tablename"]);
                        String strBatch = strTableName + DateTime.Now.ToString("yyyyMMddHHmmss");
                        for (Int32 i = 0; i < data.Rows.Count; i++)
                        {
                            String sqlQry = "";
                            String sqlVal = "";
                            sqlQry = "Insert into " + QuoteName(strTableName) + " (";
                            sqlVal = ") Values (";
                            // Cell j of each data row is paired with format row j. The column name
                            // is read from column index 0 of ImportFormatDesign. A data row
                            // narrower than the format throws on data.Rows[i][j], which ends the
                            // upload with false.
                            for (Int32 j = 0; j < dtforExecution.Rows.Count; j++)
                            {
                                String val = formatData(dtforExecution, GlobalClass.toString(dtforExecution.Rows[j][0]), data.Rows[i][j]);
                                if (val != null)
                                {
                                    sqlQry += QuoteName(GlobalClass.toString(dtforExecution.Rows[j][0])) + ",";
                                    sqlVal += val + ",";
                                }
                            }
                            // Each column and value is appended followed by a comma, so the last
                            // comma of each list is cut. For example, "Insert into [T] ([A],[B],"
                            // becomes "Insert into [T] ([A],[B]" before ") Values (1,2)" is
                            // appended.
                            sqlQry = sqlQry.Remove(sqlQry.Length - 1, 1);
                            sqlVal = sqlVal.Remove(sqlVal.Length - 1, 1) + ")";
                            sqlQry += sqlVal;
                            // A statement that affects no rows counts as a failure, just like an
                            // exception.
                            if (sqlobj.ExecuteNonQuery(sqlQry, CommandType.Text, null, sqlcon, sqlTran) <= 0)
                            {
                                OK = false;
                                break;
                            }
                        }
                        if (OK)
                            sqlTran.Commit();
                        else
                            sqlTran.Rollback();
                    }
                }
                ConnectionDAL.closeConnection(ref sqlcon);
                return OK;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        private Boolean UploadDataToAWB(System.Data.DataTable data, String strFormatName)
        {
            // Each input row becomes one AWBMaster insert followed by one AWBDetail insert, both
            // inside a single serializable transaction, so a failure on either table rolls back
            // the whole batch.
            Boolean OK = true;
            try
            {
                SqlConnection sqlcon = null;
                // Open the connection for interacting with database
                if (ConnectionDAL.openConnection(ref sqlcon))
                {
                    System.Data.DataTable dtforExecution = getImportFormat(strFormatName, sqlcon);
                    // Create the SqlTransaction object Here
                    if (dtforExecution.Rows.Count > 0)
                    {
                        SqlTransaction sqlTran = sqlcon.BeginTransaction(System.Data.IsolationLevel.Serializable);
                        // Execute the SQL using SQLServer class

                        SQLSERVER sqlobj = new SQLSERVER();
                        // One batch value per call, "AWB" followed by 14 digits of the current
                        // local time, is written into IBatch of every AWBMaster row this call
                        // inserts.
                        String strBatch = "AWB" + DateTime.Now.ToString("yyyyMMddHHmmss");
                        for (Int32 i = 0; i < data.Rows.Count; i++)
                        {
                            String sqlQry = "";
                            String sqlVal = "";
                            String sqlQry1 = "";
                            String sqlVal1 = "";
                            sqlQry = "Insert into AWBMaster (IBatch,";
                            sqlVal = ") Values ('" + strBatch + "',";
                            sqlQry1 = "Insert into AWBDetail (";
                            sqlVal1 = ") Values (";
                            for (Int32 j = 0; j < dtforExecution.Rows.Count; j++)
                            {
                                String val = formatData(dtforExecution, GlobalClass.toString(dtforExecution.Rows[j][0]), data.Rows[i][j]);
                                if (val != null)
                                {
                                    // Column index 2 of the format row is read as its table name
                                    // and decides which insert receives the value. Entries naming
                                    // any other table are skipped.
                                    if(GlobalClass.toString(dtforExecution.Rows[j][2])=="AWBMaster")
                                    {
                                        sqlQry += QuoteName(GlobalClass.toString(dtforExecution.Rows[j][0])) + ",";
                                        sqlVal += val + ",";
                                        // The AWB number is also written into the detail insert,
                                        // compared without regard to case, so each detail row
                                        // carries the same number as its master row.
                                        if (String.Equals(GlobalClass.toString(dtforExecution.Rows[j][0]), "AWBNo", StringComparison.OrdinalIgnoreCase))
                                        {
                                            sqlQry1 += QuoteName(GlobalClass.toString(dtforExecution.Rows[j][0])) + ",";
                                            sqlVal1 += val + ",";
                                        }
                                    }
                                    else if(GlobalClass.toString(dtforExecution.Rows[j][2])=="AWBDetail")
                                    {
                                        sqlQry1 += QuoteName(GlobalClass.toString(dtforExecution.Rows[j][0])) + ",";
                                        sqlVal1 += val + ",";
                                    }
                                }
                            }
                            sqlQry = sqlQry.Remove(sqlQry.Length - 1, 1);
                            sqlVal = sqlVal.Remove(sqlVal.Length - 1, 1) + ")";
                            sqlQry += sqlVal;
                            // The master row is inserted before its detail row. A failure on
                            // either stops the loop, and the rollback below then removes every
                            // earlier pair as well.
                            if (sqlobj.ExecuteNonQuery(sqlQry, CommandType.Text, null, sqlcon, sqlTran) <= 0)
                            {
                                OK = false;
                                break;
                            }
                            sqlQry1 = sqlQry1.Remove(sqlQry1.Length - 1, 1);
                            sqlVal1 = sqlVal1.Remove(sqlVal1.Length - 1, 1) + ")";
                            sqlQry1 += sqlVal1;
                            if (sqlobj.ExecuteNonQuery(sqlQry1, CommandType.Text, null, sqlcon, sqlTran) <= 0)
                            {
                                OK = false;
                                break;
                            }
                        }
                        if (OK)
                            sqlTran.Commit();
                        else
                            sqlTran.Rollback();
                    }
                }
                ConnectionDAL.closeConnection(ref sqlcon);
                return OK;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
    }
    /// <summary>
    /// Request for ImportData: a stored format name plus the rows to insert.
    /// </summary>
    public class ImportDataRequest
    {
        public String FormatName;
        /// <summary>
        /// Each inner array is one row, with its cells in the format's OrderNo order. Rows may
        /// differ in length.
        /// </summary>
        public String[][] Data;
    }
    public class ImportDataResponse
    {
        /// <summary>
        /// "1" means success, "0" means format not found or an exception, and "-1" means an insert
        /// failed.
        /// </summary>
        public String StatusCode;
        public String StatusDescription;
    }
    public class ImportFormatProformaRequest
    {
        /// <summary>
        /// ImportMaster is the table whose schema is listed. It is bracket-quoted before use, and
        /// ImportFormat names the stored format to overlay.
        /// </summary>
        public String ImportMaster;
        public String ImportFormat;
    }
    public class ImportFormatProformaResponse
    {
        public tbl_ImportFormatDesign[] ImportFormatList;
        public String StatusCode;
        public String StatusDescription;
    }
    public class ImportFormatRequest
    {
        /// <summary>
        /// SelectImportFormat filters on ImportFormat only and does not read ImportMaster.
        /// </summary>
        public String ImportMaster;
        public String ImportFormat;
    }
    public class ImportFormatResponse
    {
        public tbl_ImportFormatDesign[] ImportFormatList;
        public String StatusCode;
        public String StatusDescription;
    }
    public class CreateImportFormatRequest
    {
        /// <summary>
        /// Every entry should carry the same table name and format name, because CreateImportFormat
        /// reads both from the first element only.
        /// </summary>
        public tbl_ImportFormatDesign[] ImportFormatList;
    }
    public class CreateImportFormatResponse
    {
        public String StatusCode;
        public String StatusDescription;
    }
}
