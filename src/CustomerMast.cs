/*
 * Reads and writes rows of the CustomerMast table and returns them as tbl_CustomerMast objects or
 * small wrapper classes. Most methods open their own connection through ConnectionDAL, build SQL
 * text by concatenation with values passed through GlobalClass.C, run it via SQLSERVER, copy the
 * rows into objects and close the connection. Most of them report problems in an out message
 * instead of throwing. Several first assign the shared GlobalClass.AC_DATABASE, which
 * ConnectionDAL.createConnection reads to choose the catalog, so that assignment has to come
 * before openConnection. Inserts and updates are handed to DMCreation, and successful ones are
 * recorded with GlobalClass.AuditUpdate.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;


namespace SeldaRix
{
    public class CustomerMast    
    {
        
        /// <summary>
        /// Returns the rows whose CustCode equals strAccountNo, further narrowed by strFilter. The
        /// wrapper is never null, but its customerList stays null when the connection cannot be
        /// opened.
        /// </summary>
        public CustomerMastList selectAll(string strFilter, string strAccountNo, out string strRtnMsg)        
        {

         
            strRtnMsg = "";
            SqlConnection sqlconDB = null;            
            CustomerMastList custlst = new CustomerMastList();            
            try
                {      
                if (ConnectionDAL.openConnection(ref sqlconDB))
                    {
                    string strSQL;

                    strSQL = "select CustCode,CustName from CustomerMast where CustCode=" + GlobalClass.C(strAccountNo,0);
                    // strFilter is appended verbatim after " and ", so callers pass a complete SQL
                    // predicate such as CustName like 'A%'.
                    if (GlobalClass.toString(strFilter) != "")
                        strSQL = strSQL + " and " + strFilter;
                    SQLSERVER objDB = new SQLSERVER();
                    DataSet objDataSet = new DataSet();
                    objDataSet = objDB.ExecuteDataSet(strSQL, CommandType.Text, null, sqlconDB);

                    // Sized to the row count, so zero matching rows gives an empty array rather
                    // than null.
                    custlst.customerList = new tbl_CustomerMast[objDataSet.Tables[0].Rows.Count];
                    int intRow = 0;
                    tbl_CustomerMast obj;
                    foreach (DataRow dr in objDataSet.Tables[0].Rows)
                    {
                        obj = new tbl_CustomerMast();
                        obj.cl_CustCode = GlobalClass.toString(dr["CustCode"]);
                        obj.cl_CustName = GlobalClass.toString(dr["CustName"]);                        
                        
                        custlst.customerList[intRow] = obj;
           
                        intRow = intRow + 1;
                    }
                    
                    objDataSet.Dispose();                    
                    // On this path the connection is closed only after the rows are copied. The
                    // catch below closes it when an exception interrupts.
                    ConnectionDAL.closeConnection(ref sqlconDB);
                    }
                else
                    strRtnMsg = "Error in DB Connection";

                // On a failed connection this returns the wrapper with customerList still null and
                // the message set.
                return custlst;
                } 
            catch (Exception ex)
                {
                if (sqlconDB != null)
                    ConnectionDAL.closeConnection(ref sqlconDB);
                strRtnMsg = ex.Message;
                // The array is attached before the loop, so an exception part-way through returns
                // it with the remaining slots null.
                return custlst;
                }
            }
        /// <summary>
        /// Lists every customer matching strFilter, sorted by name. The result is null when the
        /// connection fails or an exception occurs before the array is created.
        /// </summary>
        public tbl_CustomerMast[] ListAllCustomer(string strFilter, string strAccountNo, out string strRtnMsg)
        {


            strRtnMsg = "";
            SqlConnection sqlconDB = null;
            tbl_CustomerMast[] custlst = null; 
            try
            {
                if (ConnectionDAL.openConnection(ref sqlconDB))
                {
                    string strSQL;
                   

                    // The "1=1" base condition lets the optional filter always be joined with "
                    // and " without checking for an existing where clause.
                    strSQL = "select CustCode,CustName,CustPhone from CustomerMast where  1=1";
                    if (GlobalClass.toString(strFilter) != "")
                        strSQL = strSQL + " and " + strFilter;
                    strSQL += " order by CustName ";
                    SQLSERVER objDB = new SQLSERVER();
                    DataSet objDataSet = new DataSet();
                    objDataSet = objDB.ExecuteDataSet(strSQL, CommandType.Text, null, sqlconDB);

                    custlst = new tbl_CustomerMast[objDataSet.Tables[0].Rows.Count];
                   
                    int intRow = 0;
                    tbl_CustomerMast obj;
                    foreach (DataRow dr in objDataSet.Tables[0].Rows)
                    {
                        obj = new tbl_CustomerMast();
                        obj.cl_CustCode = GlobalClass.toString(dr["CustCode"]);
                        obj.cl_CustName = GlobalClass.toString(dr["CustName"]);
                        obj.cl_CustPhone = GlobalClass.toString(dr["CustPhone"]);

                        custlst[intRow] = obj;

                        intRow = intRow + 1;
                    }

                    objDataSet.Dispose();
                    ConnectionDAL.closeConnection(ref sqlconDB);
                }
                else
                    strRtnMsg = "Error in DB Connection";

                return custlst;
            }
            catch (Exception ex)
            {
                if (sqlconDB != null)
                    ConnectionDAL.closeConnection(ref sqlconDB);
                strRtnMsg = ex.Message;
                return custlst;
            }
        }



        /// <summary>
        /// Returns the distinct customer codes in ascending order. It returns null, with "Not
        /// Found", when the table has no rows, and null with the error text on connection failure
        /// or exception.
        /// </summary>
        public AccountList selectAccount( out string strRtnMsg)        
        {              
            strRtnMsg = "";
            SqlConnection sqlconDB = null;            
            AccountList custlst = null;            
            try
                {      
                    if (ConnectionDAL.openConnection(ref sqlconDB))
                    {
                    string strSQL;
                    strSQL = "select distinct CustCode from  CustomerMast order by CustCode";                   
                    SQLSERVER objDB = new SQLSERVER();
                    DataSet objDataSet = new DataSet();
                    objDataSet = objDB.ExecuteDataSet(strSQL, CommandType.Text, null, sqlconDB);
                    if (objDataSet.Tables[0].Rows.Count > 0)
                    {
                        custlst = new AccountList();
                        custlst.accountList = new List<string>();
                        int intRow = 0;
                        foreach (DataRow dr in objDataSet.Tables[0].Rows)
                        {
                            custlst.accountList.Add(GlobalClass.toString(dr["CustCode"]));
                        }
                    }
                    else
                        strRtnMsg = "Not Found";
                  
                    objDataSet.Dispose();                    
                    ConnectionDAL.closeConnection(ref sqlconDB);
                    }
                else
                    strRtnMsg = "Error in DB Connection";

                return custlst;
                } 
            catch (Exception ex)
                {
                if (sqlconDB != null)
                    ConnectionDAL.closeConnection(ref sqlconDB);
                strRtnMsg = ex.Message;
                return custlst;
                }
            }



        /// <summary>
        /// Loads every detail column of one customer, found by argCustCode. It returns null with
        /// "Account information not found" when no row matches.
        /// </summary>
        public tbl_CustomerMast selectDetails(string argCustCode, string strAccountNo, out string strRtnMsg)
        {

           
            strRtnMsg = "";
            SqlConnection sqlconDB = null;
            
            tbl_CustomerMast cust = null;

          
            try
            {
                if (ConnectionDAL.openConnection(ref sqlconDB))
                {
                    string strSQL;



                    // "top 1" limits the result to a single row, so the loop below runs at most
                    // once.
                    strSQL = "select top 1 *  from  CustomerMast cust ";
                    strSQL = strSQL + "where CustCode=" + GlobalClass.C(argCustCode,0);


                    SQLSERVER objDB = new SQLSERVER();
                    DataSet objDataSet = new DataSet();
                    objDataSet = objDB.ExecuteDataSet(strSQL, CommandType.Text, null, sqlconDB);
                    if (objDataSet.Tables[0].Rows.Count > 0)
                    {
                        cust = new tbl_CustomerMast();
                        
                        foreach (DataRow dr in objDataSet.Tables[0].Rows)
                        {
                            // A NULL SignDate makes Convert.ToDateTime throw. The catch then
                            // returns the already-created cust with no other fields filled in. The
                            // slash in the format is the current culture's date separator.
                            cust.cl_SignDate = Convert.ToDateTime(dr["SignDate"]).ToString("yyyy/MM/dd");
                            cust.cl_CustCode = GlobalClass.toString(dr["CustCode"]);
                            cust.cl_CustName = GlobalClass.toString(dr["CustName"]);
                            cust.cl_AccCode = GlobalClass.toString(dr["AccCode"]);
                            cust.cl_CPerson = GlobalClass.toString(dr["CPerson"]);
                            cust.cl_CustAddress = GlobalClass.toString(dr["CustAddress"]);
                            cust.cl_CustAddress1 = GlobalClass.toString(dr["CustAddress1"]);
                            cust.cl_CustAddress2 = GlobalClass.toString(dr["CustAddress2"]);
                            cust.cl_CustCity = GlobalClass.toString(dr["CustCity"]);
                            cust.cl_CustCountry = GlobalClass.toString(dr["CustCountry"]);
                            cust.cl_CustPhone = GlobalClass.toString(dr["CustPhone"]);
                            cust.cl_CustMobile = GlobalClass.toString(dr["CustMobile"]);
                            cust.cl_CustFax = GlobalClass.toString(dr["CustFax"]);
                            cust.cl_CustEMail = GlobalClass.toString(dr["CustEMail"]);
                            cust.cl_CustPOBox = GlobalClass.toString(dr["CustPOBox"]);
                            cust.cl_CustNote = GlobalClass.toString(dr["CustNote"]);
                            cust.cl_CustLocation = GlobalClass.toString(dr["CustLocation"]);
                            
                        }
                    }
                    else
                        strRtnMsg = "Account information not found";
                    
                    objDataSet.Dispose();                    
                    ConnectionDAL.closeConnection(ref sqlconDB);
                    }
                else
                    strRtnMsg = "Error in DB Connection";

                return cust;
                }
            catch (Exception ex)
                {
                if (sqlconDB != null)
                    ConnectionDAL.closeConnection(ref sqlconDB);
                strRtnMsg = ex.Message;
                return cust;
                }
            }



        /// <summary>
        /// Loads one customer's details from the catalog named by DB, including Blocked,
        /// CustCityName, TariffAc and PayMode. It switches the shared GlobalClass.AC_DATABASE to
        /// that catalog first.
        /// </summary>
        public tbl_CustomerMast selectAccountDetails(string strAccountNo, string DB, out string strRtnMsg)
        {


            strRtnMsg = "";
            SqlConnection sqlconDB = null;
            // Runs before the try, so a null DB throws straight to the caller. The trimmed name is
            // what openConnection's createConnection uses below.
            GlobalClass.AC_DATABASE = (string)DB.Trim();
            tbl_CustomerMast cust = null;


            try
            {
                if (ConnectionDAL.openConnection(ref sqlconDB))
                {
                    string strSQL;


                    // left(custemail,100) returns the e-mail as Cusmail cut to at most 100
                    // characters, and that column, not CustEMail, fills cl_CustEMail.
                    strSQL = "select * ,left(custemail ,100) as Cusmail from  CustomerMast cust where 1=1 ";
                    strSQL = strSQL + " and CustCode=" + GlobalClass.C(strAccountNo,0);

                    SQLSERVER objDB = new SQLSERVER();
                    DataSet objDataSet = new DataSet();
                    // strRtnMsg is reset to a new marker as each stage is reached. In the catch
                    // the exception text is appended to the last marker, which shows how far the
                    // method got.
                    strRtnMsg = "firstx" + strSQL;
                    objDataSet = objDB.ExecuteDataSet(strSQL, CommandType.Text, null, sqlconDB);
                    if (objDataSet.Tables[0].Rows.Count > 0)
                    {
                        strRtnMsg = "secondx";
                        cust = new tbl_CustomerMast();

                        // There is no "top 1" here, so if several rows share the code, each pass
                        // overwrites the fields and the last row wins.
                        foreach (DataRow dr in objDataSet.Tables[0].Rows)
                        {

                            strRtnMsg = "thridx";
                            cust.cl_SignDate = Convert.ToDateTime(dr["SignDate"]).ToString("yyyy/MM/dd");
                            cust.cl_CustCode = GlobalClass.toString(dr["CustCode"]);
                            cust.cl_Blocked = GlobalClass.toString(dr["Blocked"]);
                            cust.cl_CustName = GlobalClass.toString(dr["CustName"]);
                            cust.cl_AccCode = GlobalClass.toString(dr["AccCode"]);
                            cust.cl_CPerson = GlobalClass.toString(dr["CPerson"]);
                            cust.cl_CustAddress = GlobalClass.toString(dr["CustAddress"]);
                            cust.cl_CustAddress1 = GlobalClass.toString(dr["CustAddress1"]);
                            strRtnMsg = "fourthx";
                            cust.cl_CustAddress2 = GlobalClass.toString(dr["CustAddress2"]);
                            cust.cl_CustCity = GlobalClass.toString(dr["CustCity"]);
                            cust.cl_CustCityName = GlobalClass.toString(dr["CustCityName"]);
                            cust.cl_CustCountry = GlobalClass.toString(dr["CustCountry"]);
                            cust.cl_CustPhone = GlobalClass.toString(dr["CustPhone"]);
                            cust.cl_CustMobile = GlobalClass.toString(dr["CustMobile"]);
                            cust.cl_CustFax = GlobalClass.toString(dr["CustFax"]);
                            cust.cl_CustEMail = GlobalClass.toString(dr["Cusmail"]);
                            cust.cl_CustPOBox = GlobalClass.toString(dr["CustPOBox"]);
                            cust.cl_CustNote = GlobalClass.toString(dr["CustNote"]);
                            cust.cl_CustLocation = GlobalClass.toString(dr["CustLocation"]);
                            cust.cl_TariffAc = GlobalClass.toString(dr["TariffAc"]);
                            cust.cl_PayMode = GlobalClass.toString(dr["PayMode"]);
                            
                            strRtnMsg = "fifthx";
                            
                        }
                    }
                    else
                        strRtnMsg = "Account information not found";

                    objDataSet.Dispose();
                    strRtnMsg = "sisthx";
                    ConnectionDAL.closeConnection(ref sqlconDB);
                }
                else
                    strRtnMsg = "Error in DB Connection";
                // Every path that does not throw ends with this marker, including not-found and
                // connection failure. Callers therefore tell those cases apart by whether cust is
                // null.
                strRtnMsg = "seventhx";
                return cust;
            }
            catch (Exception ex)
            {
                if (sqlconDB != null)
                    ConnectionDAL.closeConnection(ref sqlconDB);
                strRtnMsg = strRtnMsg + ex.Message;
                return cust;
            }
        }
        /// <summary>
        /// Reads PayMode for one customer on the caller's already-open connection, enlisting the
        /// caller's transaction when one is given. It returns "" when no row matches or any error
        /// occurs.
        /// </summary>
        public string GetPaymentMethod(string strAccCode, SqlConnection sqlcon, SqlTransaction sqltran)
        {
            string strPaymentMethod="";

            try
            {
                string strSQL = "select PayMode from CustomerMast ";
                strSQL = strSQL + " where custcode=" + GlobalClass.C(strAccCode,0);

                SQLSERVER objDB = new SQLSERVER();
                SqlDataReader dr;
                // SqlCommand needs the pending transaction assigned when the connection has one,
                // so the overload with sqltran is used whenever it is present.
                if (sqltran == null)
                    dr = objDB.ExecuteReader(strSQL, sqlcon);
                else
                    dr = objDB.ExecuteReader(strSQL, sqlcon, sqltran);
                if (dr.HasRows)
                {
                    dr.Read();
                    strPaymentMethod = GlobalClass.toString( dr["PayMode"]);                  
                }
                dr.Close();

                return strPaymentMethod;
            }
            catch (Exception ex)
            {
                return strPaymentMethod;
            }
        }
        /// <summary>
        /// Reports whether any row has the same CustName and CPerson as objCustDtls. Unlike the
        /// other readers it rethrows errors, closing the connection first only if it opened that
        /// connection itself.
        /// </summary>
        public bool IsCustomerExists(tbl_CustomerMast objCustDtls, SqlConnection sqlcon, SqlTransaction sqltran)
        {
            bool o = false;

            bool isConnCreated = false;
            try
            {
                // A null connection means this call owns one. The flag makes sure that connection,
                // and only that one, is closed on both exit paths.
                if (sqlcon == null)
                {
                    isConnCreated = true;
                    ConnectionDAL.openConnection(ref sqlcon);
                }
                string strSQL = "select CustCode  from CustomerMast ";
                strSQL = strSQL + "where CustName=" + GlobalClass.C(objCustDtls.cl_CustName,0)+ " and CPerson="+GlobalClass.C(objCustDtls.cl_CPerson,0);

                SQLSERVER objDB = new SQLSERVER();
                SqlDataReader dr = objDB.ExecuteReader(strSQL, sqlcon, sqltran);
                if (dr.HasRows)
                    o = true;
                dr.Close();
                if (isConnCreated)
                    ConnectionDAL.closeConnection(ref sqlcon);

                return o;
            }
            catch (Exception ex)
            {
                if (isConnCreated)
                    ConnectionDAL.closeConnection(ref sqlcon);
                // A bare "throw" keeps the original stack trace for the caller.
                throw;
            }
        }
        /// <summary>
        /// Computes the next numeric customer code as one more than the largest CustCode that SQL
        /// Server's ISNUMERIC accepts. It returns "0" with the error text in strMessage on failure.
        /// </summary>
        public string getNextCustNo(SqlConnection sqlcon, string strDatabase,string CustType, out string strMessage)
        {
            string strOutPut = "0";
            bool isConnCreated = false;
            strMessage = "";
            // The catalog is switched only when this method opens its own connection; a
            // caller-supplied connection is used as it is.
            if (sqlcon == null )
                GlobalClass.AC_DATABASE = strDatabase;
            try
            {
               
                if (sqlcon == null)
                {
                    isConnCreated = true;
                    ConnectionDAL.openConnection(ref sqlcon);
                }
                // Codes 1005, A12 and 0999 give max 1005 and a result of "1006"; with no numeric
                // codes, isnull yields 0 and the result is "1".
                String strSql = "select isnull(max(convert(numeric(8),CustCode)),0) from  CustomerMast";
                strSql+= " where ISNUMERIC(CustCode)=1   ";
               
                


                SqlCommand sqlcmd = new SqlCommand(strSql, sqlcon);
                SqlDataReader SqlRd = sqlcmd.ExecuteReader();
                if (SqlRd.HasRows)
                {
                    SqlRd.Read();
                    strOutPut = GlobalClass.toString(SqlRd[0]);
                    strOutPut = (GlobalClass.toInt(strOutPut) + 1).ToString();
                }
                else
                {
                    strOutPut    = "1001";
                }
                SqlRd.Close();
                if (isConnCreated)
                    ConnectionDAL.closeConnection(ref sqlcon);

                return strOutPut;
            }
            catch (Exception ex)
            {
                if (isConnCreated)
                    ConnectionDAL.closeConnection(ref sqlcon);
                strMessage = strMessage + ex.Message;
                return strOutPut;
            }
        }
        /// <summary>
        /// Inserts objReq into the catalog named by strDatabase and fills objResponse. It returns
        /// true only when DMCreation.insert reports more than zero affected rows.
        /// </summary>
        public bool insert(tbl_CustomerMast objReq, string strDatabase,string Userid, out CustomerCreationResponse objResponse)
        {
            bool o = false;            
            SqlConnection sqlcon = null;
         


            objResponse = new CustomerCreationResponse();
            // These defaults are what the caller sees when the connection cannot be opened: false,
            // ErrorCode "1", an empty message and status 0.
            objResponse.ErrorCode = "1";
            objResponse.ErrorMessage = "";
            objResponse.status = 0;
            GlobalClass.AC_DATABASE = strDatabase;
            
            
            try
            {
                if (ConnectionDAL.openConnection(ref sqlcon))                   
                    {                    
                    // DMCreation.insert returns -1 on any internal error and otherwise the
                    // affected-row count, so both failure and zero rows land in the else branch.
                    if (DMCreation.insert(objReq, sqlcon, null) > 0)
                        o = true;
                    else
                    {                        
                        objResponse.ErrorCode = "200";
                        objResponse.ErrorMessage = "Error in Create Customer Master";
                    }


                    if (o)
                    {
                        objResponse.ErrorCode = "1";
                        objResponse.ErrorMessage = "Success";
                        objResponse.status = 1;
                        
                        // The audit entry is written only after a successful insert, keyed by the
                        // new customer code.
                        GlobalClass.AuditUpdate("01", "CLI", "", "CLI", objReq.cl_CustCode, "", "A", Userid);
                    }
                    ConnectionDAL.closeConnection(ref sqlcon);
                    }
                return o;
                }

            catch (Exception ex)
            {
                if (sqlcon != null)
                    ConnectionDAL.closeConnection(ref sqlcon);
                objResponse.ErrorMessage = ex.Message;
                objResponse.status = 0;                
                return o;
                }
            }
        /// <summary>
        /// Updates the customer identified by objReq.cl_CustCode with every non-null value in
        /// objReq. ErrorCode becomes "0" on success and stays "1" with an empty message when no row
        /// is changed.
        /// </summary>
        public bool update(tbl_CustomerMast objReq, string strDatabase,string Userid, out CustomerCreationResponse objResponse)
        {
            bool o = false;
           
            SqlConnection sqlcon = null;
          

            objResponse = new CustomerCreationResponse();
            objResponse.ErrorCode = "1";
            objResponse.ErrorMessage = "";
            objResponse.status = 0;
            GlobalClass.AC_DATABASE = strDatabase;
           
            
            try
            {
                if (ConnectionDAL.openConnection(ref sqlcon))
                    {
                    // DMCreation.update uses element 0 for the SET list and element 1 for the
                    // WHERE condition.
                    tbl_CustomerMast[] arrayobjBOTable = new tbl_CustomerMast[2];
                    arrayobjBOTable[0] = new tbl_CustomerMast();
                    arrayobjBOTable[0] = objReq;
                    // Element 1 carries only CustCode, so the update is limited to rows with that
                    // code; DMCreation adds each non-null property of this object to the
                    // condition.
                    arrayobjBOTable[1] = new tbl_CustomerMast();
                    arrayobjBOTable[1].cl_CustCode = objReq.cl_CustCode;                    
                    
                    if (DMCreation.update(arrayobjBOTable,  sqlcon, null) > 0)
                        {
                        o = true;                        
                        objResponse.ErrorCode = "0";
                        objResponse.ErrorMessage = "";
                        objResponse.status = 1;                        
                        GlobalClass.AuditUpdate("01", "CLI", "", "CLI", objReq.cl_CustCode, "", "E", Userid);
                        }
                    ConnectionDAL.closeConnection(ref sqlcon);
                    }
                return o;
                } 

            catch (Exception ex)
                {
                if (sqlcon != null)
                    ConnectionDAL.closeConnection(ref sqlcon);
                // The exception path is the only one that sets ErrorCode "99", which tells it
                // apart from a plain no-rows-updated result.
                objResponse.ErrorCode = "99";
                objResponse.ErrorMessage = ex.Message;
                objResponse.status = 0;
                return o;
                }
            }

        
        }    

        
    /// <summary>
    /// Wraps the array produced by selectAll; the array is null until that method fills it.
    /// </summary>
    public class CustomerMastList
        {
        tbl_CustomerMast[] customerlist;

        public tbl_CustomerMast[] customerList
            {
            get { return customerlist; }
            set { customerlist = value; }
            }
        }    

    /// <summary>
    /// Result of insert and update. status 1 marks success and 0 failure, with ErrorCode and
    /// ErrorMessage set as each method describes.
    /// </summary>
    public class CustomerCreationResponse
        {
        public int status;
        public string ErrorCode;
        public string ErrorMessage;
        }
    /// <summary>
    /// Wraps the distinct customer codes returned by selectAccount; the list is null until filled.
    /// </summary>
    public class AccountList
        {
        List<string> acclst;

        public List<string> accountList
            {
            get { return acclst; }
            set { acclst = value; }
            }
        }
        
}
