/*
 * Creates, updates and deletes account group records in the database the caller names. Each public
 * method first checks that the group code and name are present. It then opens a connection through
 * ConnectionDAL and runs the write through DMCreation inside a transaction. It commits and returns
 * true only when the write reports more than zero rows, otherwise rolls back, and reports the
 * reason through an out message. The database name goes into the shared static
 * GlobalClass.AC_DATABASE before each connection is opened, and insert alone checks first that the
 * code is not already stored.
 */
using System.Data.SqlClient;

namespace SeldaRix
{
    public class AcGroupService
    {
        /// <summary>
        /// Returns true and hands back the group code only when the code is new and
        /// DMCreation.insert reports at least one row. A code that already exists returns false
        /// with "Group Code Already Exists" and never starts a transaction.
        /// </summary>
        public bool insert(tbl_AcGroup objAcGroup, string strTrnType, string strDatabase, out string strOutAcGroupcode, out string strOutMessage)
        {
            strOutMessage = "";
            strOutAcGroupcode = "";
            string strCode = "";
            bool isTrue = false;
            SqlConnection sqlcon = null;
            SqlTransaction sqltran = null;
            try
            {
                // Validation comes before any connection is opened, so a request with an empty
                // code or name reaches no database and returns the validation message.
                if (!ValidateData(objAcGroup, out strOutMessage))
                    return isTrue;
                GlobalClass.AC_DATABASE = strDatabase;
                if (ConnectionDAL.openConnection(ref sqlcon))
                {

                    // The duplicate check runs on the open connection but before BeginTransaction,
                    // so it is not part of the transaction that does the insert.
                    if (!CheckForExistance(GlobalClass.toString(objAcGroup.cl_GRPCD), sqlcon))
                    {
                        sqltran = sqlcon.BeginTransaction();
                        if (DMCreation.insert(objAcGroup, sqlcon, sqltran) > 0)
                        {

                            isTrue = true;
                            strOutAcGroupcode = objAcGroup.cl_GRPCD;
                        }
                        else
                            strOutMessage = "Error in Account Group Creation";
                        if (isTrue)
                            sqltran.Commit();
                        else
                            sqltran.Rollback();
                    }
                    else
                        strOutMessage = "Group Code Already Exists";
                }
                ConnectionDAL.closeConnection(ref sqlcon);
                return isTrue;
            }
            catch (System.Exception ex)
            {
                // The exception text is appended after a comma to any message already set, so with
                // no earlier message the result reads ",<exception text>". The transaction, which
                // is still null if the failure came before BeginTransaction, is handed to
                // releaseConnection along with the connection.
                strOutMessage = strOutMessage + "," + ex.Message;
                ConnectionDAL.releaseConnection(ref sqlcon, sqltran);
                return isTrue;
            }
        }

        /// <summary>
        /// Unlike insert, this does no existence check: a group code that matches no row gives a
        /// zero count, a rollback, and "Error in Account Group Updation".
        /// </summary>
        public bool update(tbl_AcGroup objAcGroup, string strTrnType, string strDatabase, out string strOutAcGroupCode, out string strOutMessage)
        {
            strOutMessage = "";
            strOutAcGroupCode = "";
            string strCode = "";
            bool isTrue = false;
            SqlConnection sqlcon = null;
            SqlTransaction sqltran = null;
            try
            {
                if (!ValidateData(objAcGroup, out strOutMessage))
                    return isTrue;
                GlobalClass.AC_DATABASE = strDatabase;
                if (ConnectionDAL.openConnection(ref sqlcon))
                {
                    sqltran = sqlcon.BeginTransaction();
                    // Element 0 carries the new values and element 1 carries only the group code
                    // as the key for the update.
                    tbl_AcGroup[] objDetails = new tbl_AcGroup[2];
                    objDetails[0] = new tbl_AcGroup();
                    objDetails[0] = objAcGroup;
                    objDetails[1] = new tbl_AcGroup();
                    objDetails[1].cl_GRPCD = objAcGroup.cl_GRPCD;

                    if (DMCreation.update(objDetails, sqlcon, sqltran) > 0)
                    {

                        isTrue = true;
                        strOutAcGroupCode = objAcGroup.cl_GRPCD;
                    }
                    else
                        strOutMessage = "Error in Account Group Updation";
                    if (isTrue)
                        sqltran.Commit();
                    else
                        sqltran.Rollback();
                }
                ConnectionDAL.closeConnection(ref sqlcon);
                return isTrue;
            }
            catch (System.Exception ex)
            {
                strOutMessage = strOutMessage + "," + ex.Message;
                ConnectionDAL.releaseConnection(ref sqlcon, sqltran);
                return isTrue;
            }
        }

        /// <summary>
        /// The request must pass the same code and name check as insert, even though only the code
        /// is passed on to the delete.
        /// </summary>
        public bool delete(tbl_AcGroup objAcGroup, string strDatabase, out string strOutMessage)
        {
            strOutMessage = "";
            bool isTrue = false;
            SqlConnection sqlcon = null;
            SqlTransaction sqltran = null;

            try
            {
                if (!ValidateData(objAcGroup, out strOutMessage))
                    return isTrue;
                GlobalClass.AC_DATABASE = strDatabase;
                if (ConnectionDAL.openConnection(ref sqlcon))
                {
                    sqltran = sqlcon.BeginTransaction();
                    // Only the group code is copied into a fresh object, so no other field of the
                    // request reaches DMCreation.delete.
                    if (DMCreation.delete(new tbl_AcGroup() { cl_GRPCD = objAcGroup.cl_GRPCD }, sqlcon, sqltran) > 0)
                    {

                        isTrue = true;

                    }
                    else
                        strOutMessage = "Error in Account Group Deletion";


                    if (isTrue)
                        sqltran.Commit();
                    else
                        sqltran.Rollback();
                }
                ConnectionDAL.closeConnection(ref sqlcon);
                return isTrue;
            }
            catch (System.Exception ex)
            {
                strOutMessage = strOutMessage + "," + ex.Message;
                ConnectionDAL.releaseConnection(ref sqlcon, sqltran);
                return isTrue;
            }
        }
        /// <summary>
        /// The code is checked before the name, so a request missing both reports only "Invalid
        /// Group Code". A null request throws when its property is read, and the catch then returns
        /// false with the exception message.
        /// </summary>
        private bool ValidateData(tbl_AcGroup objReq, out string strOutMessage)
        {
            bool isOK = false;
            strOutMessage = "";
            try
            {
                if (GlobalClass.toString(objReq.cl_GRPCD) == "")
                    strOutMessage = "Invalid Group Code";
                else if (GlobalClass.toString(objReq.cl_GPSNM) == "")
                    strOutMessage = "Invalid Group Name";
                else
                    isOK = true;
                return isOK;
            }
            catch (System.Exception ex)
            {
                strOutMessage = ex.Message;
                return isOK;
            }
        }
        private bool CheckForExistance(string sSchCode, SqlConnection sqlcon)
        {
            try
            {
                SqlDataReader Dr;
                bool isOk = false;
                // Single quotes are doubled before the code is placed in the literal, so O'K
                // becomes 'O''K'. A null code is searched as the empty string.
                Dr = GlobalClass.selectDataReader("Select * from ACGROUP where GRPCD = '" + (sSchCode ?? "").Replace("'", "''") + "'", sqlcon);
                if (Dr.HasRows)
                    isOk = true;
                Dr.Close();
                return isOk;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
    }
}
