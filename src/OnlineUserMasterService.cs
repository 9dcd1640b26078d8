/*
 * Maintains rows of the OnlineUserMaster table: saving a new online user, updating an existing
 * one, checking whether a UserID is taken and reading one user's details. Public methods that take
 * a database name store it in the shared static GlobalClass.AC_DATABASE before any connection is
 * opened, so every connection opened later in the same call comes after that assignment.
 * SaveOnlineUserMast runs ValidateData, then CheckExistingUserID, and only then inserts through
 * DMCreation.insert. Errors are caught and reported through a boolean or null result plus an out
 * message string rather than thrown.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace SeldaRix
{
    public class OnlineUserMasterService
    {
        /// <summary>
        /// Updates the user whose UserID matches objOnlineUserMast.cl_UserID. Returns true only
        /// when DMCreation.update reports at least one affected row; otherwise strOutString
        /// explains why, and an exception's message is appended after a '2'.
        /// </summary>
        public bool updateOnlineUser(tbl_OnlineUserMaster objOnlineUserMast, string strDatabase, out string strOutString)
        {
            bool blnResult = false;
            SqlConnection sqlcon = null;
            strOutString = "";
            try
            {
                GlobalClass.AC_DATABASE = strDatabase;
                if (ConnectionDAL.openConnection(ref sqlcon))
                {
                    // DMCreation.update receives a pair. Element 0 is the caller's object itself,
                    // so setting cl_Active to "1" also changes the caller's instance. Element 1
                    // carries only the UserID copied from it.
                    tbl_OnlineUserMaster[] objFilter = new tbl_OnlineUserMaster[2];
                    objFilter[0] = new tbl_OnlineUserMaster();
                    objFilter[0] = objOnlineUserMast;
                    objFilter[0].cl_Active = "1";

                    objFilter[1] = new tbl_OnlineUserMaster();
                    objFilter[1].cl_UserID = objOnlineUserMast.cl_UserID;
                    if (DMCreation.update(objFilter, sqlcon, null) > 0)
                    {
                        blnResult = true;

                    }
                    else
                        strOutString = "Error in Online User Master Insert";
                    ConnectionDAL.closeConnection(ref sqlcon);
                }
                return blnResult;
            }
            catch (Exception ex)
            {
                strOutString = strOutString + "2" + ex.Message;
                return blnResult;
            }
        }
        /// <summary>
        /// Validation and the duplicate check run before this method opens its connection, and each
        /// returns early with its own message in strOutString. The insert is given a null
        /// transaction, so it is not wrapped in one.
        /// </summary>
        public bool SaveOnlineUserMast(tbl_OnlineUserMaster objOnlineUserMast, string strDatabase, out string strOutString)
        {
            bool blnResult = false;
            SqlConnection sqlcon = null;
            SqlTransaction sqltran = null;
            strOutString = "";
            try
            {
                GlobalClass.AC_DATABASE = strDatabase;
                strOutString = "validation";
                if (!ValidateData(objOnlineUserMast, out strOutString))
                    return blnResult;


                // CheckExistingUserID returns true both for an existing UserID and for any error
                // during the check, so either case stops the save with strOutString explaining
                // which.
                if (CheckExistingUserID(objOnlineUserMast, out strOutString))
                {

                    return blnResult;
                }
                strOutString = "validation completed";
                if (ConnectionDAL.openConnection(ref sqlcon))
                {
                    if (DMCreation.insert(objOnlineUserMast, sqlcon, sqltran) > 0)
                    {
                        blnResult = true;

                    }
                    else
                        strOutString = "Error in Online User Master Insert";
                    ConnectionDAL.closeConnection(ref sqlcon);
                }
                return blnResult;
            }
            catch (Exception ex)
            {
                if (sqlcon != null)
                    ConnectionDAL.closeConnection(ref sqlcon);
                strOutString = strOutString + "2" + ex.Message;
                return blnResult;
            }
        }

        /// <summary>
        /// Because sqlcon starts as a local null, this method always opens and closes its own
        /// connection, and newCon records that; the result of openConnection is not checked.
        /// </summary>
        private bool CheckExistingUserID(tbl_OnlineUserMaster objCustDtls, out string strOutString)
        {
            string sqlSele;
            bool blnExist = false;
            bool newCon = false;
            strOutString = "";
            SqlConnection sqlcon = null;
            SqlTransaction sqltran = null;
            try
            {
                if (sqlcon == null)
                {
                    newCon = true;
                    ConnectionDAL.openConnection(ref sqlcon);
                }
                sqlSele = "select USerID  from OnlineUserMaster ";

                sqlSele = sqlSele + "where USerID=" + GlobalClass.C(objCustDtls.cl_UserID,0);

                SqlDataReader sqlReader = GlobalClass.selectDataReader(sqlSele, sqlcon, sqltran);

                // Only whether any row came back matters; the row that is read is not inspected.
                if (sqlReader.HasRows)
                {
                    sqlReader.Read();
                    blnExist = true;
                    strOutString = "User ID Already Exists";
                    sqlReader.Close();
                }
                else
                {
                    blnExist = false;
                }

                sqlReader.Close();
                if (newCon)
                    ConnectionDAL.closeConnection(ref sqlcon);

                return blnExist;
            }
            catch (Exception ex)
            {
                // Returns true on failure, so callers treat a UserID that could not be checked as
                // already taken.
                if (sqlcon != null)
                    ConnectionDAL.closeConnection(ref sqlcon);
                strOutString = "Error while checking User ID " + ex.Message;
                return true;
            }
        }
        /// <summary>
        /// The caller may pass an open connection and transaction so the check runs inside its own
        /// unit of work. When sqlcon is null, a connection is opened here and closed before
        /// returning; a caller's connection is left open. Any exception returns true, as in
        /// CheckExistingUserID.
        /// </summary>
        public bool IsUserExists(tbl_OnlineUserMaster objCustDtls, SqlConnection sqlcon, SqlTransaction sqltran)
        {
            bool blnResult = false;
            bool newCon = false;
            try
            {
                if (sqlcon == null)
                {
                    newCon = true;
                    ConnectionDAL.openConnection(ref sqlcon);
                }
                string qrySel = "select USerID  from OnlineUserMaster ";
                qrySel = qrySel + "where USerID=" + GlobalClass.C(objCustDtls.cl_UserID,0);
                SQLSERVER oDbLib = new SQLSERVER();
                SqlDataReader drCust = oDbLib.ExecuteReader(qrySel, sqlcon, sqltran);

                if (drCust.HasRows)
                    blnResult = true;
                drCust.Close();
                if (newCon)
                    ConnectionDAL.closeConnection(ref sqlcon);
                return blnResult;
            }
            catch (Exception ex)
            {
                if (newCon)
                    ConnectionDAL.closeConnection(ref sqlcon);
                return true;
            }
        }
        /// <summary>
        /// Checks required fields in a fixed order and reports only the first missing one. Returns
        /// true only when UserID, Accno, UserName, PWDAC and CustCity are all non-empty after
        /// GlobalClass.toString.
        /// </summary>
        private bool ValidateData(tbl_OnlineUserMaster objOnlineUserMast, out string strOutString)
        {
            bool blnResult = false;

            strOutString = "";
            if (GlobalClass.toString(objOnlineUserMast.cl_UserID) == "")
                strOutString = "UserID Not Mentioned";
            else if (GlobalClass.toString(objOnlineUserMast.cl_Accno) == "")
                strOutString = "Not a Valid Account No";
            else if (GlobalClass.toString(objOnlineUserMast.cl_UserName) == "")
                strOutString = "User Name Not Found";
            else if (GlobalClass.toString(objOnlineUserMast.cl_PWDAC) == "")
                strOutString = "User Name Not Found";
            else if (GlobalClass.toString(objOnlineUserMast.cl_CustCity) == "")
                strOutString = "Please Select City";
            else
                blnResult = true;
            return blnResult;
        }

        /// <summary>
        /// Returns null when no row matches, when the connection fails or when an exception occurs;
        /// with several matching rows, the last one's values are kept. A null DB throws from Trim
        /// before the try, so that exception reaches the caller. strRtnMsg is reassigned as each
        /// step passes, so whether the result is null, not the message, shows whether a user was
        /// found.
        /// </summary>
        public tbl_OnlineUserMaster selectUserDetails(string strUserID, string DB, out string strRtnMsg)
        {
            strRtnMsg = "";
            SqlConnection sqlcon = null;

            GlobalClass.AC_DATABASE = DB.Trim();
            tbl_OnlineUserMaster objCust = null;
            try
            {
                if (ConnectionDAL.openConnection(ref sqlcon))
                {
                    string qrySel = "select *  from  onlineusermaster cust where 1=1 ";

                    qrySel = qrySel + " and UserID=@UserID";
                    SqlParameter[] sqlParams = { new SqlParameter("@UserID", (object)strUserID ?? DBNull.Value) };

                    SQLSERVER oDbLib = new SQLSERVER();
                    DataSet dr = new DataSet();
                    strRtnMsg = "firstx" + qrySel;
                    dr = oDbLib.ExecuteDataSet(qrySel, CommandType.Text, sqlParams, sqlcon);
                    if (dr.Tables[0].Rows.Count > 0)
                    {
                        strRtnMsg = "secondx";
                        objCust = new tbl_OnlineUserMaster();
                        foreach (DataRow dr1 in dr.Tables[0].Rows)
                        {
                            strRtnMsg = "thridx";

                            objCust.cl_UserID = GlobalClass.toString(dr1["UserID"]);
                            objCust.cl_UserName = GlobalClass.toString(dr1["UserName"]);
                            objCust.cl_PWDAC = GlobalClass.toString(dr1["PWDAC"]);
                            objCust.cl_Accno = GlobalClass.toString(dr1["Accno"]);
                            objCust.cl_CustName = GlobalClass.toString(dr1["CustName"]);
                            objCust.cl_CPerson = GlobalClass.toString(dr1["CPerson"]);
                            objCust.cl_CustAddress = GlobalClass.toString(dr1["CustAddress"]);
                            objCust.cl_CustAddress1 = GlobalClass.toString(dr1["CustAddress1"]);
                            objCust.cl_CustCity = GlobalClass.toString(dr1["CustCity"]);
                            objCust.cl_CustPhone = GlobalClass.toString(dr1["CustPhone"]);
                            objCust.cl_CustMobile = GlobalClass.toString(dr1["CustMobile"]);
                            objCust.cl_CustEMail = GlobalClass.toString(dr1["CustEMail"]);

                            strRtnMsg = "fifthx";
                        }
                    }
                    else
                        strRtnMsg = "User information not found";
                    dr.Dispose();
                    strRtnMsg = "sisthx";
                    ConnectionDAL.closeConnection(ref sqlcon);
                }
                else
                    strRtnMsg = "Error in DB Connection";
                strRtnMsg = "seventhx";

                return objCust;
            }
            catch (Exception ex)
            {
                strRtnMsg = strRtnMsg + ex.Message;
                return null;
            }
        }

    }
}
