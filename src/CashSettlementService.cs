/*
 * Backs cash settlement work: one method returns the rows of the stored procedure
 * CashPendingAgainstAllocationConditional as a JSON string, and three methods propose the next
 * number for COD settlements, 'S' type orders and cash receipts. The number methods share one
 * pattern. Each uses the caller's connection and transaction when given, and otherwise opens and
 * later closes its own. Each reads the largest digit-only number of one to eight digits from its
 * table and adds one. They report through a getNewOnlineBookingNoResponse: Code "1" on success, or
 * Code "0" with the error text on failure.
 */
using CrystalDecisions.CrystalReports.Engine;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace SeldaRix
{
    public class CashSettlementService
    {
        /// <summary>
        /// Runs CashPendingAgainstAllocationConditional with the date range, courier and type
        /// passed through unchanged as strings, and returns its rows serialized by
        /// GlobalClass.DataTableToJSONWithJavaScriptSerializer. On failure it returns an empty
        /// string and puts "Error : " plus the exception text in strOutString. On success
        /// strOutString stays empty, so callers should test it rather than the JSON.
        /// </summary>
        public string AllocationCashSettlement(string argDatabase, string argFromDate, string argToDate, string argCourier, string argType, out string strOutString)
        {
            string outJson = "";
            strOutString = "";

            SqlConnection sqlcon = null;
            try
            {
                GlobalClass.AC_DATABASE = argDatabase;
                if (ConnectionDAL.openConnection(ref sqlcon))
                {

                String sqlStoredProcedure = "CashPendingAgainstAllocationConditional";

                    SqlCommand sqlCommand = new SqlCommand();
                        sqlCommand.CommandType = CommandType.StoredProcedure;
                        sqlCommand.CommandText = sqlStoredProcedure;
                        sqlCommand.Connection = sqlcon;


                    sqlCommand.Parameters.Add(new SqlParameter("@Fdate", argFromDate));
                        sqlCommand.Parameters.Add(new SqlParameter("@TDate",argToDate));
                        sqlCommand.Parameters.Add(new SqlParameter("@Courier", argCourier));
                        sqlCommand.Parameters.Add(new SqlParameter("@Typ", argType));
                    DataTable dt = new DataTable();
                        SqlDataAdapter da = new SqlDataAdapter(sqlCommand);
                        da.Fill(dt);

                   string jsonStr = GlobalClass.DataTableToJSONWithJavaScriptSerializer(dt);
                    outJson = jsonStr;
                    dt.Dispose();

                    }
            sqlcon.Close();
            return outJson;

        }
            catch (Exception ex)
            {
                strOutString = "Error : " + ex.Message;
                if (sqlcon != null)
                    sqlcon.Close();
                return outJson;
            }
        }

        /// <summary>
        /// Proposes the next COD settlement number as the largest qualifying TrnNo of CODSettleMast
        /// plus one, starting from 1000. An empty table therefore gives "1001", and TrnNos "1005",
        /// "1010" and "A12" give "1011". The number is only read here; nothing is written.
        /// </summary>
        public getNewOnlineBookingNoResponse getNewCODVoucherNo(string strCustCode, string DB, SqlConnection sqlcon, SqlTransaction sqltran)
        {
            getNewOnlineBookingNoResponse objBookResponse = new getNewOnlineBookingNoResponse();
            objBookResponse.Code = "1";
            objBookResponse.Message = "SUCCESS";
            objBookResponse.BookingNo = "";

            bool bConn = false;

            System.Int64 nAwbNo = 0;

            try
            {


                GlobalClass.AC_DATABASE = DB;
                // A connection is opened only when the caller passed none. bConn records this, so
                // the method closes only a connection it opened and leaves a caller's connection
                // and transaction open for the caller's own work.
                if (sqlcon == null)
                {
                    bConn = true;
                    ConnectionDAL.openConnection(ref sqlcon);
                }

                string strSQL;
                string strPlaceName = "";


                // Only a TrnNo of one to eight digits is converted, so a non-numeric or larger
                // one is passed over rather than failing the call.
                strSQL = "select isnull(max(case when ltrim(rtrim(TrnNo)) not like '%[^0-9]%' and len(ltrim(rtrim(TrnNo))) between 1 and 8 then convert(numeric(8), ltrim(rtrim(TrnNo))) end),1000) as awbnoCur from  CODSettleMast  ";
                strSQL += " where 1=1 ";
                // ISNUMERIC also accepts values such as "12.5" or "1e5", so the CASE above still
                // keeps only digit-only values before converting.
                strSQL += " AND ISNUMERIC(TrnNo)=1 ";
                SqlDataReader objsql = GlobalClass.selectDataReader(strSQL, sqlcon, sqltran);
                    if (objsql.HasRows)
                    {
                        objsql.Read();
                    // The aggregate yields one row holding either the maximum or the default, and
                    // adding one to it gives the proposed number.
                    nAwbNo = GlobalClass.toLong(objsql["awbnoCur"]);
                         nAwbNo += 1;
                         strPlaceName = GlobalClass.toString(nAwbNo);
                  objsql.Close();
                }
                    else
                    {
                        strPlaceName = "1";
                    }
                objsql.Close();

                objBookResponse.BookingNo = strPlaceName;
                
                if (bConn) ConnectionDAL.closeConnection(ref sqlcon);
                return objBookResponse;
            }
            catch (Exception ex)
            {
                if (bConn)
                {
                    if (sqlcon != null) sqlcon.Close();
                }
                // On failure BookingNo stays empty and Code becomes "0", so callers must check
                // Code before using the number.
                objBookResponse.Code = "0";
                objBookResponse.Message = "Error :1 " + ex.Message;
                return objBookResponse;
            }
        }
        /// <summary>
        /// Uses the same pattern for orders, reading only Orhead rows with ortyp 'S' and starting
        /// from 0. An empty set gives "1", and ordnos "7" and "12" give "13" because they are
        /// compared as numbers, not as text.
        /// </summary>
        public getNewOnlineBookingNoResponse getNewPoNo(string strCustCode, string DB, SqlConnection sqlcon, SqlTransaction sqltran)
        {
            getNewOnlineBookingNoResponse objBookResponse = new getNewOnlineBookingNoResponse();
            objBookResponse.Code = "1";
            objBookResponse.Message = "SUCCESS";
            objBookResponse.BookingNo = "";

            bool bConn = false;

            System.Int64 nAwbNo = 0;

            try
            {


                GlobalClass.AC_DATABASE = DB;
                if (sqlcon == null)
                {
                    bConn = true;
                    ConnectionDAL.openConnection(ref sqlcon);
                }

                string strSQL;
                string strPlaceName = "";


                strSQL = "select isnull(max(case when ltrim(rtrim(ordno)) not like '%[^0-9]%' and len(ltrim(rtrim(ordno))) between 1 and 8 then convert(numeric(8), ltrim(rtrim(ordno))) end),0) as awbnoCur from  Orhead  ";
                strSQL += " where 1=1 and ortyp ='S'";
                strSQL += " AND ISNUMERIC(ordno)=1 ";
                SqlDataReader objsql = GlobalClass.selectDataReader(strSQL, sqlcon, sqltran);
                if (objsql.HasRows)
                {
                    objsql.Read();
                    nAwbNo = GlobalClass.toLong(objsql["awbnoCur"]);
                    nAwbNo += 1;
                    strPlaceName = GlobalClass.toString(nAwbNo);
                    objsql.Close();
                }
                else
                {
                    strPlaceName = "1";
                }
                objsql.Close();

                objBookResponse.BookingNo = strPlaceName;

                if (bConn) ConnectionDAL.closeConnection(ref sqlcon);
                return objBookResponse;
            }
            catch (Exception ex)
            {
                if (bConn)
                {
                    if (sqlcon != null) sqlcon.Close();
                }
                objBookResponse.Code = "0";
                objBookResponse.Message = "Error :1 " + ex.Message;
                return objBookResponse;
            }
        }

        /// <summary>
        /// Uses the same pattern for CashReceiptsMast TrnNo, starting from 0 so an empty table
        /// gives "1". Leading zeros are dropped by the numeric conversion, so "000123" counts as
        /// 123 and yields "124".
        /// </summary>
        public getNewOnlineBookingNoResponse getNewCashReceiptNo(string strCustCode, string DB, SqlConnection sqlcon, SqlTransaction sqltran)
        {
            getNewOnlineBookingNoResponse objBookResponse = new getNewOnlineBookingNoResponse();
            objBookResponse.Code = "1";
            objBookResponse.Message = "SUCCESS";
            objBookResponse.BookingNo = "";

            bool bConn = false;

            System.Int64 nAwbNo = 0;

            try
            {


                GlobalClass.AC_DATABASE = DB;
                if (sqlcon == null)
                {
                    bConn = true;
                    ConnectionDAL.openConnection(ref sqlcon);
                }

                string strSQL;
                string strPlaceName = "";


                strSQL = "select isnull(max(case when ltrim(rtrim(TrnNo)) not like '%[^0-9]%' and len(ltrim(rtrim(TrnNo))) between 1 and 8 then convert(numeric(8), ltrim(rtrim(TrnNo))) end),0) as awbnoCur from  CashReceiptsMast  ";
                strSQL += " where 1=1 ";
                strSQL += " AND ISNUMERIC(TrnNo)=1 ";
                SqlDataReader objsql = GlobalClass.selectDataReader(strSQL, sqlcon, sqltran);
                if (objsql.HasRows)
                {
                    objsql.Read();
                    nAwbNo = GlobalClass.toLong(objsql["awbnoCur"]);
                    nAwbNo += 1;
                    strPlaceName = GlobalClass.toString(nAwbNo);
                    objsql.Close();
                }
                else
                {
                    strPlaceName = "1";
                }
                objsql.Close();

                objBookResponse.BookingNo = strPlaceName;

                if (bConn) ConnectionDAL.closeConnection(ref sqlcon);
                return objBookResponse;
            }
            catch (Exception ex)
            {
                if (bConn)
                {
                    if (sqlcon != null) sqlcon.Close();
                }
                objBookResponse.Code = "0";
                objBookResponse.Message = "Error :1 " + ex.Message;
                return objBookResponse;
            }
        }
    }
}
