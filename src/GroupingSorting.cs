/*
 * Saves a batch of manifest rows for grouping and sorting inside one database transaction and
 * returns a GroupngSortingResponse describing the result. Save opens the connection and
 * transaction through ConnectionDAL and passes them to SaveDetail. SaveDetail converts each entry
 * with a non-empty AWB_No into a row of the GlobalClass.dtMANIFEST table and hands it, with the
 * reference, vehicle and system strings, to GlobalClass.GroupingSorting. Save commits or rolls
 * back on the boolean returned, writes the outcome code with the 38 prefix, and closes the
 * connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SeldaRix
{
    public class GroupingSorting
    {
        public bool VALIDATE()
        {
            try
            {
                bool vldtn = false;
                vldtn = true;

                return vldtn;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// status is 1 only when the transaction commits; on every other path it stays at its
        /// default 0. The object returned is the one SaveDetail assigns through its out parameter.
        /// </summary>
        public GroupngSortingResponse Save(ManifestDataList argManifestData, string argRef, string argVeh,string argSys)
        {
            GroupngSortingResponse objResp = new GroupngSortingResponse();

            try
            {
                bool vldtn = false;
                SqlConnection SqlCon=null;
                SqlTransaction SqlTran=null;              

                if (VALIDATE())
                {
                    if (ConnectionDAL.openConnection(ref SqlCon))
                    {
                        // Must follow a successful openConnection, because the transaction is
                        // begun on that connection and both go to SaveDetail together.
                        SqlTran = SqlCon.BeginTransaction();
                        if (SaveDetail(argManifestData,argRef,argVeh,argSys, SqlCon, SqlTran, out objResp))
                        {
                            vldtn = true;
                        }

                        // When false, the inner exception message SaveDetail stored is replaced by
                        // the generic creation-failure text below.
                        if (vldtn)
                        {
                            SqlTran.Commit();

                            objResp.ErrorCode = "38.000";
                            objResp.ErrorMessage = "Finished Successfully ";
                            objResp.status = 1;
                        }
                        else
                        {
                            SqlTran.Rollback();

                            objResp.ErrorCode = "38.303";
                            objResp.ErrorMessage = "GroupingSorting Creation Failure";
                        }
                        // Runs after either commit or rollback, so the connection is released in
                        // both outcomes when nothing throws.
                        ConnectionDAL.closeConnection(ref SqlCon);
                    }
                    else
                    {
                        objResp.ErrorCode = "38.666";
                        objResp.ErrorMessage = "Ixveren Server Communication Failure";
                    }
                }
                else
                {
                    objResp.ErrorCode = "38.777";
                    objResp.ErrorMessage = "Data Validation Failure";
                }

            }
            catch (Exception ex)
            {
                // Covers exceptions thrown outside SaveDetail's try, such as from
                // BeginTransaction, Commit or Rollback; ReturnReferenceNo is set to an empty
                // string only here.
                objResp.ErrorCode = "38.999";
                objResp.ErrorMessage = ex.Message;
                objResp.status = 0;
                objResp.ReturnReferenceNo = "";
            }
            return objResp;
        }
        /// <summary>
        /// Returns the boolean from GlobalClass.GroupingSorting, or false if building the table
        /// throws. On success ErrorCode and ErrorMessage are cleared to empty strings for Save to
        /// fill. On an exception the message is stored, but Save overwrites it.
        /// </summary>
        private bool SaveDetail(ManifestDataList argManifestData, string argRef,string argVeh, string argSys, SqlConnection argSqlCon, SqlTransaction argSqlTran, out GroupngSortingResponse objResp)
        {
            bool vldtn = false;

            objResp = new GroupngSortingResponse();

            try
            {
                DataTable _dtTable = GlobalClass.dtMANIFEST();
                DataRow dr;
                // A null ManifestData list makes foreach throw, which the catch below turns into a
                // false result and so a rollback in Save.
                foreach (cl_ManifestData ManifestData in argManifestData.ManifestData)
                {
                    // Entries whose AWB_No converts to an empty string are left out; an all-blank
                    // batch still reaches GlobalClass.GroupingSorting as an empty table.
                    if (GlobalClass.toString(ManifestData.AWB_No) != "")
                    {
                        dr = _dtTable.NewRow();
                        // Tr_Cod is always "U" here, whatever the incoming entry holds.
                        dr["Tr_Cod"] = "U";
                        dr["AWB_No"] = GlobalClass.toString(ManifestData.AWB_No);
                        dr["TrDate"] = GlobalClass.formatDate(ManifestData.TrDate,"Y");
                        dr["TrTime"] = GlobalClass.toString(ManifestData.TrTime);
                        dr["TrStts"] = GlobalClass.toString(ManifestData.TrStts);
                        dr["OtRmks"] = GlobalClass.toString(ManifestData.OtRmks);
                        dr["Remrks"] = GlobalClass.toString(ManifestData.Remrks);
                        dr["CrCode"] = GlobalClass.toString(ManifestData.CrCode);
                        dr["Origin"] = GlobalClass.toString(ManifestData.Origin);
                        dr["Destin"] = GlobalClass.toString(ManifestData.Destin);
                        dr["TrnPCs"] = GlobalClass.toDouble(ManifestData.TrnPCs);
                        dr["TrWght"] = GlobalClass.toDouble(ManifestData.TrWght);
                        dr["NoBags"] = GlobalClass.toDouble(ManifestData.NoBags);
                        dr["Fr_Loc"] = GlobalClass.toString(ManifestData.Fr_Loc);
                        dr["To_Loc"] = GlobalClass.toString(ManifestData.To_Loc);
                        dr["BrCode"] = GlobalClass.toString(ManifestData.BrCode);
                        dr["AgCode"] = GlobalClass.toString(ManifestData.AgCode);
                        dr["SlNumb"] = GlobalClass.toDouble(ManifestData.SlNumb);
                        dr["ArrTim"] = GlobalClass.toString(ManifestData.ArrTim);
                        dr["DepTim"] = GlobalClass.toString(ManifestData.DepTim);
                        dr["CrtdBy"] = GlobalClass.toString(ManifestData.CrtdBy);

                        _dtTable.Rows.Add(dr);
                    }
                }
                vldtn = GlobalClass.GroupingSorting(_dtTable, argRef,argVeh,argSys, argSqlCon, argSqlTran);

                if (vldtn)
                {
                    objResp.ErrorCode = "";
                    objResp.ErrorMessage = "";
                }
            }
            catch (Exception ex)
            {
                objResp.ErrorCode = "38.999";
                objResp.ErrorMessage = ex.Message;
            }
            return vldtn;
        }

    }
    /// <summary>
    /// status is 1 after a committed save and 0 otherwise.
    /// </summary>
    public class GroupngSortingResponse
    {
        public int status;
        public string ErrorCode;
        public string ErrorMessage;
        public string ReturnReferenceNo;
    }
}
