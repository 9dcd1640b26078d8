/*
 * Reads, checks and maintains account master rows in the AccMst table, reporting failures through
 * out-string messages rather than exceptions. The select methods build SQL text and run it through
 * SQLSERVER, mapping each row onto tbl_AccMst objects. insert, update and delete first run
 * ValidateData and then set GlobalClass.AC_DATABASE. After that they open a connection and run a
 * single DMCreation call inside a transaction, committing and writing an audit entry only when
 * that call reports more than zero. delete also refuses when isEntryExist finds Mledger rows for
 * the code.
 */
using System.Data.SqlClient;
using System.Data;

namespace SeldaRix
{
    public class FAMstrAccountHead
    {
        
        /// <summary>
        /// Returns the code and name of AccMst rows for one account code, narrowed further by
        /// strFilter when it is given. If the connection fails, or an exception occurs before the
        /// array is built, the returned list's accmastrList stays null and strRtnMsg holds the
        /// reason.
        /// </summary>
        public AccMasterList selectAll(string strFilter,string strAccountNo, out string strRtnMsg)
        {
            strRtnMsg = "";
            SqlConnection objConn = null;
            AccMasterList objAccMasters = new AccMasterList();
            try
            {
                if (ConnectionDAL.openConnection(ref objConn))
                {
                    // Name is aliased to AcName, and the row loop below reads that alias, so the
                    // two must change together.
                    string strSelect = "select AcCode,Name AcName from AccMst where AcCode=" + GlobalClass.C(strAccountNo,0);
                    // strFilter is appended as-is after "and", so it must be a complete SQL
                    // condition on AccMst columns. When it is empty, only the account code filters
                    // the rows.
                    if (GlobalClass.toString(strFilter) != "")
                        strSelect = strSelect + " and " + strFilter;
                   
                    SQLSERVER objScl = new SQLSERVER();
                    DataSet objDs = new DataSet();
                    objDs = objScl.ExecuteDataSet(strSelect, CommandType.Text, null, objConn);
                    // The array is sized to the row count, so intRow fills it exactly. A query
                    // with zero rows yields an empty array, not null.
                    objAccMasters.accmastrList = new tbl_AccMst[objDs.Tables[0].Rows.Count];
                    int intRow = 0; tbl_AccMst objAccMaster;
                    foreach (DataRow objDr in objDs.Tables[0].Rows)
                    {
                        objAccMaster = new tbl_AccMst();
                        objAccMaster.cl_accode = GlobalClass.toString(objDr["AcCode"]);
                        objAccMaster.cl_name = GlobalClass.toString(objDr["AcName"]);
                        objAccMasters.accmastrList[intRow] = objAccMaster;
                        intRow++;
                    }
                    objDs.Dispose();
                    ConnectionDAL.closeConnection(ref objConn);
                }
                else
                    strRtnMsg = "Error in DB Connection";

                return objAccMasters;
            }
            catch (System.Exception eX)
            {
                strRtnMsg = eX.Message;
                return objAccMasters;
            }
        }
        /// <summary>
        /// Loads every mapped column of one account into a tbl_AccMst. GlobalClass.AC_DATABASE is
        /// assigned before the connection opens, the same order that insert, update and delete
        /// follow. Returns null with "Account information not found" when no row matches, so
        /// callers must check for null before use.
        /// </summary>
        public tbl_AccMst selectAccountDetails(string strAccountNo, string strDatabase,out string strRtnMsg)
        {
            strRtnMsg = "";
            SqlConnection objConn = null;
            tbl_AccMst objAccMaster = null;
            try
            {
                GlobalClass.AC_DATABASE = strDatabase;
                if (ConnectionDAL.openConnection(ref objConn))
                {
                    string strSelect = "select * from AccMst where accode =" + GlobalClass.C(strAccountNo, 0);
                    SQLSERVER objScl = new SQLSERVER();
                    SqlDataReader drObj = objScl.ExecuteReader(strSelect, CommandType.Text, null, objConn);
                    if (drObj.HasRows)
                    {
                        objAccMaster = new tbl_AccMst();
                        // All rows write into the same object, so if several rows match the code,
                        // the last row read is what is returned.
                        while (drObj.Read())
                        {
                            objAccMaster.cl_accode = GlobalClass.toString(drObj["accode"]);
                            objAccMaster.cl_name = GlobalClass.toString(drObj["name"]);
                            objAccMaster.cl_grpcd = GlobalClass.toString(drObj["grpcd"]);
                            objAccMaster.cl_ccode = GlobalClass.toString(drObj["ccode"]);
                            objAccMaster.cl_curcode= GlobalClass.toString(drObj["curcode"]);
                            objAccMaster.cl_buyrate = GlobalClass.toString(drObj["buyrate"]);
                            objAccMaster.cl_sellrate = GlobalClass.toString(drObj["sellrate"]);
                            objAccMaster.cl_cperson = GlobalClass.toString(drObj["cperson"]);
                            objAccMaster.cl_add1 = GlobalClass.toString(drObj["add1"]);
                            objAccMaster.cl_Country = GlobalClass.toString(drObj["country"]);
                            objAccMaster.cl_tel = GlobalClass.toString(drObj["tel"]);
                            objAccMaster.cl_tel1 = GlobalClass.toString(drObj["tel1"]);
                            objAccMaster.cl_tel2 = GlobalClass.toString(drObj["tel2"]);
                            objAccMaster.cl_faX = GlobalClass.toString(drObj["fax"]);
                            objAccMaster.cl_email = GlobalClass.toString(drObj["email"]);
                            objAccMaster.cl_slman = GlobalClass.toString(drObj["slman"]);
                            objAccMaster.cl_blocked = GlobalClass.toString(drObj["blocked"]);
                            objAccMaster.cl_slloc = GlobalClass.toString(drObj["slloc"]);
                            objAccMaster.cl_crdays = GlobalClass.toString(drObj["crdays"]);
                            objAccMaster.cl_crlimit = GlobalClass.toString(drObj["crlimit"]);
                            objAccMaster.cl_crdays = GlobalClass.toString(drObj["crdays"]);
                            objAccMaster.cl_notes = GlobalClass.toString(drObj["notes"]);
                            objAccMaster.cl_activedt = GlobalClass.toString(drObj["activedt"]);
                            objAccMaster.cl_REFAC = GlobalClass.toString(drObj["refac"]);
                        }
                    }
                    else
                        strRtnMsg = "Account information not found";
                    drObj.Close();
                    ConnectionDAL.closeConnection(ref objConn);
                }
                else
                    strRtnMsg = "Error in DB Connection";
                
                return objAccMaster;
            }
            catch (System.Exception eX)
            {
                strRtnMsg = eX.Message;
                return objAccMaster;
            }
        }

