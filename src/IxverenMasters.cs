/*
 * Provides create, read, update and delete operations for two kinds of master records: code-master
 * rows (tbl_CodeMast, table codemast) and location rows (tbl_LocMaster, table LocMaster). It also
 * reads and replaces an area-to-courier mapping. Each write method follows the same order: open a
 * connection, check the caller's UserID and Password with GlobalClass.ValidateUser, check the
 * record with one of the private Validate methods, then pass it to DMCreation, reporting the
 * outcome through a Code/Message response. Each read method builds SQL text, runs it through
 * SQLSERVER.ExecuteDataSet and copies each row into an array sized to the row count. Several
 * methods assign the static GlobalClass.AC_DATABASE before opening a connection, so that value
 * stays set for any later call that does not assign it again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Web;
using System.Web.Configuration;
using System.Data.SqlClient;
using System.Xml.XPath;

namespace SeldaRix
{
    public class Masters
    {
        /// <summary>
        /// Adds one code-master record. The response starts as Code "-1" and Message "ERROR", and
        /// becomes "1"/"SUCCESS" only when DMCreation.insert returns a count above zero. If the
        /// connection does not open, or the insert returns zero or less, the response keeps its
        /// defaults with no more specific message. Only a failed user check, a failed data check or
        /// an exception replaces Message.
        /// </summary>
        public MastersResponse insert(MastersRequest objReqData)
        {
            MastersResponse objMastersResponse = new MastersResponse();
            // These defaults are the result for every path that does not reach the success branch,
            // so callers must read Code rather than treat a non-null response as success.
            objMastersResponse.Code = "-1";
            objMastersResponse.Message = "ERROR";
            objMastersResponse.ResponseData = "";
            SqlConnection sqlCon = null;
            try
            {
                // When openConnection returns false, none of the checks run and the default
                // response is returned after closeConnection.
                if (ConnectionDAL.openConnection(ref sqlCon))
                {
                    string strOutMessage = "";
                    // The same strOutMessage variable is filled by ValidateUser and then reused by
                    // ValidateData, so Message always carries the text of whichever check failed
                    // first.
                    if (GlobalClass.ValidateUser(objReqData.UserID, objReqData.Password, out strOutMessage, sqlCon))
                    {
                        if (ValidateData(objReqData.RequestData, out strOutMessage))
                        {
                            // Null is passed as the transaction argument, so this single insert
                            // does not run inside a transaction, unlike the inserts in
                            // SaveAreaCourier.
                            if (DMCreation.insert(objReqData.RequestData, sqlCon, null) > 0)
                            {
                                objMastersResponse.Code = "1";
                                objMastersResponse.Message = "SUCCESS";
                            }
                        }
                        else
                        {
                            objMastersResponse.Message = strOutMessage;
                        }
                    }
                    else
                    {
                        objMastersResponse.Message = strOutMessage;
                    }
                }
                ConnectionDAL.closeConnection(ref sqlCon);
                return objMastersResponse;
            }
            catch (Exception e)
            {
                // An exception leaves Code at "-1" and exposes only the exception text as Message.
                objMastersResponse.Message = e.Message;
                return objMastersResponse;
            }
        }

        /// <summary>
        /// Location counterpart of insert: it uses the same response defaults and step order, but
        /// checks the record with ValidateDataLocation, which requires CodeID and CodeName.
        /// </summary>
        public LocationMastersResponse insertLocation(LocationMastersRequest objReqData)
        {
            LocationMastersResponse objMastersResponse = new LocationMastersResponse();
            objMastersResponse.Code = "-1";
            objMastersResponse.Message = "ERROR";
            objMastersResponse.ResponseData = "";
            SqlConnection sqlCon = null;
            try
            {
                if (ConnectionDAL.openConnection(ref sqlCon))
                {
                    string strOutMessage = "";
                    if (GlobalClass.ValidateUser(objReqData.UserID, objReqData.Password, out strOutMessage, sqlCon))
                    {
                        if (ValidateDataLocation(objReqData.RequestData, out strOutMessage))
                        {
                            if (DMCreation.insert(objReqData.RequestData, sqlCon, null) > 0)
                            {
                                objMastersResponse.Code = "1";
                                objMastersResponse.Message = "SUCCESS";
                            }
                        }
                        else
                        {
                            objMastersResponse.Message = strOutMessage;
                        }
                    }
                    else
                    {
                        objMastersResponse.Message = strOutMessage;
                    }
                }
                ConnectionDAL.closeConnection(ref sqlCon);
                return objMastersResponse;
            }
            catch (Exception e)
            {
                objMastersResponse.Message = e.Message;
                return objMastersResponse;
            }
        }



        /// <summary>
        /// Reads every route/courier pair from AreaDlvTiming. The strOutString out value serves as
        /// a progress marker: it steps through "1" to "7", and briefly holds the query text. On an
        /// exception, the exception message is appended to the last marker. For example, if Fill
        /// throws, the out value is the query text followed by the message. If the connection does
        /// not open, the marker jumps from "1" to "7" and the method returns null. The strAccCode,
        /// strEffDtFrom and strTariffType parameters do not enter the query.
        /// </summary>
        public List<tbl_AreaCourierMaster> GetAreaCourierDetails(string strAccCode,  string strDatabase, string strEffDtFrom, string strTariffType, out string strOutString)
        {
            strOutString = "";
            List<tbl_AreaCourierMaster> objList = null;
            SqlConnection sqlCon = null;
            try
            {
                strOutString = "1";
                // AC_DATABASE is set before openConnection, so the connection opened below is made
                // after this value changes.
                GlobalClass.AC_DATABASE = strDatabase;
                if (ConnectionDAL.openConnection(ref sqlCon))
                {
                    strOutString = "2";
                    // Reads from AreaDlvTiming, while SaveAreaCourier writes AreaCourierMaster.
                    // "Order by 1" sorts by the first selected column, Route.
                    string strQry =  "select Route,RouteName,Courier ,CourierName from AreaDlvTiming    ";          
                    strQry += " Order by  1";
                    SqlCommand sqlCmd = new SqlCommand(strQry, sqlCon);
                    SqlDataAdapter dr = new SqlDataAdapter(sqlCmd);
                    DataTable dt = new DataTable();
                    // Holding the query text here means a failure inside Fill reports the exact
                    // SQL that was running.
                    strOutString = strQry;
                    dr.Fill(dt);
                    strOutString = "3";
                    tbl_AreaCourierMaster objDetail;
                    if (dt.Rows.Count > 0)
                    {
                        objList = new List<tbl_AreaCourierMaster>();
                        strOutString = "4";
                        foreach (DataRow dtrow in dt.Rows)
                        {
                            strOutString = "5";
                            objDetail = new tbl_AreaCourierMaster();

                            // Each row maps to one tbl_AreaCourierMaster, keeping the codes in the
                            // cl_ fields and the display names in the plain fields.
                            objDetail.cl_Courier = GlobalClass.toString(dtrow["Courier"]);
                            objDetail.cl_Route = GlobalClass.toString(dtrow["Route"]);
                            objDetail.RouteName = GlobalClass.toString(dtrow["RouteName"]);
                            objDetail.CourierName = GlobalClass.toString(dtrow["CourierName"]);
                            objList.Add(objDetail);
                        }
                        strOutString = "6";
                        dt.Dispose();
                    }
                    else
                    {
                        // With zero rows, the method returns a one-element list holding a blank
                        // record instead of an empty list. A caller that reaches the database
                        // therefore always gets at least one entry.
                        objList = new List<tbl_AreaCourierMaster>();
                        strOutString = "4";
                        strOutString = "5";
                        objDetail = new tbl_AreaCourierMaster();
                        objDetail.cl_Courier ="";
                        objDetail.cl_Route = "";
                         
                         objDetail.RouteName = "";
                        objDetail.CourierName = "";
                        objList.Add(objDetail);
                        strOutString = "6";
                    }
                }
                strOutString = "7";
                ConnectionDAL.closeConnection(ref sqlCon);
                return objList;
            }
            catch (Exception e)
            {
                // objList may already be a partly filled list if the failure happened mid-loop, or
                // null if it happened earlier.
                strOutString = strOutString + e.Message;
                return objList;
            }
        }

        /// <summary>
        /// Replaces the whole contents of AreaCourierMaster with the usable entries in the given
        /// list and returns whether that succeeded. An entry is usable only when both cl_Courier
        /// and cl_Route are non-empty. For example, with three entries where one has a blank route,
        /// two are counted and later inserted, and the blank one is skipped in both passes. When no
        /// entry is usable, the method returns false before touching the database, leaving
        /// strOutString empty and AC_DATABASE unchanged.
        /// </summary>
        public bool SaveAreaCourier(List<tbl_AreaCourierMaster> objAreaCourier, string strCustCode, string strDatabase,string UserID, out string strOutString)
        {
            bool blnCreateAcc = true;
            strOutString = "";
            double dbRoute = 0;
            SqlConnection sqlCon = null;
            SqlTransaction sqlTran = null;

            try
            {

                // This first pass only counts usable entries, so an all-blank list cannot reach
                // the delete below and empty the table.
                foreach (tbl_AreaCourierMaster objData in objAreaCourier)
                {
                    tbl_AreaCourierMaster dRow = (tbl_AreaCourierMaster)objData;
                    if (GlobalClass.toString(dRow.cl_Courier) != "" && GlobalClass.toString(dRow.cl_Route) != "")
                    {
                        dbRoute = dbRoute + 1;
                    }
                }

                if (dbRoute <= 0)
                {
                    return false;
                }
                // The database is chosen only after the count check passes, so a rejected call
                // leaves the shared static value as it was.
                GlobalClass.AC_DATABASE = strDatabase;

                if (ConnectionDAL.openConnection(ref sqlCon))
                {
                    // The delete and every insert share this transaction. A later rollback
                    // therefore restores the rows that the unconditional delete removed.
                    sqlTran = sqlCon.BeginTransaction();
                   

                    // The delete has no WHERE clause, so it removes every row in
                    // AreaCourierMaster, not just rows tied to strCustCode. strCustCode is used
                    // only in the audit call.
                    string strdltQry = "delete from AreaCourierMaster ";
                   
                    // The command is enlisted in sqlTran. A command on a connection with an open
                    // transaction must carry that transaction, or SqlClient throws.
                    SqlCommand objSqlCmdDrl = new SqlCommand(strdltQry, sqlCon, sqlTran);
                    objSqlCmdDrl.ExecuteNonQuery();
                   
                    foreach (tbl_AreaCourierMaster objData in objAreaCourier)
                    {

                        tbl_AreaCourierMaster dRow = (tbl_AreaCourierMaster)objData;
                        if (GlobalClass.toString(dRow.cl_Courier) != "" && GlobalClass.toString(dRow.cl_Route) != "")
                        {
                            // A failed insert only clears the flag, and the loop keeps inserting
                            // the remaining entries before the rollback decision. That path
                            // returns false with strOutString still empty.
                            if (DMCreation.insert(dRow, sqlCon, sqlTran) <= 0)
                            {
                                blnCreateAcc = false;
                            }
                        }
                    }
                    if (blnCreateAcc == true)
                    {
                        sqlTran.Commit();
                        // The audit call runs after the commit. If it throws, the catch reports
                        // false with the exception text even though the new rows are already
                        // saved.
                        GlobalClass.AuditUpdate("01", "OPS", "", "RAA", strCustCode, "", "A", UserID);
                    }
                    else
                    {
                        sqlTran.Rollback();
                    }


                }
                else
                {
                    blnCreateAcc = false;
                    strOutString = "Error in DB Connection";
                }
                // closeConnection runs on both the commit and rollback paths and after a failed
                // open. In each case blnCreateAcc is the return value.
                ConnectionDAL.closeConnection(ref sqlCon);
                return blnCreateAcc;
            }
            catch (Exception e)
            {
                // releaseConnection receives the transaction, which is still null when the failure
                // happens before BeginTransaction.
                ConnectionDAL.releaseConnection(ref sqlCon, sqlTran);
                blnCreateAcc = false;
                strOutString = e.Message;
                return false;
            }
        }

        /// <summary>
        /// Updates one location record. It uses the same response defaults and check order as
        /// insertLocation, and succeeds only when DMCreation.update reports a count above zero.
        /// ValidateDataLocation checks CodeID and CodeName but not CodeType, even though CodeType
        /// is copied into the key element below.
        /// </summary>
        public LocationMastersResponse updateLocation(LocationMastersRequest objReqData)
        {
            LocationMastersResponse objMastersResponse = new LocationMastersResponse();
            objMastersResponse.Code = "-1";
            objMastersResponse.Message = "ERROR";
            objMastersResponse.ResponseData = "";
            SqlConnection sqlCon = null;
            try
            {
                if (ConnectionDAL.openConnection(ref sqlCon))
                {
                    string strOutMessage = "";
                    if (GlobalClass.ValidateUser(objReqData.UserID, objReqData.Password, out strOutMessage, sqlCon))
                    {
                        if (ValidateDataLocation(objReqData.RequestData, out strOutMessage))
                        {
                            // A two-element array is passed to DMCreation.update. Element 0 is the
                            // full request record, and element 1 is a fresh record holding only
                            // CodeType and CodeID copied from the request.
                            tbl_LocMaster[] obj = new tbl_LocMaster[2];
                            obj[0] = new tbl_LocMaster();
                            // This assignment replaces the object created on the line above, so
                            // element 0 is the caller's own request object.
                            obj[0] = objReqData.RequestData;

                            obj[1] = new tbl_LocMaster();
                            obj[1].cl_CodeType = objReqData.RequestData.cl_CodeType;
                            obj[1].cl_CodeID = objReqData.RequestData.cl_CodeID;
                            if (DMCreation.update(obj, sqlCon, null) > 0)
                            {
                                objMastersResponse.Code = "1";
                                objMastersResponse.Message = "SUCCESS";
                            }
                        }
                        else
                        {
                            objMastersResponse.Message = strOutMessage;
                        }
                    }
                    else
                    {
                        objMastersResponse.Message = strOutMessage;
                    }
                }
                ConnectionDAL.closeConnection(ref sqlCon);
                return objMastersResponse;
            }
            catch (Exception e)
            {
                objMastersResponse.Message = e.Message;
                return objMastersResponse;
            }
        }
        /// <summary>
        /// Deletes one location record, identified only by CodeType and CodeID. Deleting a key that
        /// matches nothing gives a count of zero or less and leaves the default "-1"/"ERROR"
        /// response without a specific message.
        /// </summary>
        public LocationMastersResponse deleteLocation(LocationMastersRequest objReqData)
        {
            LocationMastersResponse objMastersResponse = new LocationMastersResponse();
            objMastersResponse.Code = "-1";
            objMastersResponse.Message = "ERROR";
            objMastersResponse.ResponseData = "";
            SqlConnection sqlCon = null;
            try
            {
                if (ConnectionDAL.openConnection(ref sqlCon))
                {
                    string strOutMessage = "";
                    if (GlobalClass.ValidateUser(objReqData.UserID, objReqData.Password, out strOutMessage, sqlCon))
                    {
                        if (ValidateDataForDeleteLocation(objReqData.RequestData, out strOutMessage))
                        {
                            // Only the two key fields are copied into a new record, so any other
                            // values in the request do not reach DMCreation.delete.
                            tbl_LocMaster objCodeMast = new tbl_LocMaster();

                            objCodeMast.cl_CodeType = objReqData.RequestData.cl_CodeType;
                            objCodeMast.cl_CodeID = objReqData.RequestData.cl_CodeID;
                            if (DMCreation.delete(objCodeMast, sqlCon, null) > 0)
                            {
                                objMastersResponse.Code = "1";
                                objMastersResponse.Message = "SUCCESS";
                            }
                        }
                        else
                        {
                            objMastersResponse.Message = strOutMessage;
                        }
                    }
                    else
                    {
                        objMastersResponse.Message = strOutMessage;
                    }
                }
                ConnectionDAL.closeConnection(ref sqlCon);
                return objMastersResponse;
            }
            catch (Exception e)
            {
                objMastersResponse.Message = e.Message;
                return objMastersResponse;
            }
        }

        /// <summary>
        /// Code-master counterpart of updateLocation. It builds the same two-element array, with
        /// the full record first and a key-only record second, and reports success only when
        /// DMCreation.update returns a count above zero. ValidateData checks CodeID and CodeName
        /// but not CodeType.
        /// </summary>
        public MastersResponse update(MastersRequest objReqData)
        {
            MastersResponse objMastersResponse = new MastersResponse();
            objMastersResponse.Code = "-1";
            objMastersResponse.Message = "ERROR";
            objMastersResponse.ResponseData = "";
            SqlConnection sqlCon = null;
            try
            {
                if (ConnectionDAL.openConnection(ref sqlCon))
                {
                    string strOutMessage = "";
                    if (GlobalClass.ValidateUser(objReqData.UserID, objReqData.Password, out strOutMessage, sqlCon))
                    {
                        if (ValidateData(objReqData.RequestData, out strOutMessage))
                        {
                            tbl_CodeMast[] obj = new tbl_CodeMast[2];
                            obj[0] = new tbl_CodeMast();
                            // This assignment discards the tbl_CodeMast created on the previous
                            // line and stores the request object itself.
                            obj[0] = objReqData.RequestData;

                            obj[1] = new tbl_CodeMast();
                            obj[1].cl_CodeType = objReqData.RequestData.cl_CodeType;
                            obj[1].cl_CodeID = objReqData.RequestData.cl_CodeID;
                            if (DMCreation.update(obj, sqlCon, null) > 0)
                            {
                                objMastersResponse.Code = "1";
                                objMastersResponse.Message = "SUCCESS";
                            }
                        }
                        else
                        {
                            objMastersResponse.Message = strOutMessage;
                        }
                    }
                    else
                    {
                        objMastersResponse.Message = strOutMessage;
                    }
                }
                ConnectionDAL.closeConnection(ref sqlCon);
                return objMastersResponse;
            }
            catch (Exception e)
            {
                objMastersResponse.Message = e.Message;
                return objMastersResponse;
            }
        }
        /// <summary>
        /// Deletes one code-master record by CodeType and CodeID. ValidateDataForDelete must pass
        /// first, and success again depends on DMCreation.delete returning a count above zero.
        /// </summary>
        public MastersResponse delete(MastersRequest objReqData)
        {
            MastersResponse objMastersResponse = new MastersResponse();
            objMastersResponse.Code = "-1";
            objMastersResponse.Message = "ERROR";
            objMastersResponse.ResponseData = "";
            SqlConnection sqlCon = null;
            try
            {
                if (ConnectionDAL.openConnection(ref sqlCon))
                {
                    string strOutMessage = "";
                    if (GlobalClass.ValidateUser(objReqData.UserID, objReqData.Password, out strOutMessage, sqlCon))
                    {
                        if (ValidateDataForDelete(objReqData.RequestData, out strOutMessage))
                        {
                            tbl_CodeMast objCodeMast = new tbl_CodeMast();

                            objCodeMast.cl_CodeType = objReqData.RequestData.cl_CodeType;
                            objCodeMast.cl_CodeID = objReqData.RequestData.cl_CodeID;
                            if (DMCreation.delete(objCodeMast, sqlCon, null) > 0)
                            {
                                objMastersResponse.Code = "1";
                                objMastersResponse.Message = "SUCCESS";
                            }
                        }
                        else
                        {
                            objMastersResponse.Message = strOutMessage;
                        }
                    }
                    else
                    {
                        objMastersResponse.Message = strOutMessage;
                    }
                }
                ConnectionDAL.closeConnection(ref sqlCon);
                return objMastersResponse;
            }
            catch (Exception e)
            {
                objMastersResponse.Message = e.Message;
                return objMastersResponse;
            }
        }

        /// <summary>
        /// Reads the LocMaster rows matching a CodeType and CodeID pair into a LocationMasterList.
        /// It returns null when no rows match, when the connection does not open, or when any
        /// exception occurs, and the exception is swallowed without a message. The cl_CodeType
        /// field of each item is not filled.
        /// </summary>
        public LocationMasterList selectLocationDetails(string argCodeType,string argCodeID)
        {
            SqlConnection sqlCon = null;
            LocationMasterList objlist = null;
            try
            {

                if (ConnectionDAL.openConnection(ref sqlCon))
                {
                    string strQry = "select  * from LocMaster where ";
                    // The key values are passed through GlobalClass.C and concatenated into the
                    // SQL text rather than sent as parameters.
                    strQry += " CodeType=" + GlobalClass.C(argCodeType,0) + " and CodeID=" + GlobalClass.C(argCodeID,0);
                      
                    SQLSERVER objSQL = new SQLSERVER();
                    DataSet dsTariff = new DataSet();
                    dsTariff = objSQL.ExecuteDataSet(strQry, CommandType.Text, null, sqlCon);
                    if (dsTariff.Tables[0].Rows.Count > 0)
                    {
                        objlist = new LocationMasterList();
                        // The array is sized from the row count, so i stays in range while each
                        // row fills the next slot.
                        objlist.codeMastList = new tbl_LocMaster[dsTariff.Tables[0].Rows.Count];
                        int i = 0;
                        tbl_LocMaster objItem;
                        foreach (DataRow drwCodeMaster in dsTariff.Tables[0].Rows)
                        {
                            objItem = new tbl_LocMaster();
                            objItem.cl_CodeID = GlobalClass.toString(drwCodeMaster["CodeID"]);
                            objItem.cl_CodeName = GlobalClass.toString(drwCodeMaster["CodeName"]);
                            objItem.cl_CName = GlobalClass.toString(drwCodeMaster["CName"]);
                            objItem.cl_AreaCode = GlobalClass.toString(drwCodeMaster["AreaCode"]);
                            objItem.cl_TelStart = GlobalClass.toString(drwCodeMaster["TelStart"]);
                            objItem.cl_ZipStart = GlobalClass.toString(drwCodeMaster["ZipStart"]);
                            objlist.codeMastList[i] = objItem;
                            i = i + 1;
                        }
                    }
                    // Disposal and closing happen only inside the branch where the connection
                    // opened.
                    dsTariff.Dispose();
                    ConnectionDAL.closeConnection(ref sqlCon);
                }
                return objlist;
            }
            catch (Exception e)
            {
                return objlist;
            }
        }

        /// <summary>
        /// Reads the code-master rows for one CodeType and CodeID pair into a MasterList, or
        /// returns null when there are no rows, the connection fails, or an exception occurs. The
        /// SQL formats EffectDate with CONVERT style 103, which is day/month/year, and isnull turns
        /// a NULL date into an empty string before C# sees it.
        /// </summary>
        public MasterList selectDetails(string argCodeType,string argCodeID )
        {
            SqlConnection sqlCon = null;
            MasterList objList = null;
            try
            {

                if (ConnectionDAL.openConnection(ref sqlCon))
                {
                    string strQry = "select isnull(CONVERT(VARCHAR(10), EffectDate, 103),'') as EffDate,* from codemast where ";
                    strQry += " CodeType=" + GlobalClass.C(argCodeType,0) + " and CodeID=" + GlobalClass.C(argCodeID,0);
                     
                    SQLSERVER objSQL = new SQLSERVER();
                    DataSet dsTariff = new DataSet();
                    dsTariff = objSQL.ExecuteDataSet(strQry, CommandType.Text, null, sqlCon);
                    if (dsTariff.Tables[0].Rows.Count > 0)
                    {
                        objList = new MasterList();
                        objList.codeMastList = new tbl_CodeMast[dsTariff.Tables[0].Rows.Count];
                        int i = 0;
                        tbl_CodeMast objItem;
                        foreach (DataRow drwCodeMaster in dsTariff.Tables[0].Rows)
                        {
                            objItem = new tbl_CodeMast();
                            objItem.cl_CodeID = GlobalClass.toString(drwCodeMaster["CodeID"]);
                            objItem.cl_CodeName = GlobalClass.toString(drwCodeMaster["CodeName"]);
                            objItem.cl_CodeType = GlobalClass.toString(drwCodeMaster["CodeType"]);
                            objItem.cl_Category = GlobalClass.toString(drwCodeMaster["Category"]);
                            objItem.cl_Note = GlobalClass.toString(drwCodeMaster["Note"]);
                            objItem.cl_Desc1 = GlobalClass.toString(drwCodeMaster["Desc1"]);
                            objItem.cl_Desc2 = GlobalClass.toString(drwCodeMaster["Desc2"]);
                            objItem.cl_Desc3 = GlobalClass.toString(drwCodeMaster["Desc3"]);
                            objItem.cl_Desc4 = GlobalClass.toString(drwCodeMaster["Desc4"]);
                            objItem.cl_Desc5 = GlobalClass.toString(drwCodeMaster["Desc5"]);
                            objItem.cl_Amt1 = GlobalClass.toString(drwCodeMaster["Amt1"]);
                            objItem.cl_Amt2 = GlobalClass.toString(drwCodeMaster["Amt2"]);
                            objItem.cl_Amt3 = GlobalClass.toString(drwCodeMaster["Amt3"]);
                            // Rows whose EffDate is empty or equal to that literal leave
                            // cl_EffectDate unset. All other rows are parsed and rewritten as
                            // month/day/year.
                            if (GlobalClass.toString(drwCodeMaster["EffDate"]) != "01/01/1900" && GlobalClass.toString(drwCodeMaster["EffDate"]) != "")
                            {
                                // Convert.ToDateTime parses the day-first text with the current
                                // thread culture. Under a month-first culture, a day above 12
                                // reads as a month and throws. The catch then returns objList with
                                // later slots still null.
                                objItem.cl_EffectDate = Convert.ToDateTime(GlobalClass.toString(drwCodeMaster["EffDate"])).ToString("MM/dd/yyyy");
                            }
                            objItem.cl_IsActive = GlobalClass.toString(drwCodeMaster["IsActive"]);
                            objList.codeMastList[i] = objItem;
                            i = i + 1;
                        }
                    }
                    dsTariff.Dispose();
                    ConnectionDAL.closeConnection(ref sqlCon);
                }
                return objList;
            }
            catch (Exception e)
            {
                return objList;
            }
        }
        /// <summary>
        /// Lists code-master rows for one CodeType, narrowed by an optional raw SQL fragment and
        /// sorted by CodeName. Unlike the other readers, it returns an empty array rather than null
        /// when nothing matches. It returns null on a failed connection or any exception, including
        /// a null Filter, because Filter.Trim() throws inside the try. argCodeID does not enter the
        /// query.
        /// </summary>
        public tbl_CodeMast[] selectDetailsFilter(string argCodeType, string argCodeID,string  Filter)
        {
            SqlConnection sqlCon = null;
            tbl_CodeMast[] objlist = null;
            try
            {

                if (ConnectionDAL.openConnection(ref sqlCon))
                {
                    string strQry = "select isnull(CONVERT(VARCHAR(10), EffectDate, 103),'') as EffDate,* from codemast where ";
                    strQry += " CodeType=" + GlobalClass.C(argCodeType,0) ;
                    // The fragment is appended directly after the CodeType condition and before
                    // ORDER BY, so it must begin with its own connector and leading space, for
                    // example " and IsActive=1".
                    if (Filter.Trim() != "") strQry += Filter;
                    strQry += " order by CodeName"; 
                    SQLSERVER objSQL = new SQLSERVER();
                    DataSet dsTariff = new DataSet();
                    dsTariff = objSQL.ExecuteDataSet(strQry, CommandType.Text, null, sqlCon);
                    // The array is allocated before any row check, which is why zero rows yields a
                    // zero-length array.
                    objlist = new tbl_CodeMast[dsTariff.Tables[0].Rows.Count];
                    int i = 0;
                    tbl_CodeMast objItem;
                    foreach (DataRow drwCodeMaster in dsTariff.Tables[0].Rows)
                    {
                        objItem = new tbl_CodeMast();
                        // Desc4 and Desc5 are not copied here, unlike in selectDetails.
                        objItem.cl_CodeID = GlobalClass.toString(drwCodeMaster["CodeID"]);
                        objItem.cl_CodeName = GlobalClass.toString(drwCodeMaster["CodeName"]);
                        objItem.cl_CodeType = GlobalClass.toString(drwCodeMaster["CodeType"]);
                        objItem.cl_Category = GlobalClass.toString(drwCodeMaster["Category"]);
                        objItem.cl_Note = GlobalClass.toString(drwCodeMaster["Note"]);
                        objItem.cl_Desc1 = GlobalClass.toString(drwCodeMaster["Desc1"]);
                        objItem.cl_Desc2 = GlobalClass.toString(drwCodeMaster["Desc2"]);
                        objItem.cl_Desc3 = GlobalClass.toString(drwCodeMaster["Desc3"]);
                        objItem.cl_Amt1 = GlobalClass.toString(drwCodeMaster["Amt1"]);
                        objItem.cl_Amt2 = GlobalClass.toString(drwCodeMaster["Amt2"]);
                        objItem.cl_Amt3 = GlobalClass.toString(drwCodeMaster["Amt3"]);
                        if (GlobalClass.toString(drwCodeMaster["EffDate"]) != "01/01/1900" && GlobalClass.toString(drwCodeMaster["EffDate"]) != "")
                        {
                            objItem.cl_EffectDate = Convert.ToDateTime(GlobalClass.toString(drwCodeMaster["EffDate"])).ToString("MM/dd/yyyy");
                        }
                        objItem.cl_IsActive = GlobalClass.toString(drwCodeMaster["IsActive"]);
                        objlist[i] = objItem;
                        i = i + 1;
                    }
                    dsTariff.Dispose();
                    ConnectionDAL.closeConnection(ref sqlCon);
                }
                return objlist;
            }
            catch (Exception e)
            {
                return objlist;
            }
        }

        /// <summary>
        /// Returns the CodeID and CodeName of every LocMaster row of one CodeType, sorted by name,
        /// or null when none match. The Database argument is trimmed and stored in AC_DATABASE
        /// before the try block, so a null Database throws straight to the caller instead of
        /// returning null.
        /// </summary>
        public tbl_LocMaster[] selectLocationList( string argCodeType,string Database)
        {
            SqlConnection sqlCon = null;
            tbl_LocMaster[] objlist = null;
            GlobalClass.AC_DATABASE = Database.Trim();
            try
            {
                
                if (ConnectionDAL.openConnection(ref sqlCon))
                {
                    string strQry = "select CodeType,CodeID,CodeName  ";

                    // Only CodeType, CodeID and CodeName are selected, and only CodeID and
                    // CodeName are copied into each item.
                    strQry += " from LocMaster where CodeType=" + GlobalClass.C(argCodeType,0) + " order by CodeName";

                    SQLSERVER objSQL = new SQLSERVER();
                    DataSet dsTariff = new DataSet();
                    dsTariff = objSQL.ExecuteDataSet(strQry, CommandType.Text, null, sqlCon);
                    if (dsTariff.Tables[0].Rows.Count > 0)
                    {
                        objlist = new tbl_LocMaster[dsTariff.Tables[0].Rows.Count];
                        int i = 0;
                        tbl_LocMaster objItem;
                        foreach (DataRow drwCodeMaster in dsTariff.Tables[0].Rows)
                        {
                            objItem = new tbl_LocMaster();
                            objItem.cl_CodeID = GlobalClass.toString(drwCodeMaster["CodeID"]);
                            objItem.cl_CodeName = GlobalClass.toString(drwCodeMaster["CodeName"]);
                            objlist[i] = objItem;
                            i = i + 1;
                        }
                    }
                    dsTariff.Dispose();
                    ConnectionDAL.closeConnection(ref sqlCon);
                }
                return objlist;
            }
            catch (Exception e)
            {
                return objlist;
            }
        }

        /// <summary>
        /// Code-master counterpart of selectLocationList. It selects several columns but copies
        /// only CodeID and CodeName into each item, sorted by CodeName, and returns null for no
        /// rows, a failed connection or an exception.
        /// </summary>
        public tbl_CodeMast[] selectList( string argCodeType,string Database)
        {
            SqlConnection sqlCon = null;
            tbl_CodeMast[] objlist = null;
            // As in selectLocationList, this runs outside the try, so a null Database is not
            // caught here.
            GlobalClass.AC_DATABASE = Database.Trim();
            try
            {
                
                if (ConnectionDAL.openConnection(ref sqlCon))
                {
                    string strQry = "select CodeType,CodeID,CodeName,Category,Note,Desc1,Desc2,Desc3,Amt1,Amt2,EffectDate,IsActive ";
                                      
                    strQry += " from codemast where CodeType=" + GlobalClass.C(argCodeType,0) + " order by CodeName";
                     
                    SQLSERVER objSQL = new SQLSERVER();
                    DataSet dsTariff = new DataSet();
                    dsTariff = objSQL.ExecuteDataSet(strQry, CommandType.Text, null, sqlCon);
                    if (dsTariff.Tables[0].Rows.Count > 0)
                    {
                        objlist = new tbl_CodeMast[dsTariff.Tables[0].Rows.Count];
                        int i = 0;
                        tbl_CodeMast objItem;
                        foreach (DataRow drwCodeMaster in dsTariff.Tables[0].Rows)
                        {
                            objItem = new tbl_CodeMast();
                            objItem.cl_CodeID = GlobalClass.toString(drwCodeMaster["CodeID"]);
                            objItem.cl_CodeName = GlobalClass.toString(drwCodeMaster["CodeName"]);
                            objlist[i] = objItem;
                            i = i + 1;
                        }
                    }
                    dsTariff.Dispose();
                    ConnectionDAL.closeConnection(ref sqlCon);
                }
                return objlist;
            }
            catch (Exception e)
            {
                return objlist;
            }
        }
        /// <summary>
        /// Same mapping as selectList, but it keeps only rows whose amt3 equals 1 and sorts them by
        /// codeid instead of by name.
        /// </summary>
        public tbl_CodeMast[] selectSectorList(string argCodeType, string Database)
        {
            SqlConnection sqlCon = null;
            tbl_CodeMast[] objlist = null;
            GlobalClass.AC_DATABASE = Database.Trim();
            try
            {
                
                if (ConnectionDAL.openConnection(ref sqlCon))
                {
                    string strQry = "select CodeType,CodeID,CodeName,Category,Note,Desc1,Desc2,Desc3,Amt1,Amt2,EffectDate,IsActive ";

                    strQry += " from codemast where CodeType=" + GlobalClass.C(argCodeType,0) + "  and amt3=1 order by codeid";
                    SQLSERVER objSQL = new SQLSERVER();
                    DataSet dsTariff = new DataSet();
                    dsTariff = objSQL.ExecuteDataSet(strQry, CommandType.Text, null, sqlCon);
                    if (dsTariff.Tables[0].Rows.Count > 0)
                    {
                        objlist = new tbl_CodeMast[dsTariff.Tables[0].Rows.Count];
                        int i = 0;
                        tbl_CodeMast objItem;
                        foreach (DataRow drwCodeMaster in dsTariff.Tables[0].Rows)
                        {
                            objItem = new tbl_CodeMast();
                            objItem.cl_CodeID = GlobalClass.toString(drwCodeMaster["CodeID"]);
                            objItem.cl_CodeName = GlobalClass.toString(drwCodeMaster["CodeName"]);
                            objlist[i] = objItem;
                            i = i + 1;
                        }
                    }
                    dsTariff.Dispose();
                    ConnectionDAL.closeConnection(ref sqlCon);
                }
                return objlist;
            }
            catch (Exception e)
            {
                return objlist;
            }
        }
        /// <summary>
        /// Returns the distinct, non-empty free-text values entered on iconnectawb records for the
        /// account linked to strUserID. An argCodeType of "G" reads GoodsDesc, and any other value,
        /// including null, reads SpecialInstruct. Each value becomes a tbl_CodeMast with an empty
        /// cl_CodeID. strOut receives the exception message on failure. It stays empty on success,
        /// on zero rows and on a failed connection, which return a filled list, null and null
        /// respectively.
        /// </summary>
        public MasterList selectDistinctValues(string strUserID,string argCodeType, out string strOut)
        {
            SqlConnection sqlCon = null;
            MasterList objList = null;
            strOut = "";
            try
            {
               

                if (ConnectionDAL.openConnection(ref sqlCon))
                {
                    string strQry;

                    if (argCodeType == "G")
                    {
                         strQry = "select GoodsDesc as CodeName from iconnectawb where ";
                        // The account number comes from a scalar subquery. If the user has more
                        // than one IConnectUsermast row, SQL Server raises an error, and the catch
                        // turns that into strOut.
                        strQry += " accountno =(select  accode from IConnectUsermast where userid=@UserID) and ";
                        // GROUP BY on the single selected column returns each non-empty value
                        // once, and isnull makes NULL and empty text both count as empty.
                        strQry += "isnull(GoodsDesc,'')<>'' group by GoodsDesc";
                    }
                    else
                    {
                        strQry = "select SpecialInstruct as CodeName from iconnectawb where ";
                        strQry += " accountno =(select  accode from IConnectUsermast where userid=@UserID) and ";
                        strQry += " isnull(SpecialInstruct,'')<>'' group by SpecialInstruct";
                    }
                     
                    SQLSERVER objSQL = new SQLSERVER();
                    DataSet dsTariff = new DataSet();
                    // Here the user ID is sent as a parameter. The ?? "" keeps a null ID from
                    // being passed as a null parameter value.
                    SqlParameter[] sqlParams = new SqlParameter[] { new SqlParameter("@UserID", strUserID ?? "") };
                    dsTariff = objSQL.ExecuteDataSet(strQry, CommandType.Text, sqlParams, sqlCon);

                    if (dsTariff.Tables[0].Rows.Count > 0)
                    {
                        objList = new MasterList();
                        objList.codeMastList = new tbl_CodeMast[dsTariff.Tables[0].Rows.Count];
                        int i = 0;
                        tbl_CodeMast objItem;
                        foreach (DataRow drwCodeMaster in dsTariff.Tables[0].Rows)
                        {
                            objItem = new tbl_CodeMast();

                            objItem.cl_CodeID = "";
                            objItem.cl_CodeName = GlobalClass.toString(drwCodeMaster["CodeName"]);

                            objList.codeMastList[i] = objItem;
                            i = i + 1;
                        }
                    }
                    dsTariff.Dispose();
                    ConnectionDAL.closeConnection(ref sqlCon);
                }
                return objList;
            }
            catch (Exception e)
            {
                strOut = e.Message;
                return objList;
            }
        }

        /// <summary>
        /// Checks a location record before insert or update. CodeID is checked before CodeName, so
        /// when both are empty the message names only the code. A null objReq throws inside the
        /// try, and the exception text is returned as the message with false.
        /// </summary>
        private bool ValidateDataLocation(tbl_LocMaster objReq, out string strOutMessage)
        {
            bool blnReturn = false;
            strOutMessage = "";
            try
            {
                if (GlobalClass.toString(objReq.cl_CodeID) == "")
                    strOutMessage = "Code Cannot be Empty";
                else if (GlobalClass.toString(objReq.cl_CodeName) == "")
                    strOutMessage = "Code Name Cannot be Empty";
                else
                    blnReturn = true;
            }
            catch (Exception e)
            {
                strOutMessage = e.Message;
            }
            return blnReturn;
        }
        /// <summary>
        /// Same two checks as ValidateDataLocation, in the same order, applied to a code-master
        /// record. Neither method checks CodeType.
        /// </summary>
        private bool ValidateData(tbl_CodeMast objReq, out string strOutMessage)
        {
            bool blnReturn = false;
            strOutMessage = "";
            try
            {

                if (GlobalClass.toString(objReq.cl_CodeID) == "")
                    strOutMessage = "Code Cannot be Empty";
                else if (GlobalClass.toString(objReq.cl_CodeName) == "")
                    strOutMessage = "Code Name Cannot be Empty";
                else
                    blnReturn = true;
            }
            catch (Exception e)
            {
                strOutMessage = e.Message;
            }
            return blnReturn;
        }

        /// <summary>
        /// Delete-time check for a location record. It requires CodeID and then CodeType, the two
        /// fields deleteLocation copies into the key record, and does not look at CodeName.
        /// </summary>
        private bool ValidateDataForDeleteLocation(tbl_LocMaster objReq, out string strOutMessage)
        {
            bool blnReturn = false;
            strOutMessage = "";
            try
            {

                if (GlobalClass.toString(objReq.cl_CodeID) == "")
                    strOutMessage = "Code Cannot be Empty";
                else if (GlobalClass.toString(objReq.cl_CodeType) == "")
                    strOutMessage = "Code Type Cannot be Empty";
                else
                    blnReturn = true;
            }
            catch (Exception e)
            {
                strOutMessage = e.Message;
            }
            return blnReturn;
        }
        /// <summary>
        /// Delete-time check for a code-master record. It requires CodeID first and CodeType
        /// second, matching the two key fields that delete passes on.
        /// </summary>
        private bool ValidateDataForDelete(tbl_CodeMast objReq, out string strOutMessage)
        {
            bool blnReturn = false;
            strOutMessage = "";
            try
            {

                if (GlobalClass.toString(objReq.cl_CodeID) == "")
                    strOutMessage = "Code Cannot be Empty";
                else if (GlobalClass.toString(objReq.cl_CodeType) == "")
                    strOutMessage = "Code Type Cannot be Empty";
                else
                    blnReturn = true;
            }
            catch (Exception e)
            {
                strOutMessage = e.Message;
            }
            return blnReturn;
        }
    }
    /// <summary>
    /// Wraps the code-master array returned by selectDetails and selectDistinctValues. If a mapping
    /// loop fails partway, later slots can be null.
    /// </summary>
    public class MasterList
    {
        private tbl_CodeMast[] dsv;

        public tbl_CodeMast[] codeMastList
        {
            get { return dsv; }
            set { dsv = value; }
        }
    }    
    /// <summary>
    /// Input for insert, update and delete. UserID and Password go to GlobalClass.ValidateUser on
    /// the same connection before RequestData is checked or written.
    /// </summary>
    public class MastersRequest
    {
        public string UserID;
        public string Password;
        public tbl_CodeMast RequestData;
    }
    /// <summary>
    /// Code is "1" only on success and "-1" otherwise. Message holds "SUCCESS", "ERROR", a check
    /// message or exception text. Every method here sets ResponseData to an empty string and never
    /// fills it.
    /// </summary>
    public class MastersResponse
    {
        public string Code;
        public string Message;
        public string ResponseData;
    }

    /// <summary>
    /// Location counterpart of MasterList, filled by selectLocationDetails.
    /// </summary>
    public class LocationMasterList
    {
        private tbl_LocMaster[] dsw;

        public tbl_LocMaster[] codeMastList
        {
            get { return dsw; }
            set { dsw = value; }
        }
    }
    /// <summary>
    /// Input for insertLocation, updateLocation and deleteLocation, with credentials checked before
    /// RequestData is used.
    /// </summary>
    public class LocationMastersRequest
    {
        public string UserID;
        public string Password;
        public tbl_LocMaster RequestData;
    }
    /// <summary>
    /// Same Code/Message meanings as MastersResponse, returned by the three location write methods.
    /// </summary>
    public class LocationMastersResponse
    {
        public string Code;
        public string Message;
        public string ResponseData;
    }
}
