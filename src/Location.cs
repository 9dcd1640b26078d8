/*
 * Reads location codes from the LocMaster table for lookups: city rows (CodeType 'CITY'), country
 * rows (CodeType 'CTRY'), one city's details by code, and cities narrowed by a caller-supplied SQL
 * condition. Each method follows the same path. ConnectionDAL.openConnection fills a connection
 * through its ref argument, and SQLSERVER.ExecuteDataSet runs the query. Each row of the first
 * result table is then copied into a tbl_LocMaster through GlobalClass.toString, and the
 * connection is closed. Exceptions are caught inside each method and never reach the caller; the
 * method returns whatever it had built when the error occurred.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;

namespace SeldaRix
{
    public class Location
    {
        /// <summary>
        /// Returns one entry per city row, sorted by name, with code, name and area code filled.
        /// The result is null when the connection cannot be opened and an empty array when no city
        /// rows exist. If an exception occurs while copying, the array built so far comes back with
        /// its later slots still null.
        /// </summary>
        public tbl_LocMaster[] selectAll()
        {
            SqlConnection sqlcon = null;
            tbl_LocMaster[] objLocMaslist = null;
            try
            {
                if (ConnectionDAL.openConnection(ref sqlcon))
                {
                    string qrySel = "select CodeID,CodeName,AreaCode from LocMaster where CodeType='CITY' order by CodeName";
                    SQLSERVER oDbLib = new SQLSERVER();
                    DataSet dr = new DataSet();
                    dr = oDbLib.ExecuteDataSet(qrySel, CommandType.Text, null, sqlcon);

                    // Sized from the row count so the loop can fill it by index; i tracks the next
                    // free slot.
                    objLocMaslist = new tbl_LocMaster[dr.Tables[0].Rows.Count];
                    int i = 0;
                    foreach (DataRow dr1 in dr.Tables[0].Rows)
                    {
                        tbl_LocMaster objLocMas = new tbl_LocMaster();
                        objLocMas.cl_CodeID = GlobalClass.toString(dr1["CodeID"]);
                        objLocMas.cl_CodeName= GlobalClass.toString(dr1["CodeName"]);
                        objLocMas.cl_AreaCode = GlobalClass.toString(dr1["AreaCode"]);
                        objLocMaslist[i] = objLocMas;
                        i++;
                    }
                    dr.Dispose();
                    ConnectionDAL.closeConnection(ref sqlcon);
                }
                return objLocMaslist;
            }
            catch (Exception ex)
            {
                return objLocMaslist;
            }
        }
        /// <summary>
        /// Never returns null, because the object is created before the query runs. A missing code,
        /// a failed connection or an exception all yield an object whose fields this method has not
        /// set. If several rows share the code, each overwrites the fields and the last row's
        /// values remain. Unlike the list methods, it also reads ZipStart and TelStart.
        /// </summary>
        public tbl_LocMaster selectDetails(string argCodeID)
        {
            SqlConnection sqlcon = null;
            tbl_LocMaster objLocMas = new tbl_LocMaster();
            try
            {
                if (ConnectionDAL.openConnection(ref sqlcon))
                {
                    string qrySel = "select * from LocMaster where CodeType='CITY' and CodeID =@CodeID";
                    // A null code is sent as DBNull.Value because ADO.NET treats a null parameter
                    // value as not supplied.
                    SqlParameter[] sqlParams = { new SqlParameter("@CodeID", (object)argCodeID ?? DBNull.Value) };
                    SQLSERVER oDbLib = new SQLSERVER();
                    DataSet dr = new DataSet();
                    dr = oDbLib.ExecuteDataSet(qrySel, CommandType.Text, sqlParams, sqlcon);                    
                    foreach (DataRow dr1 in dr.Tables[0].Rows)
                    {
                        objLocMas.cl_CodeID = GlobalClass.toString(dr1["CodeID"]);
                        objLocMas.cl_CodeName = GlobalClass.toString(dr1["CodeName"]);
                        objLocMas.cl_AreaCode = GlobalClass.toString(dr1["AreaCode"]);
                        objLocMas.cl_ZipStart = GlobalClass.toString(dr1["ZipStart"]);
                        objLocMas.cl_TelStart = GlobalClass.toString(dr1["TelStart"]);
                    }
                    dr.Dispose();
                    ConnectionDAL.closeConnection(ref sqlcon);
                }
                return objLocMas;
            }
            catch (Exception ex)
            {
                return objLocMas;
            }
        }
        /// <summary>
        /// Same shape as selectAll, but for CodeType 'CTRY' and with only code and name filled;
        /// cl_AreaCode stays unset.
        /// </summary>
        public tbl_LocMaster[] getCountryList()
        {
            SqlConnection sqlcon = null;
            tbl_LocMaster[] objLocMaslist = null;
            try
            {
                if (ConnectionDAL.openConnection(ref sqlcon))
                {
                    string qrySel = "select CodeID,CodeName from LocMaster where CodeType='CTRY' order by CodeName";
                    SQLSERVER oDbLib = new SQLSERVER();
                    DataSet dr = new DataSet();
                    dr = oDbLib.ExecuteDataSet(qrySel, CommandType.Text, null, sqlcon);

                    objLocMaslist = new tbl_LocMaster[dr.Tables[0].Rows.Count];
                    int i = 0;
                    foreach (DataRow dr1 in dr.Tables[0].Rows)
                    {
                        tbl_LocMaster objLocMas = new tbl_LocMaster();
                        objLocMas.cl_CodeID = GlobalClass.toString(dr1["CodeID"]);
                        objLocMas.cl_CodeName = GlobalClass.toString(dr1["CodeName"]);
                        objLocMaslist[i] = objLocMas;
                        i++;
                    }
                    dr.Dispose();
                    ConnectionDAL.closeConnection(ref sqlcon);
                }
                return objLocMaslist;
            }
            catch (Exception ex)
            {
                return objLocMaslist;
            }
        }
        /// <summary>
        /// Returns cities narrowed by strFilter, a raw SQL condition joined to the WHERE clause
        /// with 'and'. An empty or whitespace-only filter adds nothing. A null filter makes Trim
        /// throw, and the catch turns that into a null result.
        /// </summary>
        public tbl_LocMaster[] GetCityListFilterWise(string strFilter)
        {
            SqlConnection sqlcon = null;
            tbl_LocMaster[] objLocMaslist = null;
            try
            {
                if (ConnectionDAL.openConnection(ref sqlcon))
                {
                    string qrySel = "select CodeID,CodeName,AreaCode,Cname from LocMaster where CodeType='CITY' ";

                    // For example, a filter of AreaCode='X' yields "...where CodeType='CITY'  and
                    // AreaCode='X' order by CodeName"; the ORDER BY has to be appended after the
                    // filter to keep the SQL valid.
                    if (strFilter.Trim() != "")
                        qrySel = qrySel + " and " + strFilter;
                    qrySel += " order by CodeName";
                    SQLSERVER oDbLib = new SQLSERVER();
                    DataSet dr = new DataSet();
                    dr = oDbLib.ExecuteDataSet(qrySel, CommandType.Text, null, sqlcon);

                    objLocMaslist = new tbl_LocMaster[dr.Tables[0].Rows.Count];
                    int i = 0;
                    foreach (DataRow dr1 in dr.Tables[0].Rows)
                    {
                        tbl_LocMaster objLocMas = new tbl_LocMaster();
                        objLocMas.cl_CodeID = GlobalClass.toString(dr1["CodeID"]);
                        objLocMas.cl_CodeName = GlobalClass.toString(dr1["CodeName"]);
                        objLocMas.cl_AreaCode = GlobalClass.toString(dr1["AreaCode"]);
                        objLocMaslist[i] = objLocMas;
                        i++;
                    }
                    dr.Dispose();
                    ConnectionDAL.closeConnection(ref sqlcon);
                }
                return objLocMaslist;
            }
            catch (Exception ex)
            {
                return objLocMaslist;
            }
        }
    }
}