        /// <summary>
        /// Reports whether Mledger holds any row with this account code. mycon starts as null, so
        /// the method always opens and then closes its own connection and passes a null
        /// transaction. On failure it closes the connection and rethrows, and delete's catch block
        /// turns that into a message.
        /// </summary>
        private bool isEntryExist(string strCode)
        {
            string strSql;
            bool isAlreadyExist = false;
            bool isNew = false;
            SqlConnection mycon = null;
            SqlTransaction sqlTrans = null;
            try
            {
               if (mycon == null)
                {
                    isNew = true;
                    ConnectionDAL.openConnection(ref mycon);
                }
                // Single quotes are doubled so the code stays inside one SQL literal. For example,
                // A'1 becomes 'A''1'.
                strSql = "select AcCode from Mledger where accode  = '" + (strCode ?? "").Replace("'", "''") + "'";

                System.Data.SqlClient.SqlDataReader drObj = GlobalClass.selectDataReader(strSql, mycon, sqlTrans);
                if (drObj.HasRows)
                {
                    drObj.Read();
                    isAlreadyExist = true;
                    drObj.Close();
                }
                else
                {
                    isAlreadyExist = false;
                }
                drObj.Close();
                if (isNew) ConnectionDAL.closeConnection(ref mycon);
                return isAlreadyExist;
            }
            catch (System.Exception eX)
            {
                if (isNew) ConnectionDAL.closeConnection(ref mycon);
                throw;
            }
        }
        /// <summary>
        /// Returns true when AccMst already has a row matching either the account code or the
        /// account name. It reuses the caller's connection and transaction when one is passed, and
        /// otherwise opens its own and closes it afterwards. On an exception it returns the flag's
        /// current value instead of throwing.
        /// </summary>
        public bool IsAccountExists(tbl_AccMst objAccDtls, SqlConnection sqlcon, SqlTransaction sqltran)
        {
            bool isAlreadyExist = false;
            bool isNew = false;
            try
            {
                if (sqlcon == null)
                {
                    isNew = true;
                    ConnectionDAL.openConnection(ref sqlcon);
                }
                string strAccSql = "select AcCode from AccMst where accode =" + GlobalClass.C(objAccDtls.cl_accode, 0);
                // Because of the Or, a clash on the name alone also counts as the account
                // existing, even when the code is new.
                strAccSql = strAccSql + " Or Name =" + GlobalClass.C(objAccDtls.cl_name, 0);

                SQLSERVER objAcScl = new SQLSERVER();
                SqlDataReader drAccMst = objAcScl.ExecuteReader(strAccSql, sqlcon, sqltran);
                if (drAccMst.HasRows)
                    isAlreadyExist = true;
                drAccMst.Close();
              
                if (isNew) ConnectionDAL.closeConnection(ref sqlcon);
                return isAlreadyExist;
            }
            catch (System.Exception eX)
            {
                return isAlreadyExist;
            }
        }
        /// <summary>
        /// Computes the next account code as the largest numeric AcCode plus one, padded to at
        /// least four digits. For example, codes 0007, 0012 and ABC give 13, returned as 0013. On
        /// an exception it returns strRefNo as far as it got, which is "0" if the failure came
        /// before the read.
        /// </summary>
        public string getNextAccNo(SqlConnection sqlcon)
        {
            string strRefNo = "0";
            bool isNew = false;
            try
            {
                if (sqlcon == null)
                {
                    isNew = true;
                    ConnectionDAL.openConnection(ref sqlcon);
                }
                // Codes are converted to numbers before max, so that 10 ranks above 9; as strings,
                // "9" would win. isnull turns an empty table into 0, so the first code becomes
                // 0001.
                string strSGLSql = "select isnull(max(convert(numeric(8),AcCode)),0) from  AccMst";
                // ISNUMERIC leaves out non-numeric codes, which keeps the convert from failing on
                // them.
                strSGLSql += " where ISNUMERIC(AcCode)=1 ";
                SqlDataReader drSGL = GlobalClass.selectDataReader(strSGLSql, sqlcon);

                if (drSGL.HasRows)
                {
                    drSGL.Read();
                    strRefNo = GlobalClass.toString(drSGL[0]);
                    strRefNo = (GlobalClass.toInt(strRefNo) + 1).ToString();
                }
                else
                {
                    strRefNo = "1";
                }
                drSGL.Close();

                // The 0000 format pads short values only. For example, 42 becomes 0042, while
                // 10000 stays 10000.
                strRefNo = string.Format("{0:0000}", GlobalClass.toInt(strRefNo));

                if (isNew) ConnectionDAL.closeConnection(ref sqlcon);

                return strRefNo;
            }
            catch (System.Exception eX)
            {
                if (isNew) ConnectionDAL.closeConnection(ref sqlcon);
                return strRefNo;
            }
        }
        /// <summary>
        /// Creates an account using the code already present in objAccMst; no code is generated
        /// here. Validation runs before any connection opens. If openConnection returns false, the
        /// method returns false with an empty message. On success, strOutAccNo carries the created
        /// code.
        /// </summary>
        public bool insert(tbl_AccMst objAccMst, string strDatabase, string UserId, out string strOutAccNo, out string strOutMessage)
        {
            strOutMessage = "";strOutAccNo = "";
            string strAccCode = "";
            bool blnRetValue = false;
            SqlConnection sqlCon = null; SqlTransaction sqlTran = null;
            try
            {
                if (!ValidateData(objAccMst, out strOutMessage)) return blnRetValue;
                GlobalClass.AC_DATABASE = strDatabase;
                if (ConnectionDAL.openConnection(ref sqlCon))
                {
                    // The transaction lets DMCreation.insert's work be committed or rolled back as
                    // one unit.
                    sqlTran = sqlCon.BeginTransaction();
                    strAccCode = objAccMst.cl_accode;
                    
                    if ((DMCreation.insert(objAccMst, sqlCon, sqlTran)) > 0)
                    {
                        blnRetValue = true;
                        strOutAccNo = strAccCode;
                    }
                    else
                        strOutMessage="Error in Account Master Creation";
                    
                    if (blnRetValue)
                    {
                        sqlTran.Commit();
                        // The audit entry, with action A, is written only after the commit. An
                        // exception from the audit call lands in the catch block while blnRetValue
                        // is already true, so the method returns true along with the error text.
                        GlobalClass.AuditUpdate("01", "ACC", "", "ACC", strOutAccNo, "", "A", UserId);
                    }
                    else
                        sqlTran.Rollback();
                }
                
                ConnectionDAL.closeConnection(ref sqlCon);
                return blnRetValue;
            }
            catch (System.Exception eX)
            {
                ConnectionDAL.releaseConnection(ref sqlCon, sqlTran);
                // The exception text is appended after a comma. With an empty earlier message, a
                // failure reads as ",<exception message>".
                strOutMessage = strOutMessage + "," + eX.Message;
                return blnRetValue;
            }
        }

