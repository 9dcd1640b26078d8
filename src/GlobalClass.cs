/*
 * Reads its settings once, in the static constructor, from the configuration file of the assembly
 * that holds this class, and then gives the service classes converters, SQL literal builders and
 * database helpers that work through ConnectionDAL, SQLSERVER and DMCreation. The converters do
 * not throw: null, DBNull and text that cannot be parsed become empty text or zero, so raw cells
 * can be passed straight in. Methods that take a connection and a transaction leave opening,
 * committing and closing to the caller. selectDataSet, AuditUpdate and the database overload of
 * CheckNewNo open and close their own connection. That CheckNewNo overload overwrites the shared
 * AC_DATABASE field, and the new value stays for every later caller.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Web.Script.Serialization;

namespace SeldaRix
{
    /// <summary>
    /// Settings, converters, SQL literal builders, logging and the shared database helpers that
    /// every service class calls. Settings come from the appSettings of Backend.exe.config.
    /// </summary>
    public static class GlobalClass
    {
        /// <summary>
        /// These are filled by the static constructor, but AC_DATABASE is public and writable and
        /// CheckNewNo replaces it, so its value depends on the last such call.
        /// </summary>
        public static string AC_DATABASE, ServerName, CompanyDB, SQLUSERNAME, SQLPWD;
        public static string LogFolder, ReportFolder, UPSRateUrl;

        static GlobalClass()
        {
            // The path of this assembly picks the configuration file, so the settings come from
            // that file's appSettings section.
            KeyValueConfigurationCollection cfg = ConfigurationManager.OpenExeConfiguration(typeof(GlobalClass).Assembly.Location).AppSettings.Settings;
            AC_DATABASE = Setting(cfg, "AC_DATABASE");
            ServerName = Setting(cfg, "ServerName");
            CompanyDB = Setting(cfg, "CompanyDB");
            SQLUSERNAME = Setting(cfg, "SQLUSERNAME");
            SQLPWD = Setting(cfg, "SQLPWD");
            LogFolder = Setting(cfg, "LogFolder");
            ReportFolder = Setting(cfg, "ReportFolder");
            UPSRateUrl = Setting(cfg, "UPSRateUrl");
        }

        private static string Setting(KeyValueConfigurationCollection cfg, string strKey)
        {
            // A key that is absent from appSettings gives an empty string instead of failing on a
            // null element, so later checks such as LogFolder == "" work.
            return cfg[strKey] == null ? "" : cfg[strKey].Value;
        }

        public class UserCredentials
        {
            public string UserID;
            public string MachineID;
        }

        #region Converters
        public static string toString(object o)
        {
            // DBNull, as read from a data row, is treated like null, so both give empty text.
            return (o == null || o == DBNull.Value) ? "" : Convert.ToString(o);
        }

        public static double toDouble(object o)
        {
            // Values that are already numeric are converted directly, with 0 on failure: true
            // gives 1, and a DateTime makes Convert throw and so gives 0.
            if (o is IConvertible && !(o is string) && o != DBNull.Value)
            {
                try { return Convert.ToDouble(o); } catch (Exception) { return 0; }
            }
            double d;
            string s = toString(o).Trim();
            // Text is tried first in the current culture and then in the invariant one: " 12.50 "
            // gives 12.5, and "abc" or "" gives 0.
            if (double.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out d) || double.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out d))
                return d;
            return 0;
        }

        public static int toInt(object o)
        {
            // Convert.ToInt32 rounds halves to even, so 2.5 gives 2 and 3.5 gives 4; a value
            // outside the int range throws inside and comes back as 0.
            try { return Convert.ToInt32(toDouble(o)); } catch (Exception) { return 0; }
        }

        public static int toint(object o)
        {
            // Only forwards to toInt, so both spellings behave alike.
            return toInt(o);
        }

        public static long toLong(object o)
        {
            // Rounds as toInt does, half to even, but over the long range; a value outside that
            // range gives 0.
            try { return Convert.ToInt64(toDouble(o)); } catch (Exception) { return 0; }
        }

        public static decimal todecimal(object o)
        {
            // Goes through double, so the decimal has at most a double's precision; a value
            // outside the decimal range gives 0.
            try { return Convert.ToDecimal(toDouble(o)); } catch (Exception) { return 0; }
        }

        public static bool toBoolean(object o)
        {
            if (o is bool) return (bool)o;
            string s = toString(o).Trim().ToLower();
            return s == "true" || toDouble(s) != 0;
        }

        public static string Left(string s, int n)
        {
            s = s ?? "";
            // Null becomes empty, and an n at or above the length returns s unchanged; n must not
            // be negative, or Substring throws.
            return s.Length <= n ? s : s.Substring(0, n);
        }
        #endregion

        #region SQL literals and dates
        /// <summary>Quoted SQL string literal; comma 1 appends "," for VALUES lists.</summary>
        public static string C(object v, int comma = 1)
        {
            // Single quotes are doubled and null gives '', so O'Neil becomes 'O''Neil', with a
            // comma appended; any comma value other than 1 leaves it bare, as for the last value
            // of a list.
            return "'" + toString(v).Replace("'", "''") + "'" + (comma == 1 ? "," : "");
        }

        /// <summary>Unquoted numeric literal (0 when not a number); comma 1 appends ",".</summary>
        public static string N(object v, int comma = 1)
        {
            // Text that is not a number becomes 0. The invariant culture keeps the decimal point a
            // dot whatever the thread culture, so 12.5 is written 12.5 and never 12,5.
            return toDouble(v).ToString(CultureInfo.InvariantCulture) + (comma == 1 ? "," : "");
        }

        /// <summary>Quoted date literal, '1900-01-01' when empty or not a date; comma 1 appends ",".</summary>
        public static string D(string v, int comma = 1)
        {
            DateTime dt;
            // Only the date part is written, so any time in v is dropped; a value that parseDate
            // rejects, such as "" or "abc", becomes the 1900 date.
            return "'" + (parseDate(v, out dt) ? dt : new DateTime(1900, 1, 1)).ToString("yyyy-MM-dd") + "'" + (comma == 1 ? "," : "");
        }

        /// <summary>
        /// These patterns are tried in order with the invariant culture before the looser culture
        /// parse, so a text that matches one of them is read by that pattern and not by the
        /// culture's rules.
        /// </summary>
        static readonly string[] DateFormats = { "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyy/MM/dd", "yyyy/MM/dd HH:mm:ss",
            "dd.MM.yyyy", "dd/MM/yyyy", "dd/MM/yyyy HH:mm:ss", "yyyy-MM-ddTHH:mm:ss", "MMM d yyyy h:mmtt", "yyyyMMdd" };

        private static bool parseDate(object v, out DateTime dt)
        {
            if (v is DateTime) { dt = (DateTime)v; return true; }
            // Runs of whitespace collapse to one space, so text with doubled spaces still matches
            // the spaced patterns; when no pattern matches, the current culture parses it, which
            // Main sets to en-GB.
            string s = System.Text.RegularExpressions.Regex.Replace(toString(v).Trim(), @"\s+", " ");
            return DateTime.TryParseExact(s, DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt)
                || DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out dt);
        }

        /// <summary>
        /// "C": text for a datetime column, put inside quotes by the caller ("null" when empty);
        /// "Y": yyyy-MM-dd; "D": the display form dd/MM/yyyy; "R": a report formula Date(y,m,d).
        /// </summary>
        public static string formatDate(object v, string fmt)
        {
            DateTime dt;
            if (!parseDate(v, out dt))
                return fmt == "C" ? "null" : "";
            switch (fmt)
            {
                case "C": return dt.ToString("yyyy-MM-dd HH:mm:ss");
                case "Y": return dt.ToString("yyyy-MM-dd");
                // The quoted parts of the pattern are copied literally, so only the year, month
                // and day numbers are filled in between Date( and the closing bracket.
                case "R": return dt.ToString("'Date('yyyy','MM','dd')'");
                // Any code other than C, Y and R, including null or lower case, lands here. The /
                // is the current culture's date separator, which stays a slash under Main's en-GB.
                default: return dt.ToString("dd/MM/yyyy");
            }
        }

        /// <summary>False when the date lies after today.</summary>
        public static bool ValidateDate(string strDate)
        {
            DateTime dt;
            // Only the date parts are compared, so a later time today still passes; text that is
            // not a date also returns true.
            return !(parseDate(strDate, out dt) && dt.Date > DateTime.Today);
        }
        #endregion

        #region Logging
        private static void AppendLog(string strFile, string strText)
        {
            try
            {
                // The application base directory is used when the LogFolder setting is empty, and
                // the folder is created if it is missing; each call appends one line, ending in a
                // local timestamp.
                string strFolder = LogFolder == "" ? AppDomain.CurrentDomain.BaseDirectory : LogFolder;
                Directory.CreateDirectory(strFolder);
                File.AppendAllText(Path.Combine(strFolder, strFile), strText + " : " + DateTime.Now.ToString("dd/MMM/yyyy  HH:mm") + Environment.NewLine);
            }
            catch (Exception)
            {
            }
        }

        public static void NoteError(string strMessage)
        {
            AppendLog("NoteError.txt", strMessage);
        }

        public static void WriteError(string strTag, string strDetail)
        {
            // The line reads tag : detail : timestamp; the callers in this class pass the
            // exception message as the tag.
            AppendLog("Error.txt", strTag + " : " + strDetail);
        }
        #endregion

        #region Data access
        public static SqlDataReader selectDataReader(string strSql, SqlConnection sqlcon, SqlTransaction sqltran = null)
        {
            // The reader is returned open on the caller's connection and transaction; the caller
            // reads it and closes it.
            return new SQLSERVER().ExecuteReader(strSql, sqlcon, sqltran);
        }

        public static DataTable selectDataTable(string strSql)
        {
            DataSet ds = selectDataSet(strSql);
            // Null when selectDataSet gives null or a set without tables.
            return ds == null || ds.Tables.Count == 0 ? null : ds.Tables[0];
        }

        public static DataSet selectDataSet(string strSql)
        {
            SqlConnection sqlcon = null;
            try
            {
                // The connection is closed in finally even when opening failed or the query threw;
                // a failed open gives null, and exceptions from the query are not caught here.
                if (!ConnectionDAL.openConnection(ref sqlcon))
                    return null;
                return new SQLSERVER().ExecuteDataSet(strSql, CommandType.Text, null, sqlcon, null);
            }
            finally
            {
                ConnectionDAL.closeConnection(ref sqlcon);
            }
        }

        public static string DataTableToJSONWithJavaScriptSerializer(DataTable dt)
        {
            JavaScriptSerializer jsSerializer = new JavaScriptSerializer();
            // The size limit is raised to the int maximum, so large tables are not refused short
            // of that; a null dt throws at dt.Rows.
            jsSerializer.MaxJsonLength = int.MaxValue;
            List<Dictionary<string, object>> parentRow = new List<Dictionary<string, object>>();
            // Each row becomes a dictionary keyed by column name, so the result is a JSON array
            // with one object per row.
            foreach (DataRow row in dt.Rows)
            {
                Dictionary<string, object> childRow = new Dictionary<string, object>();
                foreach (DataColumn col in dt.Columns)
                    childRow.Add(col.ColumnName, row[col]);
                parentRow.Add(childRow);
            }
            return jsSerializer.Serialize(parentRow);
        }

        /// <summary>
        /// Returns the first row's returnFields (the key field when empty) of table where
        /// keyField = value and extraWhere, each as text; null when no row is found.
        /// </summary>
        public static string[] SEEK(string strValue, string strKeyField, string strTable, string strWhere, string strFields, SqlConnection sqlcon, SqlTransaction sqltran)
        {
            // Only the key value is a parameter; the table, the field list and the extra filter go
            // into the text as given. With the fields empty it selects the key itself: SEEK("A1",
            // "Code", "Items", "", "", ...) runs select Code from Items where Code = @Value and
            // gives a one-element array.
            string strSql = "select " + (strFields.Trim() == "" ? strKeyField : strFields) + " from " + strTable + " where " + strKeyField + " = @Value" + (strWhere.Trim() == "" ? "" : " and " + strWhere);
            SqlCommand cmd = new SqlCommand(strSql, sqlcon, sqltran);
            cmd.Parameters.AddWithValue("@Value", strValue ?? "");
            SqlDataReader dr = cmd.ExecuteReader();
            try
            {
                // Only the first row is read; any further matches are ignored.
                if (!dr.Read())
                    return null;
                string[] strVals = new string[dr.FieldCount];
                for (int i = 0; i < dr.FieldCount; i++)
                    strVals[i] = toString(dr[i]);
                return strVals;
            }
            finally
            {
                // Closed in finally, so the connection is free for the caller's next command even
                // when reading a field throws.
                dr.Close();
            }
        }

        /// <summary>
        /// Gives the proposed number when it is free in table.column (under the filter), else the
        /// next number after the highest numeric one, zero-padded to the same width; "" on error.
        /// </summary>
        public static string CheckNewNo(string strDatabase, string strTable, string strNo, string strColumn, string strFilter, out string strOutMessage)
        {
            strOutMessage = "";
            SqlConnection sqlcon = null;
            try
            {
                // Sets the shared field, and it stays changed after this call returns.
                AC_DATABASE = strDatabase;
                ConnectionDAL.openConnection(ref sqlcon);
                return CheckNewNo(strTable, strNo, strColumn, strFilter, sqlcon, null);
            }
            catch (Exception ex)
            {
                // Errors raised here, such as from opening, come back in strOutMessage; errors
                // inside the other overload are only logged and show as "".
                strOutMessage = ex.Message;
                return "";
            }
            finally
            {
                ConnectionDAL.closeConnection(ref sqlcon);
            }
        }

        public static string CheckNewNo(string strTable, string strNo, string strColumn, string strFilter, SqlConnection sqlcon, SqlTransaction sqltran)
        {
            try
            {
                // Reads every value of the column under the filter and notes whether the proposal
                // is among them, ignoring case and surrounding spaces. It also keeps the largest
                // value that parses as a long. If proposal "0042" is taken and the highest numeric
                // value is "0107", the result is "0108". An empty proposal with a highest value of
                // 9 gives "10", since padding to length 0 adds nothing. A value such as "A12"
                // never raises the maximum.
                strNo = toString(strNo).Trim();
                // The filter follows where 1=1, so an empty filter needs no separate case.
                SqlDataReader dr = selectDataReader("select " + strColumn + " from " + strTable + " where 1=1 " + (strFilter.Trim() == "" ? "" : " and " + strFilter), sqlcon, sqltran);
                bool blnTaken = false;
                long lngMax = 0, lngNo;
                while (dr.Read())
                {
                    string strUsed = toString(dr[0]).Trim();
                    blnTaken = blnTaken || string.Equals(strUsed, strNo, StringComparison.OrdinalIgnoreCase);
                    if (long.TryParse(strUsed, out lngNo) && lngNo > lngMax)
                        lngMax = lngNo;
                }
                dr.Close();
                if (strNo != "" && !blnTaken)
                    return strNo;
                // PadLeft never shortens the number, so a taken "999" with a maximum of 999 gives
                // "1000".
                return (lngMax + 1).ToString().PadLeft(strNo.Length, '0');
            }
            catch (Exception ex)
            {
                // The error is logged to Error.txt and the result is "", which a caller must treat
                // as failure and not as a number.
                WriteError(ex.Message, "CheckNewNo " + strTable);
                return "";
            }
        }

        /// <summary>Checks the user and password against IConnectUsermast.</summary>
        public static bool ValidateUser(string strUserID, string strPassword, out string strOutMessage, SqlConnection sqlcon)
        {
            strOutMessage = "";
            // Only the first row for the user is checked, and the password must match the stored
            // text exactly, case included. A stored null reads as "", so it matches an empty or
            // null password.
            SqlCommand cmd = new SqlCommand("select PassWord from IConnectUsermast where UserId = @UserId", sqlcon);
            cmd.Parameters.AddWithValue("@UserId", strUserID ?? "");
            SqlDataReader dr = cmd.ExecuteReader();
            if (!dr.Read())
                strOutMessage = "Invalid User";
            else if (toString(dr["PassWord"]) != (strPassword ?? ""))
                strOutMessage = "Invalid Password";
            dr.Close();
            // True only when neither message was set.
            return strOutMessage == "";
        }

        public static string getUserType(string strUserID, SqlConnection sqlcon)
        {
            SqlCommand cmd = new SqlCommand("select UserType from IConnectUsermast where UserId = @UserId", sqlcon);
            cmd.Parameters.AddWithValue("@UserId", strUserID ?? "");
            // An unknown user gives "", because a null from ExecuteScalar becomes empty text.
            return toString(cmd.ExecuteScalar());
        }

        /// <summary>Writes one UserWork row: who did what (A, E, D) to which document, and when.</summary>
        public static void AuditUpdate(string strCoCode, string strModule, string strDivision, string strDocCode, string strDocNo, string strRemarks, string strAction, string strUserID)
        {
            SqlConnection sqlcon = null;
            try
            {
                // The row is written on its own connection with no transaction, so it stays even
                // if the caller's transaction rolls back; a failed open writes nothing and reports
                // nothing.
                if (ConnectionDAL.openConnection(ref sqlcon))
                {
                    // Date and time go in as separate text columns of local time, to the minute,
                    // and the action code fills both cl_optag and cl_tag.
                    DMCreation.insert(new tbl_UserWork
                    {
                        cl_CoCode = strCoCode,
                        cl_type = strModule,
                        cl_trcd = strDocCode,
                        cl_trno = strDocNo,
                        cl_Description = strRemarks,
                        cl_optag = strAction,
                        cl_tag = strAction,
                        cl_userid = strUserID,
                        cl_date = DateTime.Now.ToString("yyyy-MM-dd"),
                        cl_time = DateTime.Now.ToString("HH:mm")
                    }, sqlcon, null);
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged; the caller gets no sign of them.
                WriteError(ex.Message, "AuditUpdate");
            }
            finally
            {
                ConnectionDAL.closeConnection(ref sqlcon);
            }
        }

        public static bool CallDueSaveEntry(List<tbl_Mledger> objMledger, string sVouchNo, List<DueArray> objDue, string strCompany, string strTrnType, string strAcYear, string strTrNo, string strRefNo, string strRefDt, SqlConnection sqlcon, SqlTransaction sqltran, out string strOutMessage)
        {
            // Only forwards to FaTranLedger, on the caller's connection and transaction.
            return new FaTranLedger().CallDueSaveEntry(objMledger, sVouchNo, objDue, strCompany, strTrnType, strAcYear, strTrNo, strRefNo, strRefDt, sqlcon, sqltran, out strOutMessage);
        }
        #endregion

        #region Scan and log tables
        private static DataTable StringTable(params string[] strColumns)
        {
            // Every column is of type string.
            DataTable dt = new DataTable("");
            foreach (string strColumn in strColumns)
                dt.Columns.Add(strColumn, typeof(string));
            return dt;
        }

        public static DataTable dtMANIFEST()
        {
            return StationScan.dtMANIFEST();
        }

        public static DataTable dtLOG()
        {
            // InsertLog reads these columns by name, so renaming one here must be matched there.
            return StringTable("Tr_Cod", "AWB_No", "TrDate", "TrTime", "TrStts", "RcvdBy", "Remrks", "CrCode", "TrnPCs", "TrWght", "BrCode", "AgCode", "CrtdBy");
        }

        public static DataTable dtBookLOG()
        {
            // BookLogUpdate reads these columns by name; unlike dtLOG there is no AgCode column.
            return StringTable("Tr_Cod", "BOOKNo", "TrDate", "TrTime", "TrStts", "RcvdBy", "Remrks", "CrCode", "TrnPCs", "TrWght", "BrCode", "CrtdBy");
        }

        public static DataTable dtCODSETTLEMENT()
        {
            return StringTable("AWBNo", "AWBAmt", "RcptAmt", "RcptType", "PayType", "RcvdBy", "ChqDtls", "AWBRemarks", "Refno", "slno", "VatApplicable");
        }

        /// <summary>Writes each dtLOG row as a LogFile tracking row.</summary>
        public static bool LogUpdate(DataTable dtLog, SqlConnection sqlcon, SqlTransaction sqltran)
        {
            // Same as AWBCheckIn without a check-in date, so cl_CrUpdate is null.
            return InsertLog(dtLog, null, sqlcon, sqltran);
        }

        public static bool AWBCheckIn(DataTable dtLog, string strCrDate, string strSys, SqlConnection sqlcon, SqlTransaction sqltran, out string strOutMessage)
        {
            // The message always stays empty; failure shows only in the returned bool.
            strOutMessage = "";
            return InsertLog(dtLog, strCrDate, sqlcon, sqltran);
        }

        private static bool InsertLog(DataTable dtLog, string strCrDate, SqlConnection sqlcon, SqlTransaction sqltran)
        {
            // An empty table gives false. Once an insert reports no rows, && skips every later
            // insert. With three rows where the second returns 0, rows one and two are attempted,
            // the third is skipped, and the result is false. The caller's transaction decides
            // whether the earlier rows are kept.
            bool blnDone = dtLog.Rows.Count > 0;
            foreach (DataRow dr in dtLog.Rows)
            {
                blnDone = blnDone && DMCreation.insert(new tbl_LogFile
                {
                    cl_TRCD = toString(dr["Tr_Cod"]),
                    cl_AWBNo = toString(dr["AWB_No"]),
                    cl_TransDate = toString(dr["TrDate"]),
                    cl_TransTime = toString(dr["TrTime"]),
                    cl_Status = toString(dr["TrStts"]),
                    cl_ReceivedBy = toString(dr["RcvdBy"]),
                    cl_Remarks = toString(dr["Remrks"]),
                    cl_Courier = toString(dr["CrCode"]),
                    cl_BranchCode = toString(dr["BrCode"]),
                    cl_AgentCode = toString(dr["AgCode"]),
                    cl_CreatedBy = toString(dr["CrtdBy"]),
                    cl_Active = "Y",
                    cl_CrUpdate = strCrDate
                }, sqlcon, sqltran) > 0;
            }
            return blnDone;
        }

        /// <summary>Writes each dtBookLOG row as a LogfileBooking row created by strUser.</summary>
        public static bool BookLogUpdate(DataTable dtBookLog, string strUser, SqlConnection sqlcon, SqlTransaction sqltran)
        {
            // Follows the same stop-at-first-failure rule as InsertLog; the creator comes from
            // strUser and not from a column, and CrSystem is fixed to ONLINE.
            bool blnDone = dtBookLog.Rows.Count > 0;
            foreach (DataRow dr in dtBookLog.Rows)
            {
                blnDone = blnDone && DMCreation.insert(new tbl_LogFileBooking
                {
                    cl_TRCD = toString(dr["Tr_Cod"]),
                    cl_BOOKNo = toString(dr["BOOKNo"]),
                    cl_TransDate = toString(dr["TrDate"]),
                    cl_TransTime = toString(dr["TrTime"]),
                    cl_Status = toString(dr["TrStts"]),
                    cl_ReceivedBy = toString(dr["RcvdBy"]),
                    cl_Remarks = toString(dr["Remrks"]),
                    cl_Courier = toString(dr["CrCode"]),
                    cl_BranchCode = toString(dr["BrCode"]),
                    cl_Active = "Y",
                    cl_CrSystem = "ONLINE",
                    cl_CreatedBy = strUser
                }, sqlcon, sqltran) > 0;
            }
            return blnDone;
        }

        /// <summary>Runs a scan procedure with the manifest rows and the header values.</summary>
        private static bool ScanProcedure(string strProcedure, DataTable dtManifest, string strRef, string strVeh, string strSys, string strTyp, SqlConnection sqlcon, SqlTransaction sqltran)
        {
            // The whole manifest table goes as a single parameter beside the four header strings;
            // AgentScan and GroupingSorting pass null for @TypDtls.
            SqlParameter[] param = new SqlParameter[]
            {
                new SqlParameter("@AWBDtls", dtManifest),
                new SqlParameter("@RefDtls", strRef),
                new SqlParameter("@VehDtls", strVeh),
                new SqlParameter("@SysDtls", strSys),
                new SqlParameter("@TypDtls", strTyp)
            };
            string strOutMessage;
            // True only when the procedure reports at least one changed row; the error text is
            // dropped, so a failure shows only as false.
            return new SQLSERVER().ExecuteNonQueryError(strProcedure, CommandType.StoredProcedure, param, sqlcon, sqltran, out strOutMessage) > 0;
        }

        public static bool HubScan(DataTable dtManifest, string strRef, string strVeh, string strSys, string strTyp, SqlConnection sqlcon, SqlTransaction sqltran)
        {
            return ScanProcedure("HubScan", dtManifest, strRef, strVeh, strSys, strTyp, sqlcon, sqltran);
        }

        public static bool AgentScan(DataTable dtManifest, string strRef, string strVeh, string strSys, SqlConnection sqlcon, SqlTransaction sqltran)
        {
            return ScanProcedure("AgentScan", dtManifest, strRef, strVeh, strSys, null, sqlcon, sqltran);
        }

        public static bool GroupingSorting(DataTable dtManifest, string strRef, string strVeh, string strSys, SqlConnection sqlcon, SqlTransaction sqltran)
        {
            return ScanProcedure("GroupingSorting", dtManifest, strRef, strVeh, strSys, null, sqlcon, sqltran);
        }
        #endregion
    }
}

// Named only in using lines of the first commit; no type of them is used.
namespace IxverenDMs { }
namespace SeldaRix.BLL { }
