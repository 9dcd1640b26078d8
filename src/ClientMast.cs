/*
 * Reads and writes customer master records in the CustomerMast table through ADO.NET. Each lookup
 * method opens its own connection through ConnectionDAL, builds a SQL text query, copies the rows
 * into tbl_CustomerMast objects or a list wrapper, then closes the connection; the lookups report
 * failures through an out string message instead of throwing. GetPaymentMethod, IsCustomerExists
 * and getNextCustNo can run on a caller's connection, and the existence and numbering helpers open
 * and close their own when given null. insert holds a static lock while it computes the next
 * customer code and writes the row. selectDetails and update first set the shared
 * GlobalClass.AC_DATABASE value and only then open a connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using System.Web.UI;

namespace SeldaRix
{
    public class ClientMast
    {
        /// <summary>
        /// Lists the code and name of every customer under one account. strFilter is appended
        /// verbatim after ' and ', so it must be a complete SQL condition on CustomerMast columns;
        /// for example "CustName like 'A%'" gives ...where AccCode=... and CustName like 'A%'. The
        /// returned object is never null. Its customerList stays null when the connection fails,
        /// and strRtnMsg is empty on success.
        /// </summary>
        public ClientMastList selectAll(string strFilter, string strAccountNo, out string strRtnMsg)
        {
            strRtnMsg = "";

            SqlConnection sqlcon = null;
            ClientMastList objResp = new ClientMastList();
            try
            {
                if (ConnectionDAL.openConnection(ref sqlcon))
                {
                    string sqlSel = "select CustCode,CustName from CustomerMast where AccCode=" + GlobalClass.C(strAccountNo, 0);

                    // A filter that is empty after GlobalClass.toString adds nothing, so the
                    // account match is the only condition.
                    if (GlobalClass.toString(strFilter) != "") sqlSel += " and " + strFilter;
                    SQLSERVER SQLSERVERCOM = new SQLSERVER();
                    DataSet dsTables = new DataSet();
                    dsTables = SQLSERVERCOM.ExecuteDataSet(sqlSel, CommandType.Text, null, sqlcon);
                    // The array is sized from the row count up front, so i runs from 0 to Count-1
                    // and every slot is filled. Zero rows give an empty array rather than null.
                    objResp.customerList = new tbl_CustomerMast[dsTables.Tables[0].Rows.Count];

                    int i = 0;
                    tbl_CustomerMast objClient;
                    foreach (DataRow objRow in dsTables.Tables[0].Rows)
                    {
                        objClient = new tbl_CustomerMast();
                        objClient.cl_CustCode = GlobalClass.toString(objRow["CustCode"]);
                        objClient.cl_CustName = GlobalClass.toString(objRow["CustName"]);
                        objResp.customerList[i] = objClient;
                        i++;
                    }
                    dsTables.Dispose();
                    ConnectionDAL.closeConnection(ref sqlcon);
                }
                else strRtnMsg = "Error in DB Connection";
            }
            catch (Exception ex)
            {
                // On an exception the result is still returned, and its array may hold null slots
                // past the row that failed. Callers must check strRtnMsg, not the result, to
                // detect failure.
                strRtnMsg = ex.Message;
                return objResp;
            }
            return objResp;
        }

        /// <summary>
        /// Returns each distinct account code in ascending order. Unlike selectAll, the result is
        /// null both when no rows exist (message 'Not Found') and when the connection fails, so
        /// callers must test for null before reading clientAccountList.
        /// </summary>
        public ClientAccountList selectAccount(out string strRtnMsg)
        {
            strRtnMsg = "";

            SqlConnection sqlcon = null;
            ClientAccountList objResp = null;
            try
            {
                if (ConnectionDAL.openConnection(ref sqlcon))
                {
                    string sqlSel = "select distinct AccCode from CustomerMast order by AccCode";

                    SQLSERVER SQLSERVERCOM = new SQLSERVER();
                    DataSet dsTables = new DataSet();
                    dsTables = SQLSERVERCOM.ExecuteDataSet(sqlSel, CommandType.Text, null, sqlcon);

                    if (dsTables.Tables[0].Rows.Count > 0)
                    {
                        objResp = new ClientAccountList();
                        objResp.clientAccountList = new List<string>();
                        foreach (DataRow objRow in dsTables.Tables[0].Rows)
                        {
                            objResp.clientAccountList.Add(GlobalClass.toString(objRow["AccCode"]));

                        }
                    }
                    else strRtnMsg = "Not Found";

                    dsTables.Dispose();
                    ConnectionDAL.closeConnection(ref sqlcon);
                }
                else strRtnMsg = "Error in DB Connection";
            }
            catch (Exception ex)
            {
                strRtnMsg = ex.Message;
                return objResp;
            }
            return objResp;
        }

        /// <summary>
        /// Loads the full record for one customer code from the database named by Database. It
        /// returns null with 'Account information not found' when no row matches, and null with a
        /// connection message when the connection cannot be opened.
        /// </summary>
        public tbl_CustomerMast selectDetails(string argCustCode,string Database, out string strRtnMsg)
        {
            strRtnMsg = "";

            SqlConnection sqlcon = null;
            tbl_CustomerMast objResp = null;

            // GlobalClass.AC_DATABASE is a shared static value. It is assigned before the
            // connection is opened and never restored, so it stays set for all later code in the
            // process. A null Database throws here, outside the try, so that exception reaches the
            // caller.
            GlobalClass.AC_DATABASE = Database.Trim();
            try
            {
                if (ConnectionDAL.openConnection(ref sqlcon))
                {
                    // Because of top 1, the loop below runs at most once, so each field is
                    // assigned from a single row.
                    string sqlSel = "select top 1 *,convert(varchar,SignDate) as  JoinDate from CustomerMast cust ";

                    sqlSel += "where CustCode=" + GlobalClass.C(argCustCode, 0);

                    SQLSERVER SQLSERVERCOM = new SQLSERVER();
                    DataSet dsTables = new DataSet();
                    dsTables = SQLSERVERCOM.ExecuteDataSet(sqlSel, CommandType.Text, null, sqlcon);


                    if (dsTables.Tables[0].Rows.Count > 0)
                    {
                        objResp = new tbl_CustomerMast();
                        foreach (DataRow objRow in dsTables.Tables[0].Rows)
                        {
                            objResp.cl_CustCode = GlobalClass.toString(objRow["CustCode"]);
                            objResp.cl_CustType = GlobalClass.toString(objRow["CustType"]);
                            objResp.cl_AccCode = GlobalClass.toString(objRow["AccCode"]);
                            objResp.cl_CustName = GlobalClass.toString(objRow["CustName"]);
                            // SignDate goes through Convert.ToDateTime, so a NULL SignDate throws
                            // InvalidCastException. The catch then returns the object with only
                            // the fields set before this line. In the yyyy/MM/dd pattern the
                            // slashes are the current culture's date separator, not literal
                            // characters.
                            objResp.cl_SignDate = Convert.ToDateTime(objRow["SignDate"]).ToString("yyyy/MM/dd");
                            objResp.cl_Hub = GlobalClass.toString(objRow["Hub"]);
                            objResp.cl_CPerson = GlobalClass.toString(objRow["CPerson"]);
                            objResp.cl_Department = GlobalClass.toString(objRow["Department"]);
                            objResp.cl_CustAddress = GlobalClass.toString(objRow["CustAddress"]);
                            objResp.cl_CustAddress1 = GlobalClass.toString(objRow["CustAddress1"]);
                            objResp.cl_CustCity = GlobalClass.toString(objRow["CustCity"]);
                            objResp.cl_CustCountry = GlobalClass.toString(objRow["CustCountry"]);
                            objResp.cl_CustPOBox = GlobalClass.toString(objRow["CustPOBox"]);
                            objResp.cl_Route = GlobalClass.toString(objRow["Route"]);
                            objResp.cl_CustPhone = GlobalClass.toString(objRow["CustPhone"]);
                            objResp.cl_CustMobile = GlobalClass.toString(objRow["CustMobile"]);
                            objResp.cl_CustFax = GlobalClass.toString(objRow["CustFax"]);
                            objResp.cl_CustEMail = GlobalClass.toString(objRow["CustEMail"]);
                            objResp.cl_CustAMail = GlobalClass.toString(objRow["CustAMail"]);
                            objResp.cl_CustWebSite = GlobalClass.toString(objRow["CustWebSite"]);
                            objResp.cl_CustLocation = GlobalClass.toString(objRow["CustLocation"]);
                            objResp.cl_CustNote = GlobalClass.toString(objRow["CustNote"]);
                            objResp.cl_AcContact = GlobalClass.toString(objRow["AcContact"]);
                            objResp.cl_AcMail = GlobalClass.toString(objRow["AcMail"]);
                            objResp.cl_CustAlert = GlobalClass.toString(objRow["CustAlert"]);
                            objResp.cl_SManCode = GlobalClass.toString(objRow["SManCode"]);
                            objResp.cl_OprTiming = GlobalClass.toString(objRow["OprTiming"]);
                            objResp.cl_LicenseNo = GlobalClass.toString(objRow["LicenseNo"]);
                            objResp.cl_TaxRegNo = GlobalClass.toString(objRow["TaxRegNo"]);
                            objResp.cl_IdCardNo = GlobalClass.toString(objRow["IdCardNo"]);
                            objResp.cl_TariffAc = GlobalClass.toString(objRow["TariffAc"]);
                            objResp.cl_CrDays = GlobalClass.toString(objRow["CrDays"]);
                            objResp.cl_CrLimit = GlobalClass.toString(objRow["CrLimit"]);
                            // From PayMode onward, values are trimmed, which drops trailing
                            // padding such as a fixed-width char column returns; for example 'Y
                            // ' becomes 'Y'. The fields above keep any padding.
                            objResp.cl_PayMode = GlobalClass.toString(objRow["PayMode"]).Trim();
                            objResp.cl_AccType = GlobalClass.toString(objRow["AccType"]).Trim();
                            objResp.cl_DtInv = GlobalClass.toString(objRow["DtInv"]).Trim();
                            objResp.cl_iConnect = GlobalClass.toString(objRow["iConnect"]).Trim();
                            objResp.cl_Star = GlobalClass.toString(objRow["Star"]).Trim();
                            objResp.cl_Blocked = GlobalClass.toString(objRow["Blocked"]).Trim();
                            objResp.cl_Active = GlobalClass.toString(objRow["Active"]).Trim();
                            objResp.cl_GPA = GlobalClass.toString(objRow["GPA"]).Trim();
                            objResp.cl_FSC = GlobalClass.toString(objRow["FSC"]).Trim();
                            objResp.cl_VAT = GlobalClass.toString(objRow["VAT"]).Trim();
                            objResp.cl_AlertType = GlobalClass.toString(objRow["AlertType"]).Trim();
                            objResp.cl_SaleArea = GlobalClass.toString(objRow["SaleArea"]).Trim();
                            objResp.cl_InsApp = GlobalClass.toString(objRow["InsApp"]).Trim();
                            objResp.cl_TariffIAc = GlobalClass.toString(objRow["TariffIAc"]).Trim();
                            objResp.cl_CustCityName = GlobalClass.toString(objRow["CustCityName"]).Trim();
                            objResp.cl_CustCountryName = GlobalClass.toString(objRow["CustCountryName"]).Trim();
                            objResp.cl_Tax = GlobalClass.toString(objRow["Tax"]).Trim();
                            objResp.cl_FRate = GlobalClass.toString(objRow["FRate"]).Trim();
                            objResp.cl_TariffInclusive = GlobalClass.toString(objRow["TariffInclusive"]).Trim();
                            objResp.cl_PODBilling = GlobalClass.toString(objRow["PODBilling"]).Trim();
                            objResp.cl_BankName = GlobalClass.toString(objRow["BankName"]);
                            objResp.cl_IBANNo = GlobalClass.toString(objRow["IBANNo"]);
                        }
                    }
                    else strRtnMsg = "Account information not found";

                    dsTables.Dispose();
                    ConnectionDAL.closeConnection(ref sqlcon);
                }
                else strRtnMsg = "Error in DB Connection";
            }
            catch (Exception ex)
            {
                // objResp is null here if the failure came before the row was read, or partly
                // filled if it came inside the loop.
                strRtnMsg = ex.Message;
                return objResp;
            }
            return objResp;
        }

        /// <summary>
        /// Loads one customer row by account code instead of customer code. Several customers can
        /// share an account, and with top 1 and no order by, SQL Server makes no fixed choice of
        /// which row comes back. It fills the same fields as selectDetails except CustFax,
        /// AcContact, AcMail, TariffInclusive and PODBilling, which are left unset, and it does not
        /// change GlobalClass.AC_DATABASE.
        /// </summary>
        public tbl_CustomerMast selectAccountDetails(string strAccountNo, out string strRtnMsg)
        {
            strRtnMsg = "";

            SqlConnection sqlcon = null;
            tbl_CustomerMast objResp = null;

            try
            {
                if (ConnectionDAL.openConnection(ref sqlcon))
                {
                    // 'where 1=1' lets every further condition start with ' and '.
                    string sqlSel = "select top 1 *,SignDate from CustomerMast cust where 1=1  ";

                    sqlSel += " and acccode=" + GlobalClass.C(strAccountNo, 0);

                    SQLSERVER SQLSERVERCOM = new SQLSERVER();
                    DataSet dsTables = new DataSet();
                    dsTables = SQLSERVERCOM.ExecuteDataSet(sqlSel, CommandType.Text, null, sqlcon);

                    if (dsTables.Tables[0].Rows.Count > 0)
                    {
                        objResp = new tbl_CustomerMast();
                        foreach (DataRow objRow in dsTables.Tables[0].Rows)
                        {
                            objResp.cl_CustCode = GlobalClass.toString(objRow["CustCode"]);
                            objResp.cl_CustType = GlobalClass.toString(objRow["CustType"]);
                            objResp.cl_AccCode = GlobalClass.toString(objRow["AccCode"]);
                            objResp.cl_CustName = GlobalClass.toString(objRow["CustName"]);
                            objResp.cl_SignDate = Convert.ToDateTime(objRow["SignDate"]).ToString("yyyy/MM/dd");
                            objResp.cl_Hub = GlobalClass.toString(objRow["Hub"]);
                            objResp.cl_CPerson = GlobalClass.toString(objRow["CPerson"]);
                            objResp.cl_Department = GlobalClass.toString(objRow["Department"]);
                            objResp.cl_CustAddress = GlobalClass.toString(objRow["CustAddress"]);
                            objResp.cl_CustAddress1 = GlobalClass.toString(objRow["CustAddress1"]);
                            objResp.cl_CustCity = GlobalClass.toString(objRow["CustCity"]);
                            objResp.cl_CustCountry = GlobalClass.toString(objRow["CustCountry"]);
                            objResp.cl_CustPOBox = GlobalClass.toString(objRow["CustPOBox"]);
                            objResp.cl_Route = GlobalClass.toString(objRow["Route"]);
                            objResp.cl_CustPhone = GlobalClass.toString(objRow["CustPhone"]);
                            objResp.cl_CustMobile = GlobalClass.toString(objRow["CustMobile"]);
                            objResp.cl_CustEMail = GlobalClass.toString(objRow["CustEMail"]);
                            objResp.cl_CustAMail = GlobalClass.toString(objRow["CustAMail"]);
                            objResp.cl_CustWebSite = GlobalClass.toString(objRow["CustWebSite"]);
                            objResp.cl_CustLocation = GlobalClass.toString(objRow["CustLocation"]);
                            objResp.cl_CustNote = GlobalClass.toString(objRow["CustNote"]);
                            objResp.cl_CustAlert = GlobalClass.toString(objRow["CustAlert"]);
                            objResp.cl_SManCode = GlobalClass.toString(objRow["SManCode"]);
                            objResp.cl_OprTiming = GlobalClass.toString(objRow["OprTiming"]);
                            objResp.cl_LicenseNo = GlobalClass.toString(objRow["LicenseNo"]);
                            objResp.cl_TaxRegNo = GlobalClass.toString(objRow["TaxRegNo"]);
                            objResp.cl_IdCardNo = GlobalClass.toString(objRow["IdCardNo"]);
                            objResp.cl_TariffAc = GlobalClass.toString(objRow["TariffAc"]);
                            objResp.cl_CrDays = GlobalClass.toString(objRow["CrDays"]);
                            objResp.cl_CrLimit = GlobalClass.toString(objRow["CrLimit"]);
                            objResp.cl_PayMode = GlobalClass.toString(objRow["PayMode"]).Trim();
                            objResp.cl_AccType = GlobalClass.toString(objRow["AccType"]).Trim();
                            objResp.cl_DtInv = GlobalClass.toString(objRow["DtInv"]).Trim();
                            objResp.cl_iConnect = GlobalClass.toString(objRow["iConnect"]).Trim();
                            objResp.cl_Star = GlobalClass.toString(objRow["Star"]).Trim();
                            objResp.cl_Blocked = GlobalClass.toString(objRow["Blocked"]).Trim();
                            objResp.cl_Active = GlobalClass.toString(objRow["Active"]).Trim();
                            objResp.cl_GPA = GlobalClass.toString(objRow["GPA"]).Trim();
                            objResp.cl_FSC = GlobalClass.toString(objRow["FSC"]).Trim();
                            objResp.cl_VAT = GlobalClass.toString(objRow["VAT"]).Trim();
                            objResp.cl_AlertType = GlobalClass.toString(objRow["AlertType"]).Trim();
                            objResp.cl_InsApp = GlobalClass.toString(objRow["InsApp"]).Trim();
                            objResp.cl_TariffIAc = GlobalClass.toString(objRow["TariffIAc"]).Trim();
                            objResp.cl_CustCityName = GlobalClass.toString(objRow["CustCityName"]).Trim();
                            objResp.cl_CustCountryName = GlobalClass.toString(objRow["CustCountryName"]).Trim();
                            objResp.cl_Tax = GlobalClass.toString(objRow["Tax"]).Trim();
                            objResp.cl_FRate = GlobalClass.toString(objRow["FRate"]).Trim();
                            objResp.cl_SaleArea = GlobalClass.toString(objRow["SaleArea"]).Trim();
                            objResp.cl_BankName = GlobalClass.toString(objRow["BankName"]);
                            objResp.cl_IBANNo = GlobalClass.toString(objRow["IBANNo"]);
                        }
                    }
                    else strRtnMsg = "Account information not found";

                    dsTables.Dispose();
                    ConnectionDAL.closeConnection(ref sqlcon);
                }
                else strRtnMsg = "Error in DB Connection";
            }
            catch (Exception ex)
            {
                strRtnMsg = ex.Message;
                return objResp;
            }
            return objResp;
        }

        /// <summary>
        /// Returns the PayMode of the customer whose custcode equals strAccCode. It uses the
        /// caller's open connection and neither opens nor closes it. When a transaction is given,
        /// it uses the transaction-aware ExecuteReader overload so the read runs inside that
        /// transaction. It returns the same empty string when no row matches and when any exception
        /// occurs.
        /// </summary>
        public string GetPaymentMethod(string strAccCode, SqlConnection sqlcon, SqlTransaction sqltran)
        {
            string strRtnValue = "";
            try
            {
                string strQry = "select PayMode from CustomerMast ";

                strQry = strQry + " where custcode=" + GlobalClass.C(strAccCode, 0);

                SQLSERVER PSCOM = new SQLSERVER();
                SqlDataReader dr;
                if (sqltran == null) dr = PSCOM.ExecuteReader(strQry, sqlcon);
                else dr = PSCOM.ExecuteReader(strQry, sqlcon, sqltran);

                // Only the first matching row is read.
                if (dr.HasRows)
                {
                    dr.Read();
                    strRtnValue = GlobalClass.toString(dr["PayMode"]);
                }
                // The reader is closed before returning so that the caller's connection is free
                // for its next command.
                dr.Close();

                return strRtnValue;
            }
            catch (Exception)
            {
                return strRtnValue;
            }
        }

        /// <summary>
        /// Reports whether any customer already has this CustName and CPerson; both must match.
        /// With a null connection it opens its own, tracked by blnOpenCon, and closes it
        /// afterwards, while a caller's connection is left open. Unlike the lookups above, errors
        /// are rethrown once the self-opened connection is closed.
        /// </summary>
        public bool IsCustomerExists(tbl_CustomerMast objCustDtls, SqlConnection sqlcon, SqlTransaction sqltran)
        {
            bool blnRtnValue = false;
            bool blnOpenCon = false;
            try
            {
                if (sqlcon == null)
                {
                    blnOpenCon = true;
                    ConnectionDAL.openConnection(ref sqlcon);
                }
                string strQry = "select CustCode  from CustomerMast ";

                strQry = strQry + "where CustName=" + GlobalClass.C(objCustDtls.cl_CustName, 0) + " and CPerson=" + GlobalClass.C(objCustDtls.cl_CPerson, 0);

                SQLSERVER PSCOM = new SQLSERVER();
                SqlDataReader dr;
                dr = PSCOM.ExecuteReader(strQry, sqlcon, sqltran);

                // Any row at all counts as existing; the matching codes themselves are not read.
                if (dr.HasRows)
                    blnRtnValue = true;
                dr.Close();
                if (blnOpenCon)
                    ConnectionDAL.closeConnection(ref sqlcon);
                return blnRtnValue;
            }
            catch (Exception)
            {
                if (blnOpenCon)
                    ConnectionDAL.closeConnection(ref sqlcon);
                throw;
            }
        }

        /// <summary>
        /// Computes the next customer code as one more than the largest numeric CustCode,
        /// zero-padded to at least four digits. A largest code of 41 gives '0042', 12345 gives
        /// '12346', and a table with no numeric codes gives isnull(...,0)+1, which is '0001'. With
        /// a null connection it opens and closes its own. On an exception the catch returns
        /// whatever strRtnValue holds, which starts as '0'.
        /// </summary>
        public string getNextCustNo(SqlConnection sqlcon)
        {
            string strRtnValue = "0";
            bool blnOpenCon = false;
            try
            {
                if (sqlcon == null)
                {
                    blnOpenCon = true;
                    ConnectionDAL.openConnection(ref sqlcon);
                }
                // Converting to numeric(8) compares codes as numbers, so '0100' ranks above '99',
                // where a text max would pick '99'. The ISNUMERIC filter leaves non-numeric codes
                // out of the max.
                string strQry = "select isnull(max(convert(numeric(8),CustCode)),0) from  CustomerMast";
                strQry += " where ISNUMERIC(CustCode)=1   ";

                SqlDataReader dr = GlobalClass.selectDataReader(strQry, sqlcon);
                if (dr.HasRows)
                {
                    dr.Read();
                    strRtnValue = GlobalClass.toString(dr[0]);
                    // The value goes through toString and toInt before one is added, so 41 becomes
                    // 42.
                    strRtnValue = (GlobalClass.toInt(strRtnValue) + 1).ToString();
                }
                else
                {
                    strRtnValue = "1";
                }
                dr.Close();

                // The {0:0000} format pads to four digits but never shortens longer numbers.
                strRtnValue = string.Format("{0:0000}", GlobalClass.toInt(strRtnValue));

                if (blnOpenCon)
                    ConnectionDAL.closeConnection(ref sqlcon);

                return strRtnValue;

            }
            catch (Exception)
            {
                if (blnOpenCon)
                    ConnectionDAL.closeConnection(ref sqlcon);
                return strRtnValue;
            }
        }


        /// <summary>
        /// Because the field is static, one lock object is shared by every ClientMast instance in
        /// the process. insert holds it from reading the highest code until the new row is written,
        /// so two threads cannot take the same number. The lock covers threads in this process
        /// only.
        /// </summary>
        private static readonly object objCustNoLock = new object();

        /// <summary>
        /// Creates a customer under the next free code. It returns true, with that code in
        /// strCustCode, when DMCreation.insert reports more than zero rows. objReq.cl_CustCode is
        /// overwritten before the write, even if the write then fails. When the connection cannot
        /// be opened it returns false with both out strings empty.
        /// </summary>
        public bool insert(tbl_CustomerMast objReq, GlobalClass.UserCredentials objUserCred, out string strCustCode, out string strOutString)
        {
            bool blnRtnValue = false;
            SqlConnection sqlcon = null;
            strOutString = "";
            strCustCode = "";

            try
            {
                if (ConnectionDAL.openConnection(ref sqlcon))
                {
                    lock (objCustNoLock)
                    {
                        // Number generation and the insert use the same connection inside the
                        // lock, so the code read here is the one written below.
                        objReq.cl_CustCode = getNextCustNo(sqlcon);
                        if (DMCreation.insert(objReq, sqlcon, null) > 0)
                        {
                            strCustCode = objReq.cl_CustCode;
                            blnRtnValue = true;
                        }
                        else
                        {
                            strOutString = "Error in Create Customer Master";
                        }
                    }
                    ConnectionDAL.closeConnection(ref sqlcon);
                }
                return blnRtnValue;
            }
            catch (Exception ex)
            {
                if (sqlcon != null) ConnectionDAL.closeConnection(ref sqlcon);
                // The exception text is appended after a comma. A failure with no earlier message
                // therefore yields a leading comma followed by the text, for example ',Timeout
                // expired.'
                strOutString = strOutString + "," + ex.Message;
                return blnRtnValue;
            }
        }

        /// <summary>
        /// Saves the changed fields of an existing customer in the database named by Database, then
        /// writes an audit entry when the update affects at least one row. strCustCode simply
        /// echoes objReq.cl_CustCode. As in selectDetails, the shared GlobalClass.AC_DATABASE is
        /// set first and left set, and a null Database throws before the try.
        /// </summary>
        public bool update(tbl_CustomerMast objReq, GlobalClass.UserCredentials objUserCred, string Database, out string strCustCode, out string strOutString)
        {
            bool blnRtnValue = false;
            SqlConnection sqlcon = null;
            strOutString = "";
            string strEventActivity = "";
            strCustCode = objReq.cl_CustCode;

            GlobalClass.AC_DATABASE = Database.Trim();

            try
            {
                if (ConnectionDAL.openConnection(ref sqlcon))
                {
                    // The audit text records the blocked flag, city and active flag in that order.
                    // For example, Blocked 'N', city '12' and Active 'Y' give
                    // ',Block:N,Org:12,Act:Y', with a leading comma.
                    strEventActivity = strEventActivity + ",Block:" + objReq.cl_Blocked;
                    strEventActivity = strEventActivity + ",Org:" + objReq.cl_CustCity;
                    strEventActivity = strEventActivity + ",Act:" + objReq.cl_Active;

                    // DMCreation.update receives two rows. Element 0 is the caller's object
                    // itself, holding the new values; the freshly created object is replaced at
                    // once. Element 1 is a new object carrying only the customer code.
                    tbl_CustomerMast[] objRows = new tbl_CustomerMast[2];
                    objRows[0] = new tbl_CustomerMast();
                    objRows[0] = objReq;
                    objRows[1] = new tbl_CustomerMast();
                    objRows[1].cl_CustCode = objReq.cl_CustCode;

                    if (DMCreation.update(objRows, sqlcon, null) > 0)
                    {
                        blnRtnValue = true;
                        // The audit entry is written only after a successful update, keyed by the
                        // customer code and the acting user's ID.
                        GlobalClass.AuditUpdate("01", "CLI", "", "CLI", objReq.cl_CustCode, strEventActivity, "E", objUserCred.UserID);

                    }

                    ConnectionDAL.closeConnection(ref sqlcon);
                }
                return blnRtnValue;
            }
            catch (Exception ex)
            {
                // The message holds the exception text. The result is true only if the update had
                // already succeeded before the exception.
                strOutString = ex.Message;
                return blnRtnValue;
            }
        }
    }

    /// <summary>
    /// Wraps the customer array returned by selectAll. customerList is null until selectAll assigns
    /// it, and selectAll skips that assignment when the connection fails.
    /// </summary>
    public class ClientMastList
    {
        tbl_CustomerMast[] cmw;

        public tbl_CustomerMast[] customerList
        {
            get { return cmw; }
            set { cmw = value; }
        }
    }

    /// <summary>
    /// Holds a numeric status together with an error code and message as public fields.
    /// </summary>
    public class ClientCreationResponse
    {
        public int status;
        public string ErrorCode;
        public string ErrorMessage;
    }



    /// <summary>
    /// Wraps the account codes from selectAccount. When no account exists, selectAccount returns
    /// null rather than an instance with an empty list.
    /// </summary>
    public class ClientAccountList
    {
        List<string> cmx;

        public List<string> clientAccountList
        {
            get { return cmx; }
            set { cmx = value; }
        }
    }
}