        /// <summary>
        /// Saves changes to an existing account, following the same validate, transaction,
        /// commit-and-audit sequence as insert, with audit action E. DMCreation.update receives two
        /// records: the first holds the new values, and the second carries only the account code.
        /// </summary>
        public bool update(tbl_AccMst objAccMst, string strDatabase, string UserId, out string strOutAccNo, out string strOutMessage)
        {
            strOutMessage = ""; strOutAccNo = "";
            string strAccCode = "";
            bool blnRetValue = false;
            SqlConnection sqlCon = null; SqlTransaction sqlTran = null;
            try
            {
                if (!ValidateData(objAccMst, out strOutMessage)) return blnRetValue;
                GlobalClass.AC_DATABASE = strDatabase;
                if (ConnectionDAL.openConnection(ref sqlCon))
                {
                    sqlTran = sqlCon.BeginTransaction();
                    strAccCode = objAccMst.cl_accode;
                    tbl_AccMst[] recAccMst = new tbl_AccMst[2];
                    recAccMst[0] = new tbl_AccMst();
                    // This assignment replaces the object created on the line above, so
                    // recAccMst[0] is the caller's own object.
                    recAccMst[0] = objAccMst;
                    recAccMst[1] = new tbl_AccMst();
                    recAccMst[1].cl_accode = objAccMst.cl_accode;
                    objAccMst.cl_accode = objAccMst.cl_accode;
                    if ((DMCreation.update(recAccMst, sqlCon, sqlTran)) > 0)
                    {
                        blnRetValue = true;
                        strOutAccNo = strAccCode;
                    }
                    else
                        strOutMessage = "Error in Account Master Updation";


                    if (blnRetValue)
                    {
                        sqlTran.Commit();
                        GlobalClass.AuditUpdate("01", "ACC", "", "ACC", strOutAccNo, "", "E", UserId);
                    }
                    else
                        sqlTran.Rollback();
                }
                
                ConnectionDAL.closeConnection(ref sqlCon);
                return blnRetValue;
            }
            catch (System.Exception eX)
            {
                ConnectionDAL.releaseConnection(ref sqlCon, sqlTran);
                strOutMessage = strOutMessage + "," + eX.Message;
                return blnRetValue;
            }
        }

