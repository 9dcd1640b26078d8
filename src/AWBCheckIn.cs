/*
 * Writes AWB check-in entries to a database inside one transaction. Save selects the database,
 * opens a connection, starts a transaction and passes the list to SaveDetail. SaveDetail fills a
 * log table from GlobalClass.dtLOG and sends it, with the same connection and transaction, to
 * GlobalClass.AWBCheckIn. Save commits only on success and rolls back otherwise. Failures come
 * back as false plus a message in strOutString rather than as exceptions. The other classes only
 * carry data: one entry, a list wrapper, and a response with status and error fields.
 */
namespace SeldaRix
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;

    public class AWBCheckIn
    {
        public bool VALIDATE()
        {
            try
            {
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool Save(List<cl_CheckInData> argCheckInList, string strDatabase, string argCrDt, string argSys,string Userid, out string strOutString)
        {
            bool flag = false;
            SqlConnection argSqlCon = null;
            SqlTransaction argSqlTran = null;
            strOutString = "";
            try
            {
                if (this.VALIDATE())
                {
                    // AC_DATABASE is a static field on GlobalClass, so concurrent calls naming
                    // different databases share and overwrite one value.
                    GlobalClass.AC_DATABASE = strDatabase;
                    if (ConnectionDAL.openConnection(ref argSqlCon))
                    {
                        argSqlTran = argSqlCon.BeginTransaction();
                        // SaveDetail runs on this connection and transaction, so its whole write
                        // is either committed or rolled back together.
                        if (this.SaveDetail(argCheckInList, argCrDt, argSys, argSqlCon, argSqlTran,Userid, out strOutString))
                        {
                            flag = true;
                            argSqlTran.Commit();
                        }
                        else
                        {
                            argSqlTran.Rollback();
                        }
                        ConnectionDAL.closeConnection(ref argSqlCon);
                    }
                    else
                    {
                        strOutString = "Ixveren Server Communication Failure";
                    }
                }
                else
                {
                    strOutString = "Data Validation Failure";
                }
            }
            catch (Exception exception)
            {
                strOutString = exception.Message;
            }
            if (argSqlTran != null)
            {
                argSqlTran.Dispose();
            }
            if (argSqlCon != null)
            {
                argSqlCon.Dispose();
            }
            return flag;
        }

        private bool SaveDetail(List<cl_CheckInData> argCheckInList, string argCrDt, string argSys, SqlConnection argSqlCon, SqlTransaction argSqlTran,string Userid, out string strOutString)
        {
            bool flag = false;
            strOutString = "";
            try
            {
                DataTable dtLOG = GlobalClass.dtLOG();
                // A null list throws here; the catch turns that into a false result carrying the
                // exception message.
                foreach (cl_CheckInData objDet in argCheckInList)
                {
                    // Entries whose AWB_No converts to an empty string are skipped, so an input
                    // containing only such entries sends an empty table.
                    if (GlobalClass.toString(objDet.AWB_No) != "")
                    {
                        DataRow row = dtLOG.NewRow();
                        // Tr_Cod and TrStts are fixed values, BrCode comes from argSys and CrtdBy
                        // from Userid, so any values the entry carries in those fields are
                        // ignored.
                        row["Tr_Cod"] = "C";
                        row["AWB_No"] = GlobalClass.toString(objDet.AWB_No);
                        row["TrDate"] = GlobalClass.toString(objDet.TrDate);
                        row["TrTime"] = GlobalClass.toString(objDet.TrTime);
                        row["TrStts"] = "AF";
                        row["RcvdBy"] = GlobalClass.toString(objDet.RcvdBy);
                        row["Remrks"] = GlobalClass.toString(objDet.Remrks);
                        row["CrCode"] = GlobalClass.toString(objDet.CrCode);
                        row["TrnPCs"] = GlobalClass.toString(GlobalClass.toDouble(objDet.TrnPCs));
                        row["TrWght"] = GlobalClass.toString(GlobalClass.toDouble(objDet.TrWght));
                        row["BrCode"] = argSys;
                        row["AgCode"] = GlobalClass.toString(objDet.AgCode);
                        row["CrtdBy"] = Userid;
                        dtLOG.Rows.Add(row);
                    }
                }
                flag = GlobalClass.AWBCheckIn(dtLOG, argCrDt, argSys, argSqlCon, argSqlTran, out strOutString);
                if (!flag)
                {
                    // This replaces any message AWBCheckIn put in strOutString.
                    strOutString = "CheckIn Creation Failure";
                }
            }
            catch (Exception exception)
            {
                strOutString = exception.Message;
            }
            return flag;
        }
    }

    /// <summary>
    /// One check-in entry with every field held as a string; SaveDetail converts and normalises the
    /// fields it uses.
    /// </summary>
    public class cl_CheckInData
    {
        public string Tr_Cod;
        public string AWB_No;
        public string TrDate;
        public string TrTime;
        public string TrStts;
        public string RcvdBy;
        public string Remrks;
        public string CrCode;
        public string TrnPCs;
        public string TrWght;
        public string BrCode;
        public string AgCode;
        public string CrtdBy;
    }

    public class CheckInDataList
    {
        private List<cl_CheckInData> dsx;

        public List<cl_CheckInData> CheckInData
        {
            get
            {
                return this.dsx;
            }
            set
            {
                this.dsx = value;
            }
        }
    }

    /// <summary>
    /// Result shape holding a numeric status, error code and message, and a reference number.
    /// </summary>
    public class CheckInResponse
    {
        public int status;
        public string ErrorCode;
        public string ErrorMessage;
        public string ReturnReferenceNo;
    }
}