        /// <summary>
        /// Removes an account by code after the same validation as insert, so name, group and
        /// currency must also be filled even though only the code is used. If Mledger still has
        /// rows for the code, it returns false with "Entry Exist" and opens no transaction.
        /// </summary>
        public bool delete(tbl_AccMst objAccMst, string strDatabase, string UserID, out string strOutMessage)
        {
            strOutMessage = "";
            bool blnRetValue = false;
            SqlConnection sqlCon = null; SqlTransaction sqlTran = null;
            try
            {
                if (!ValidateData(objAccMst, out strOutMessage)) return blnRetValue;
                GlobalClass.AC_DATABASE = strDatabase;
                // This check runs on its own connection before the delete transaction begins, so
                // it is not part of that transaction.
                if (isEntryExist(GlobalClass.toString(objAccMst.cl_accode)))
                {
                    strOutMessage = "Entry Exist";
                    return blnRetValue;
                }

                if (ConnectionDAL.openConnection(ref sqlCon))
                {
                    sqlTran = sqlCon.BeginTransaction();
                    tbl_AccMst recAccMst1 = new tbl_AccMst();
                    recAccMst1.cl_accode = objAccMst.cl_accode;
                    if ((DMCreation.delete(recAccMst1, sqlCon, sqlTran)) > 0)
                    {
                        blnRetValue = true;
                        // On success, strOutMessage holds the deleted account code rather than
                        // staying empty, so callers should rely on the return value to detect
                        // success.
                        strOutMessage = objAccMst.cl_accode;
                    }
                    else
                        strOutMessage = "Error in OrHead Deletion";

                    if (blnRetValue)
                    {
                        sqlTran.Commit();                       
                        // Action D records the deletion in the audit, again only after the commit.
                        GlobalClass.AuditUpdate("01", "ACC", "", "ACC", objAccMst.cl_accode,"", "D", UserID);
                    }
                    else
                        sqlTran.Rollback();
                }

                ConnectionDAL.closeConnection(ref sqlCon);
                return blnRetValue;
            }
            catch (System.Exception eX)
            {
                ConnectionDAL.releaseConnection(ref sqlCon, sqlTran);
                strOutMessage = strOutMessage + "," + eX.Message;
                return blnRetValue;
            }
        }
        /// <summary>
        /// Checks the fields in a fixed order: name, code, group, then currency. The first empty
        /// one sets the message and stops the checks. For example, a record missing both name and
        /// code gets "Invalid Account Name".
        /// </summary>
        private bool ValidateData(tbl_AccMst objReq, out string strOutMessage)
        {
            bool blnRetValue = false;
            strOutMessage = "";
            try
            {
                if (GlobalClass.toString(objReq.cl_name) == "")
                    strOutMessage = "Invalid Account Name";
                else if (GlobalClass.toString(objReq.cl_accode) == "")
                    strOutMessage = "Invalid Account Code";
                else if (GlobalClass.toString(objReq.cl_grpcd) == "")
                    strOutMessage = "Invalid Group Name";
                else if (GlobalClass.toString(objReq.cl_curcode) == "")
                    strOutMessage = "Invalid Currency";
                else
                    blnRetValue = true;

                return blnRetValue;
            }
            catch (System.Exception eX)
            {
                strOutMessage = eX.Message;
                return blnRetValue; ;
            }
        }
    }
    /// <summary>
    /// Wraps the array returned by selectAll. The array is null until it is assigned.
    /// </summary>
    public class AccMasterList
    {
        private tbl_AccMst[] accmastrList_field;
        public tbl_AccMst[] accmastrList
        {
            get { return this.accmastrList_field; }
            set { this.accmastrList_field = value; }
        }

        public AccMasterList() { }
    }

    public class AccMasterCreationResponse {
        public int status;

        public string ErrorCode;

        public string ErrorMessage;

    }
}
