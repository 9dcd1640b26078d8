/*
 * Records and reads back station scan transactions: in-scan, out-scan, sorting and agent sorting.
 * Each save call checks its inputs, sets the static GlobalClass.AC_DATABASE and opens one
 * connection with one transaction. It turns the caller's cl_ManifestData list into a DataTable
 * from dtInscan or dtSortscan and passes it, with the header fields, to a stored procedure through
 * SQLSERVER.ExecuteNonQueryError. The transaction commits only when that call reports affected
 * rows, and the batch number comes back in the @Batch_No output. The Validate* helpers and the
 * Get* readers run plain SQL text on connections of their own, outside any save transaction. The
 * readers map rows back into cl_ManifestData lists or a StationScanData header.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace SeldaRix
{
    /// <summary>
    /// Declares no fields, so an instance carries nothing between calls. Connections are opened and
    /// closed inside each method. The only state shared across calls is the static
    /// GlobalClass.AC_DATABASE, which every save entry point overwrites with its strDatabase
    /// argument.
    /// </summary>
    public class StationScan
    {        
        /// <summary>
        /// Saves an in-scan or out-scan batch. TrnType is passed on and later picks the procedure
        /// in HubScan. The path is VALIDATE, then the database switch, connection, transaction,
        /// SaveDetail, HubScan and finally commit or rollback. The result is true only when the
        /// procedure call reported affected rows, and MRef_No then holds the returned batch number.
        /// On every false path strOutMessage says which stage failed.
        /// </summary>
        public bool Save(List<cl_ManifestData> argScanData, string strDatabase, string Ref_Dtls,
                 string MAWB_No, string BAG_Dtl, string Crr_Dtls, string Veh_Dtls, string Veh_KM, string Sys_Dtls,
                 string PickDate, string PickTime, string Refslno, string CarrDtls, string AgntCode, string DepDate,
                 string DepTime, string Mode, string FromLoc, string ToLoc, string remarks, string BranchName, 
                string totalBag, string totalWeight, string totalAwbs, string TWght, string TPcsRemarks, string TRemarks,
                string TrnType, out string MRef_No, out string strOutMessage)
        {
            MRef_No = "";
            strOutMessage = "";
            bool blnRtnValue = false;
            SqlConnection Sqlcon = null;
            SqlTransaction Sqltran = null;

            try
            {
                if (VALIDATE() == true)
                {
                    // Set after VALIDATE but before openConnection, so the connection opened below
                    // targets strDatabase. In SaveOutScan this assignment comes earlier, because
                    // the checks there open their own connections first.
                    GlobalClass.AC_DATABASE = strDatabase;
                    // openConnection fills Sqlcon through ref and reports success as a bool. On
                    // failure no transaction exists, so nothing needs rolling back and only the
                    // message is set.
                    if (ConnectionDAL.openConnection(ref Sqlcon) == true)
                    {
                        // This single transaction is handed down through SaveDetail to HubScan, so
                        // the whole stored procedure call commits or rolls back as one unit here.
                        Sqltran = Sqlcon.BeginTransaction();

                        if (this.SaveDetail(argScanData, Ref_Dtls, MAWB_No, BAG_Dtl, Crr_Dtls,
                                Veh_Dtls, Veh_KM, Sys_Dtls, PickDate, PickTime, Refslno, CarrDtls,
                                AgntCode, DepDate, DepTime, Mode, FromLoc, ToLoc, remarks, BranchName, totalBag, totalWeight, totalAwbs,
                                TWght, TPcsRemarks, TRemarks, out MRef_No, out strOutMessage, TrnType, Sqlcon, Sqltran) == true)
                        {
                            blnRtnValue = true;
                        }

                        // SaveDetail's bool is the only signal used, so any write the procedure
                        // made is undone when that bool is false.
                        if (blnRtnValue == true)
                        {
                            Sqltran.Commit();
                        }
                        else
                        {
                            Sqltran.Rollback();
                            // Keeps the procedure's own error text when there is one. If
                            // strOutMessage came back as "", the generic "Error In Save" is
                            // returned instead.
                            strOutMessage = (strOutMessage != "") ? strOutMessage : "Error In Save";
                        }

                        // Reached after either commit or rollback, so the connection is closed on
                        // both outcomes of a normal run.
                        ConnectionDAL.closeConnection(ref Sqlcon);
                    }
                    else
                    {
                        strOutMessage = "Ixveren Server Communication Failure";
                    }
                }
                else
                {
                    strOutMessage = "Data Validation Failure";
                }

                // False here means one of three things: validation failed, the connection could
                // not open, or the save was rolled back. strOutMessage tells them apart.
                return blnRtnValue;
            }
            catch (Exception err)
            {
                // The exception text replaces any message set earlier, and the flag is returned as
                // it stood when the exception was thrown.
                strOutMessage = err.Message;
                return blnRtnValue;
            }
        }

        /// <summary>
        /// Saves an out-scan batch and adds checks that run before any transaction. Agent code and
        /// destination must be non-empty. The sort number must pass ValidateOutscan, and no other
        /// out-scan may already hold it (ValidateBagNo). The first failing check sets its message
        /// and returns false. After that the flow matches Save, but goes through SaveOutScanDetail
        /// to HubOutScan with the extra sorting fields.
        /// </summary>
        public bool SaveOutScan(List<cl_ManifestData> argScanData, string strDatabase, string Ref_Dtls,
                 string MAWB_No, string BAG_Dtl, string Crr_Dtls, string Veh_Dtls, string Veh_KM, string Sys_Dtls,
                 string PickDate, string PickTime, string Refslno, string CarrDtls, string AgntCode, string DepDate,
                 string DepTime, string Mode, string FromLoc, string ToLoc, string remarks, string BranchName,
                string totalBag, string totalWeight, string totalAwbs, string TWght, string TPcsRemarks, string TRemarks,
                string TrnType, string Tpcs, string SAcc, string CAcc, string SortNo, string SortSlno
                , out string MRef_No, out string strOutMessage)
        {
            MRef_No = "";
            strOutMessage = "";
            // Receives from ValidateBagNo the Mref of the out-scan that already uses this sort
            // number, so it can be shown in the error message.
            string strOutmess = "";
            bool blnRtnValue = false;
            SqlConnection Sqlcon = null;
            SqlTransaction Sqltran = null;

            try
            {
                // The checks run in a fixed order: agent code, destination, sort mismatch,
                // duplicate sort use. Only the first failure is reported. GlobalClass.toString is
                // applied first, so the argument is compared as text against "".
                if (GlobalClass.toString(AgntCode) == "")
                {
                    strOutMessage = "Agent Code Missing";
                    return false;
                }
                if (GlobalClass.toString(ToLoc) == "")
                {
                    strOutMessage = "To Location Missing";
                    return false;
                }
                // The checks below open their connections on this database.
                GlobalClass.AC_DATABASE = strDatabase;
                // Fails when SortPcsCrossCheck has a row for this sort number whose scanned
                // package count differs from its number of pieces. An empty SortNo skips that
                // check and passes.
                if (ValidateOutscan(SortNo) == false)
                {
                    strOutMessage = "Alert Sorting Pacakges and awbno not matching";
                    return false;
                }
                // Fails when another out-scan master row already has this SortNo under a different
                // Mref. The found Mref is joined to the text with no separator: if it is M7, the
                // message reads "Already Out Scan DoneM7".
                if (ValidateBagNo(Ref_Dtls, SortNo, out strOutmess) == false)
                {
                    strOutMessage = "Already Out Scan Done" + strOutmess;
                    return false;
                }
                // The sort checks above ran on their own connections and have already closed them.
                // Nothing they read is held inside the transaction opened below.
                if (VALIDATE() == true)
                {
                    if (ConnectionDAL.openConnection(ref Sqlcon) == true)
                    {
                        Sqltran = Sqlcon.BeginTransaction();

                        if (this.SaveOutScanDetail(argScanData, Ref_Dtls, MAWB_No, BAG_Dtl, Crr_Dtls,
                                Veh_Dtls, Veh_KM, Sys_Dtls, PickDate, PickTime, Refslno, CarrDtls,
                                AgntCode, DepDate, DepTime, Mode, FromLoc, ToLoc, remarks, BranchName, totalBag, totalWeight, totalAwbs,
                                TWght, TPcsRemarks, TRemarks, Tpcs, SAcc, CAcc, SortNo, SortSlno, out MRef_No, out strOutMessage, TrnType, Sqlcon, Sqltran) == true)
                        {
                            blnRtnValue = true;
                        }

                        if (blnRtnValue == true)
                        {
                            Sqltran.Commit();
                        }
                        else
                        {
                            Sqltran.Rollback();
                            strOutMessage = (strOutMessage != "") ? strOutMessage : "Error In Save";
                        }

                        ConnectionDAL.closeConnection(ref Sqlcon);
                    }
                    else
                    {
                        strOutMessage = "Ixveren Server Communication Failure";
                    }
                }
                else
                {
                    strOutMessage = "Data Validation Failure";
                }

                return blnRtnValue;
            }
            catch (Exception err)
            {
                strOutMessage = err.Message;
                return blnRtnValue;
            }
        }
        /// <summary>
        /// Returns true when strCode is empty or when no sorting cross-check row shows a piece
        /// mismatch for it. Otherwise it returns false. Sqlcon always starts null here, so the
        /// method always opens and closes its own connection and never joins a caller's
        /// transaction.
        /// </summary>
        private bool ValidateOutscan(string strCode)
        {
            string strquery;
            bool blnRetvalue = true;
            bool blnitconn = false;
            SqlConnection Sqlcon = null;
            SqlTransaction Sqltran = null;
            try
            {
                // A null strCode is not equal to "", so it goes on to the query, where ?? "" turns
                // it into an empty literal.
                if (strCode != "")
                {
                    if (Sqlcon == null)
                    {
                        blnitconn = true;
                        ConnectionDAL.openConnection(ref Sqlcon);
                    }
                    // Doubling single quotes keeps the value inside the SQL string literal: O'B is
                    // sent as O''B. Only whether a row exists matters, so top 1 is enough.
                    strquery = "select  top 1 Masterawbno  from  SortPcsCrossCheck (nolock)  where scanpkgs <>noofpieces and mref = '" + (strCode ?? "").Replace("'", "''") + "'";
                    SqlDataReader Dr = GlobalClass.selectDataReader(strquery, Sqlcon, Sqltran);
                    // A returned row means some AWB under this sort number has scanpkgs different
                    // from noofpieces, so the check fails.
                    if (Dr.HasRows == true)
                    {
                        Dr.Read();
                        blnRetvalue = false;
                        Dr.Close();
                    }
                    else
                    {
                        blnRetvalue = true;
                    }
                    Dr.Close();
                    // blnitconn records that this method opened the connection itself, so it
                    // closes only a connection it owns.
                    if (blnitconn == true)
                        ConnectionDAL.closeConnection(ref Sqlcon);
                }
                return blnRetvalue;
            }
            catch (Exception Tran)
            {
                // Returns the flag as it stood when the exception was thrown: true unless a
                // mismatch row had already been seen.
                return blnRetvalue;
            }

        }
        /// <summary>
        /// Saves a sorting batch. It does the same agent and destination checks as SaveOutScan. It
        /// then refuses a Ref_Dtls that an out-scan master already uses as its Sortno. The save
        /// runs in one transaction through SaveSortingScanDetail, which picks SortScan or
        /// SortScanMobile based on remarks.
        /// </summary>
        public bool SaveSortingScan(List<cl_ManifestData> argScanData, string strDatabase, string Ref_Dtls,
                 string MAWB_No, string BAG_Dtl, string Crr_Dtls, string Veh_Dtls, string Veh_KM, string Sys_Dtls,
                 string PickDate, string PickTime, string Refslno, string CarrDtls, string AgntCode, string DepDate,
                 string DepTime, string Mode, string FromLoc, string ToLoc, string remarks, string BranchName,
                string totalBag, string totalWeight, string totalAwbs, string TWght, string TPcsRemarks, string TRemarks,
                string TrnType, string Tpcs, string SAcc, string CAcc, string SortNo, string SortSlno
                , out string MRef_No, out string strOutMessage)
        {
            MRef_No = "";
            strOutMessage = "";
            bool blnRtnValue = false;
            SqlConnection Sqlcon = null;
            SqlTransaction Sqltran = null;

            try
            {
                if (GlobalClass.toString(AgntCode) == "")
                {
                    strOutMessage = "Agent Code Missing";
                    return false;
                }
                if (GlobalClass.toString(ToLoc) == "")
                {
                    strOutMessage = "To Location Missing";
                    return false;
                }
                GlobalClass.AC_DATABASE = strDatabase;
                // Ref_Dtls is looked up as a Sortno in the out-scan master, so a sorting batch
                // already taken by an out-scan cannot be saved again. The caller gets the short
                // code "OUTSCAN" rather than a sentence.
                if (ValidateBaggingScan(Ref_Dtls) == false)
                {
                    strOutMessage = "OUTSCAN";
                    return false;
                }
                if (VALIDATE() == true)
                {
                    if (ConnectionDAL.openConnection(ref Sqlcon) == true)
                    {
                        Sqltran = Sqlcon.BeginTransaction();

                        if (this.SaveSortingScanDetail(argScanData, Ref_Dtls, MAWB_No, BAG_Dtl, Crr_Dtls,
                                Veh_Dtls, Veh_KM, Sys_Dtls, PickDate, PickTime, Refslno, CarrDtls,
                                AgntCode, DepDate, DepTime, Mode, FromLoc, ToLoc, remarks, BranchName, totalBag, totalWeight, totalAwbs,
                                TWght, TPcsRemarks, TRemarks, Tpcs, SAcc, CAcc, SortNo, SortSlno, out MRef_No, out strOutMessage, TrnType, Sqlcon, Sqltran) == true)
                        {
                            blnRtnValue = true;
                        }

                        if (blnRtnValue == true)
                        {
                            Sqltran.Commit();
                        }
                        else
                        {
                            Sqltran.Rollback();
                            strOutMessage = (strOutMessage != "") ? strOutMessage : "Error In Save";
                        }

                        ConnectionDAL.closeConnection(ref Sqlcon);
                    }
                    else
                    {
                        strOutMessage = "Ixveren Server Communication Failure";
                    }
                }
                else
                {
                    strOutMessage = "Data Validation Failure";
                }

                return blnRtnValue;
            }
            catch (Exception err)
            {
                strOutMessage = err.Message;
                return blnRtnValue;
            }
        }
        /// <summary>
        /// Builds the same three-column table as SaveDetail but appends every value it adds to
        /// strOutMessage as a trace, then calls HubScanTest. Example: one entry with AWB A1, Remrks
        /// R and SlNumb 1 gives "Here1A1R1addedHere2", followed by HubScanTest's message. An
        /// exception replaces the whole trace with the exception text.
        /// </summary>
        private bool SaveDetailTest(List<cl_ManifestData> argScanData, string Ref_Dtls,
               string MAWB_No, string BAG_Dtl, out string MRef_No, out string strOutMessage, string trnType, SqlConnection sqlcon, SqlTransaction sqltran)
        {
            MRef_No = "";
            strOutMessage = "Here1";
            string op = "";
            try
            {
                bool blnRtnValue = false;
                DataTable Sc_Dt = dtInscan();
                DataRow Dr;
                foreach (cl_ManifestData LodDT in argScanData)
                {
                    // Entries whose AWB number is empty after toString are skipped, so they never
                    // reach the table or the trace.
                    if (GlobalClass.toString(LodDT.AWB_No) != "")
                    {
                        Dr = Sc_Dt.NewRow();
                        Dr["AWB_No"] = GlobalClass.toString(LodDT.AWB_No);
                        strOutMessage = strOutMessage + GlobalClass.toString(LodDT.AWB_No);
                        Dr["TrBag"] = GlobalClass.toString(LodDT.Remrks);
                        strOutMessage = strOutMessage + GlobalClass.toString(LodDT.Remrks);
                        Dr["SlNo"] = GlobalClass.toString(LodDT.SlNumb);
                        strOutMessage = strOutMessage + GlobalClass.toString(LodDT.SlNumb);
                        Sc_Dt.Rows.Add(Dr);
                        strOutMessage = strOutMessage + "added";

                    }
                }
                strOutMessage = strOutMessage + "Here2";
                // HubScanTest's message arrives in op and is appended last, after "Here2".
                blnRtnValue = HubScanTest(Sc_Dt, Ref_Dtls, MAWB_No, BAG_Dtl, out MRef_No, out op, trnType, sqlcon, sqltran);
                strOutMessage = strOutMessage + op;
                return blnRtnValue;
            }
            catch (Exception Err)
            {
                strOutMessage = Err.Message;
                return false;
            }
        }
        /// <summary>
        /// Converts the scan list into the dtInscan layout. AWB_No goes to AWB_No, Remrks to TrBag
        /// and SlNumb to SlNo, and entries with a blank AWB number are dropped. Everything is then
        /// forwarded unchanged to HubScan on the caller's connection and transaction. This method
        /// never commits or rolls back itself. An empty list, or one with only blank AWBs, still
        /// calls HubScan with an empty table.
        /// </summary>
        private bool SaveDetail(List<cl_ManifestData> argScanData, string Ref_Dtls,
                string MAWB_No, string BAG_Dtl, string Crr_Dtls, string Veh_Dtls, string Veh_KM, string Sys_Dtls,
                string PickDate, string PickTime, string Refslno, string CarrDtls, string AgntCode, string DepDate,
                string DepTime, string Mode, string FromLoc, string ToLoc, string remarks, string BranchName,
                string totalBag, string totalWeight, string totalAwbs, string TWght, string TPcsRemarks, string TRemarks,
                out string MRef_No, out string strOutMessage, string trnType, SqlConnection sqlcon, SqlTransaction sqltran)
        {
            MRef_No = "";
            strOutMessage = "";

            try
            {
                bool blnRtnValue = false;
                DataTable Sc_Dt = dtInscan();
                DataRow Dr;

                foreach (cl_ManifestData LodDT in argScanData)
                {
                    if (GlobalClass.toString(LodDT.AWB_No) != "")
                    {
                        Dr = Sc_Dt.NewRow();
                        Dr["AWB_No"] = GlobalClass.toString(LodDT.AWB_No);
                        // Remrks, not a bag field, fills the TrBag column. GetOutScanDetails fills
                        // Remrks from the view's mawbno column, so a list read there and saved
                        // here carries that value as TrBag.
                        Dr["TrBag"] = GlobalClass.toString(LodDT.Remrks);
                        Dr["SlNo"] = GlobalClass.toString(LodDT.SlNumb);
                        Sc_Dt.Rows.Add(Dr);
                    }
                }
                // All header strings pass through unchanged; HubScan does the numeric normalising
                // and the choice of procedure.
                blnRtnValue = this.HubScan(Sc_Dt, Ref_Dtls, MAWB_No, BAG_Dtl, Crr_Dtls, Veh_Dtls, Veh_KM,
                                            Sys_Dtls, PickDate, PickTime, Refslno, CarrDtls, AgntCode, DepDate,
                                            DepTime, Mode, FromLoc, ToLoc, remarks, BranchName, totalBag, totalWeight, totalAwbs, TWght, TPcsRemarks, TRemarks, out MRef_No, out strOutMessage, trnType, sqlcon, sqltran);
                return blnRtnValue;
            }
            catch (Exception Err)
            {
                // The exception text is appended to whatever message was already held, rather than
                // replacing it.
                strOutMessage = strOutMessage + Err.Message;
                return false;
            }
        }

        /// <summary>
        /// Same row conversion as SaveDetail, but forwards the extra fields Tpcs, SAcc, CAcc,
        /// SortNo and SortSlno to HubOutScan. It runs inside the transaction opened by SaveOutScan
        /// and leaves commit or rollback to it.
        /// </summary>
        private bool SaveOutScanDetail(List<cl_ManifestData> argScanData, string Ref_Dtls,
                string MAWB_No, string BAG_Dtl, string Crr_Dtls, string Veh_Dtls, string Veh_KM, string Sys_Dtls,
                string PickDate, string PickTime, string Refslno, string CarrDtls, string AgntCode, string DepDate,
                string DepTime, string Mode, string FromLoc, string ToLoc, string remarks, string BranchName,
                string totalBag, string totalWeight, string totalAwbs, string TWght, string TPcsRemarks, string TRemarks
                , string Tpcs, string SAcc, string CAcc, string SortNo, string SortSlno, out string MRef_No, out string strOutMessage,
                string trnType, SqlConnection sqlcon, SqlTransaction sqltran)
        {
            MRef_No = "";
            strOutMessage = "";

            try
            {
                bool blnRtnValue = false;
                DataTable Sc_Dt = dtInscan();
                DataRow Dr;

                foreach (cl_ManifestData LodDT in argScanData)
                {
                    if (GlobalClass.toString(LodDT.AWB_No) != "")
                    {
                        Dr = Sc_Dt.NewRow();
                        Dr["AWB_No"] = GlobalClass.toString(LodDT.AWB_No);
                        Dr["TrBag"] = GlobalClass.toString(LodDT.Remrks);
                        Dr["SlNo"] = GlobalClass.toString(LodDT.SlNumb);
                        Sc_Dt.Rows.Add(Dr);
                    }
                }
                blnRtnValue = this.HubOutScan(Sc_Dt, Ref_Dtls, MAWB_No, BAG_Dtl, Crr_Dtls, Veh_Dtls, Veh_KM,
                                            Sys_Dtls, PickDate, PickTime, Refslno, CarrDtls, AgntCode, DepDate,
                                            DepTime, Mode, FromLoc, ToLoc, remarks, BranchName, totalBag, totalWeight, totalAwbs, TWght,
                                            TPcsRemarks, TRemarks, Tpcs, SAcc, CAcc, SortNo, SortSlno, out MRef_No, out strOutMessage, trnType, sqlcon, sqltran);
                return blnRtnValue;
            }
            catch (Exception Err)
            {
                strOutMessage = strOutMessage + Err.Message;
                return false;
            }
        }
        /// <summary>
        /// Builds the four-column dtSortscan table. AWB_No goes to AWB_No, BrCode to TrBag and
        /// Origin to MAWBNO. GetPrealertBagDetails fills these with the package id, the computed
        /// bag tag and the parent AWB. When remarks is "MOB", serial numbers are reassigned 1, 2, 3
        /// over the kept rows and SortScanMobile is called. Otherwise SlNumb is kept and SortScan
        /// is called.
        /// </summary>
        private bool SaveSortingScanDetail(List<cl_ManifestData> argScanData, string Ref_Dtls,
                     string MAWB_No, string BAG_Dtl, string Crr_Dtls, string Veh_Dtls, string Veh_KM, string Sys_Dtls,
                     string PickDate, string PickTime, string Refslno, string CarrDtls, string AgntCode,
                     string DepDate, string DepTime, string Mode, string FromLoc, string ToLoc, string remarks, string BranchName,
            string totalBag, string totalWeight, string totalAwbs, string TWght, string TPcsRemarks, string TRemarks,
            string Tpcs, string SAcc, string CAcc, string SortNo, string SortSlno
            , out string MRef_No, out string strOutMessage, string trnType, SqlConnection sqlcon, SqlTransaction sqltran)
        {
            MRef_No = "";
            strOutMessage = "";
            try
            {
                int abc = 0;
                bool blnRtnValue = false;
                DataTable Sc_Dt = dtSortscan();
                DataRow Dr;
                foreach (cl_ManifestData LodDT in argScanData)
                {
                    if (GlobalClass.toString(LodDT.AWB_No) != "")
                    {
                        // abc counts only rows that pass the blank-AWB filter. For entries with
                        // AWBs "", "A" and "B", A gets 1 and B gets 2 on the "MOB" path.
                        abc = abc + 1;
                        Dr = Sc_Dt.NewRow();
                        Dr["AWB_No"] = GlobalClass.toString(LodDT.AWB_No);
                        Dr["TrBag"] = GlobalClass.toString(LodDT.BrCode);
                        Dr["MAWBNO"] = GlobalClass.toString(LodDT.Origin);
                        if (remarks == "MOB")
                        {
                            Dr["SlNo"] = GlobalClass.toString(abc);
                        }
                        else
                        {
                            Dr["SlNo"] = GlobalClass.toString(LodDT.SlNumb);
                        }
                        Sc_Dt.Rows.Add(Dr);

                    }
                }
                // The same exact-case "MOB" test chooses the procedure, so the renumbered serials
                // and the shorter SortScanMobile parameter list always go together.
                if (remarks == "MOB")
                {
                    blnRtnValue = this.SortScanMobile(Sc_Dt, Ref_Dtls, Crr_Dtls, Sys_Dtls, PickDate,
                                                PickTime, Refslno, AgntCode, Mode, FromLoc, ToLoc, totalBag, out MRef_No, out strOutMessage, trnType, sqlcon, sqltran);
                }
                else
                {
                    blnRtnValue = this.SortScan(Sc_Dt, Ref_Dtls, MAWB_No, BAG_Dtl, Crr_Dtls, Veh_Dtls, Veh_KM,
                                                Sys_Dtls, PickDate, PickTime, Refslno, CarrDtls, AgntCode, DepDate,
                                                DepTime, Mode, FromLoc, ToLoc, remarks, BranchName, totalBag, totalWeight, totalAwbs, TWght, TPcsRemarks, TRemarks, Tpcs, SAcc, CAcc, SortNo, SortSlno, out MRef_No, out strOutMessage, trnType, sqlcon, sqltran);
                }

                return blnRtnValue;
            }
            catch (Exception Err)
            {
                strOutMessage = strOutMessage + Err.Message;
                return false;
            }
        }
        public bool HubScanTest(DataTable MNF_DT, string Ref_Dtls,
                string MAWB_No, string BAG_Dtl, out string MRef_No, out string strOutMessage, string trnType, SqlConnection sqlcon, SqlTransaction sqltran)
        {
            MRef_No = "";
            strOutMessage = "HereSP1";
            bool blnRtnValue = false;
            string Proc_Name = "StationScanInScanTest2";

            // The array length must equal the number of parameters. Index 4 is kept for the
            // output, so any new input needs a larger array and the output moved to the last slot.
            SqlParameter[] param = new SqlParameter[5];
            param[0] = new SqlParameter("@AWBDtls", MNF_DT);
            param[1] = new SqlParameter("@RefDtls", Ref_Dtls);
            param[2] = new SqlParameter("@MAWBDtl", MAWB_No);
            param[3] = new SqlParameter("@BAGDtls", BAG_Dtl);

            // The output is declared as VarChar of length 20, so a batch number longer than that
            // cannot be returned in full. Its Value is read only after a successful call.
            SqlParameter outParam = new SqlParameter("@Batch_No", SqlDbType.VarChar, 20);
            outParam.Direction = ParameterDirection.Output;
            outParam.Value = "";
            param[4] = outParam;

            SQLSERVER objdal = new SQLSERVER();
            // A count of zero or below leaves MRef_No as "" and returns false, and the caller then
            // rolls back.
            if (objdal.ExecuteNonQueryError(Proc_Name, CommandType.StoredProcedure, param, sqlcon, sqltran, out strOutMessage) > 0)
            {
                MRef_No = GlobalClass.toString(outParam.Value);
                blnRtnValue = true;
            }

            return blnRtnValue;
        }
        /// <summary>
        /// Returns false when ManifestOutScanMast already has a row whose Sortno equals strCode,
        /// and true otherwise. It opens and closes its own connection, so the lookup is outside any
        /// save transaction. Both SaveSortingScan and the edit paths of SortScan and SortScanMobile
        /// rely on it.
        /// </summary>
        private bool ValidateBaggingScan(string strCode)
        {
            string strquery;
            bool blnRetvalue = true;
            bool blnitconn = false;
            SqlConnection Sqlcon = null;
            SqlTransaction Sqltran = null;
            try
            {
                if (strCode == "")
                {
                    blnRetvalue = true;
                }
                if (Sqlcon == null)
                {
                    blnitconn = true;
                    ConnectionDAL.openConnection(ref Sqlcon);
                }
                // The code is quote-doubled and compared with Sortno, not Mref, so it asks whether
                // an out-scan has already used this reference as its sort number.
                strquery = "select top 1 Mref FROM  ManifestOutScanMast (nolock)  where  Sortno= '" + (strCode ?? "").Replace("'", "''") + "'";
                SqlDataReader Dr = GlobalClass.selectDataReader(strquery, Sqlcon, Sqltran);
                if (Dr.HasRows == true)
                {
                    Dr.Read();
                    blnRetvalue = false;
                    Dr.Close();
                }
                else
                {
                    blnRetvalue = true;
                }
                Dr.Close();
                if (blnitconn == true)
                    ConnectionDAL.closeConnection(ref Sqlcon);
                return blnRetvalue;
            }
            catch (Exception Tran)
            {
                // On an exception it returns the flag as it stood then, which stays true unless
                // the existing row had already been found.
                return blnRetvalue;
            }

        }
        /// <summary>
        /// Looks for an out-scan master row with the same sort number but a different Mref.
        /// Excluding strCode lets an existing out-scan be saved again under its own Mref. Example:
        /// if sort number S1 belongs to M1, saving M1 passes, while saving M2 fails with Bagno set
        /// to M1.
        /// </summary>
        private bool ValidateBagNo(string strCode, string SortNo, out string Bagno)
        {
            Bagno = "";
            string strquery;
            bool blnRetvalue = true;
            bool blnitconn = false;
            SqlConnection Sqlcon = null;
            SqlTransaction Sqltran = null;
            try
            {
                if (Sqlcon == null)
                {
                    blnitconn = true;
                    ConnectionDAL.openConnection(ref Sqlcon);
                }
                // Both values are quote-doubled and null becomes "", so a null SortNo is compared
                // as an empty sort number.
                strquery = "select top 1 Mref FROM  ManifestOutScanMast (nolock)  where sortno ='" + (SortNo ?? "").Replace("'", "''") + "' and Mref<> '" + (strCode ?? "").Replace("'", "''") + "'";
                SqlDataReader Dr = GlobalClass.selectDataReader(strquery, Sqlcon, Sqltran);
                if (Dr.HasRows == true)
                {
                    // Read must move the reader onto the row before the Mref column can be read
                    // from it.
                    Dr.Read();
                    Bagno = GlobalClass.toString(Dr["Mref"]);
                    blnRetvalue = false;
                    Dr.Close();
                }
                else
                {
                    blnRetvalue = true;
                }
                Dr.Close();
                if (blnitconn == true)
                    ConnectionDAL.closeConnection(ref Sqlcon);
                return blnRetvalue;
            }
            catch (Exception Tran)
            {
                return blnRetvalue;
            }

        }
        /// <summary>
        /// Returns false when any AWB recorded under this out-scan Mref already has InScan set to
        /// 1. HubScan uses it to block editing an out-scan whose items have already been
        /// in-scanned. The query runs on a connection of its own.
        /// </summary>
        private bool ValidateInscan(string strCode)
        {
            string strquery;
            bool blnRetvalue = true;
            bool blnitconn = false;
            SqlConnection Sqlcon = null;
            SqlTransaction Sqltran = null;
            try
            {
                if (Sqlcon == null)
                {
                    blnitconn = true;
                    ConnectionDAL.openConnection(ref Sqlcon);
                }
                strquery = "select top 1 AWBNO FROM  ManifestedAwbOutScan (nolock)  where InScan =1  and Mref= '" + (strCode ?? "").Replace("'", "''") + "'";
                SqlDataReader Dr = GlobalClass.selectDataReader(strquery, Sqlcon, Sqltran);
                if (Dr.HasRows == true)
                {
                    Dr.Read();
                    blnRetvalue = false;
                    Dr.Close();
                }
                else
                {
                    blnRetvalue = true;
                }
                Dr.Close();
                if (blnitconn == true)
                    ConnectionDAL.closeConnection(ref Sqlcon);
                return blnRetvalue;
            }
            catch (Exception Tran)
            {
                return blnRetvalue;
            }

        }
        public bool HubScan(DataTable MNF_DT, string Ref_Dtls,
                string MAWB_No, string BAG_Dtl, string Crr_Dtls, string Veh_Dtls, string Veh_KM, string Sys_Dtls,
                string PickDate, string PickTime, string Refslno, string CarrDtls, string AgntCode, string DepDate,
                string DepTime, string Mode, string FromLoc, string ToLoc, string remarks, string BranchName,
                string totalBag, string totalWeight, string totalAwbs, string TWght, string TPcsRemarks, string TRemarks,
                out string MRef_No, out string strOutMessage, string trnType, SqlConnection sqlcon, SqlTransaction sqltran)
        {
            MRef_No = "";
            strOutMessage = "";
            bool blnRtnValue = false;
            string Proc_Name = "StationScanInScan";
            // The comparison is exact and case-sensitive, so "iscan" takes the out-scan procedure.
            if (trnType == "ISCAN")
                Proc_Name = "StationScanInScan";
            else
                Proc_Name = "StationScanOutScan";

            if (trnType != "ISCAN")
            {
                // Only mode "E" is checked. Other modes go straight to the procedure even when
                // items under Ref_Dtls are already in-scanned.
                if (Mode == "E")
                {
                    // ValidateInscan opens its own connection, so this read does not see
                    // uncommitted changes made earlier in sqltran.
                    if (ValidateInscan(Ref_Dtls) == false)
                    {
                        strOutMessage = "Already In Scan Done";
                        return blnRtnValue;
                    }
                }
            }

            SqlParameter[] param = new SqlParameter[27];
            param[0] = new SqlParameter("@AWBDtls", MNF_DT);
            param[1] = new SqlParameter("@RefDtls", Ref_Dtls);
            param[2] = new SqlParameter("@MAWBDtl", MAWB_No);
            param[3] = new SqlParameter("@BAGDtls", BAG_Dtl);
            param[4] = new SqlParameter("@CrrDtls", Crr_Dtls);
            param[5] = new SqlParameter("@VehDtls", Veh_Dtls);
            param[6] = new SqlParameter("@VehKms", GlobalClass.toString(GlobalClass.toDouble(Veh_KM)));
            param[7] = new SqlParameter("@SysDtls", Sys_Dtls);
            param[8] = new SqlParameter("@PickDate", PickDate);
            param[9] = new SqlParameter("@PickTime", PickTime);
            param[10] = new SqlParameter("@Refslno", Refslno);
            param[11] = new SqlParameter("@CarrDtls", CarrDtls);
            param[12] = new SqlParameter("@AgntCode", AgntCode);
            param[13] = new SqlParameter("@DepDate", DepDate);
            param[14] = new SqlParameter("@DepTime", DepTime);
            param[15] = new SqlParameter("@Mode", Mode);
            param[16] = new SqlParameter("@FromLoc", FromLoc);
            param[17] = new SqlParameter("@ToLoc", ToLoc);
            param[18] = new SqlParameter("@remarks", remarks);
            param[19] = new SqlParameter("@BranchName", BranchName);
            param[20] = new SqlParameter("@totalBag", GlobalClass.toString(GlobalClass.toDouble(totalBag)));
            param[21] = new SqlParameter("@totalWeight", GlobalClass.toString(GlobalClass.toDouble(totalWeight)));
            param[22] = new SqlParameter("@totalAwbs", GlobalClass.toString(GlobalClass.toDouble(totalAwbs)));
            param[23] = new SqlParameter("@TWght", GlobalClass.toString(GlobalClass.toDouble(TWght)));
            param[24] = new SqlParameter("@TPcsRemarks", TPcsRemarks);
            param[25] = new SqlParameter("@TRemarks", TRemarks);
            // Index 26 holds the output, so the 26 inputs fill indexes 0 to 25.
            SqlParameter outParam = new SqlParameter("@Batch_No", SqlDbType.VarChar, 20);
            outParam.Direction = ParameterDirection.Output;
            outParam.Value = "";
            param[26] = outParam;

            SQLSERVER objdal = new SQLSERVER();
            // Passing the caller's connection and transaction puts this write under the commit or
            // rollback done by the Save method that opened them.
            if (objdal.ExecuteNonQueryError(Proc_Name, CommandType.StoredProcedure, param, sqlcon, sqltran, out strOutMessage) > 0)
            {
                MRef_No = GlobalClass.toString(outParam.Value);
                blnRtnValue = true;
            }

            return blnRtnValue;
        }
        /// <summary>
        /// Always calls SortingScan. A non-ISCAN call in mode "E" is first refused with "OUTSCAN"
        /// when an out-scan already uses Ref_Dtls as its sort number. The 31 inputs repeat
        /// HubScan's 26 and add Tpcs, SAcc, CAcc, SortNo and SortSlno. Refslno and SortSlno are
        /// numerically normalised here.
        /// </summary>
        public bool SortScan(DataTable MNF_DT, string Ref_Dtls,
                        string MAWB_No, string BAG_Dtl, string Crr_Dtls, string Veh_Dtls, string Veh_KM, string Sys_Dtls,
                        string PickDate, string PickTime, string Refslno, string CarrDtls, string AgntCode, string DepDate,
                        string DepTime, string Mode, string FromLoc, string ToLoc, string remarks, string BranchName,
                        string totalBag, string totalWeight, string totalAwbs, string TWght, string TPcsRemarks, string TRemarks
                        , string Tpcs, string SAcc, string CAcc, string SortNo, string SortSlno, out string MRef_No,
                        out string strOutMessage, string trnType, SqlConnection sqlcon, SqlTransaction sqltran)
        {
            MRef_No = "";
            strOutMessage = "";
            bool blnRtnValue = false;
            string Proc_Name = "SortingScan";
            if (trnType != "ISCAN")
            {
                if (Mode == "E")
                {
                    // This check repeats the one SaveSortingScan already made, but SortScan can
                    // also be called directly, being public, and then it is the only gate.
                    if (ValidateBaggingScan(Ref_Dtls) == false)
                    {
                        strOutMessage = "OUTSCAN";
                        return blnRtnValue;
                    }
                }
            }


            // Indexes 0 to 30 are inputs and 31 is the output, so the array length of 32 must
            // change with the parameter count.
            SqlParameter[] param = new SqlParameter[32];
            param[0] = new SqlParameter("@AWBDtls", MNF_DT);
            param[1] = new SqlParameter("@RefDtls", Ref_Dtls);
            param[2] = new SqlParameter("@MAWBDtl", MAWB_No);
            param[3] = new SqlParameter("@BAGDtls", BAG_Dtl);
            param[4] = new SqlParameter("@CrrDtls", Crr_Dtls);
            param[5] = new SqlParameter("@VehDtls", Veh_Dtls);
            param[6] = new SqlParameter("@VehKms", GlobalClass.toString(GlobalClass.toDouble(Veh_KM)));
            param[7] = new SqlParameter("@SysDtls", Sys_Dtls);
            param[8] = new SqlParameter("@PickDate", PickDate);
            param[9] = new SqlParameter("@PickTime", PickTime);
            param[10] = new SqlParameter("@Refslno", GlobalClass.toString(GlobalClass.toDouble(Refslno)));
            param[11] = new SqlParameter("@CarrDtls", CarrDtls);
            param[12] = new SqlParameter("@AgntCode", AgntCode);
            param[13] = new SqlParameter("@DepDate", DepDate);
            param[14] = new SqlParameter("@DepTime", DepTime);
            param[15] = new SqlParameter("@Mode", Mode);
            param[16] = new SqlParameter("@FromLoc", FromLoc);
            param[17] = new SqlParameter("@ToLoc", ToLoc);
            param[18] = new SqlParameter("@remarks", remarks);
            param[19] = new SqlParameter("@BranchName", BranchName);
            param[20] = new SqlParameter("@totalBag", GlobalClass.toString(GlobalClass.toDouble(totalBag)));
            param[21] = new SqlParameter("@totalWeight", GlobalClass.toString(GlobalClass.toDouble(totalWeight)));
            param[22] = new SqlParameter("@totalAwbs", GlobalClass.toString(GlobalClass.toDouble(totalAwbs)));
            param[23] = new SqlParameter("@TWght", GlobalClass.toString(GlobalClass.toDouble(TWght)));
            param[24] = new SqlParameter("@TPcsRemarks", TPcsRemarks);
            param[25] = new SqlParameter("@TRemarks", TRemarks);
            param[26] = new SqlParameter("@Tpcs", Tpcs);
            param[27] = new SqlParameter("@SAcc", SAcc);
            param[28] = new SqlParameter("@CAcc", CAcc);
            param[29] = new SqlParameter("@SortNo", SortNo);
            param[30] = new SqlParameter("@SortSlno", GlobalClass.toString(GlobalClass.toDouble(SortSlno)));
            SqlParameter outParam = new SqlParameter("@Batch_No", SqlDbType.VarChar, 20);
            outParam.Direction = ParameterDirection.Output;
            outParam.Value = "";
            param[31] = outParam;

            SQLSERVER objdal = new SQLSERVER();
            if (objdal.ExecuteNonQueryError(Proc_Name, CommandType.StoredProcedure, param, sqlcon, sqltran, out strOutMessage) > 0)
            {
                MRef_No = GlobalClass.toString(outParam.Value);
                blnRtnValue = true;
            }

            return blnRtnValue;
        }
        public bool SortScanMobile(DataTable MNF_DT, string Ref_Dtls, string Crr_Dtls, string Sys_Dtls,
                        string PickDate, string PickTime, string Refslno, string AgntCode, string Mode, string FromLoc, string ToLoc, string totalBag,
                           out string MRef_No, out string strOutMessage, string trnType, SqlConnection sqlcon, SqlTransaction sqltran)
        {
            MRef_No = "";
            strOutMessage = "";
            bool blnRtnValue = false;
            string Proc_Name = "SortingScanMobile";
            if (trnType != "ISCAN")
            {
                if (Mode == "E")
                {
                    if (ValidateBaggingScan(Ref_Dtls) == false)
                    {
                        strOutMessage = "OUTSCAN";
                        return blnRtnValue;
                    }
                }
            }

            // 12 inputs take indexes 0 to 11 and the output index 12.
            SqlParameter[] param = new SqlParameter[13];
            param[0] = new SqlParameter("@AWBDtls", MNF_DT);
            param[1] = new SqlParameter("@RefDtls", Ref_Dtls);
            param[2] = new SqlParameter("@CrrDtls", Crr_Dtls);
            param[3] = new SqlParameter("@SysDtls", Sys_Dtls);
            param[4] = new SqlParameter("@PickDate", PickDate);
            param[5] = new SqlParameter("@PickTime", PickTime);
            param[6] = new SqlParameter("@Refslno", "0");
            param[6] = new SqlParameter("@Refslno", GlobalClass.toString(GlobalClass.toDouble(Refslno)));
            param[7] = new SqlParameter("@AgntCode", AgntCode);
            param[8] = new SqlParameter("@Mode", Mode);
            param[9] = new SqlParameter("@FromLoc", FromLoc);
            param[10] = new SqlParameter("@ToLoc", ToLoc);
            // totalBag is the only total this procedure receives; weight and AWB totals are not
            // sent on this path.
            param[11] = new SqlParameter("@totalBag", GlobalClass.toString(GlobalClass.toDouble(totalBag)));
            SqlParameter outParam = new SqlParameter("@Batch_No", SqlDbType.VarChar, 20);
            outParam.Direction = ParameterDirection.Output;
            outParam.Value = "";
            param[12] = outParam;

            SQLSERVER objdal = new SQLSERVER();
            if (objdal.ExecuteNonQueryError(Proc_Name, CommandType.StoredProcedure, param, sqlcon, sqltran, out strOutMessage) > 0)
            {
                MRef_No = GlobalClass.toString(outParam.Value);
                blnRtnValue = true;
            }

            return blnRtnValue;
        }
        /// <summary>
        /// Always calls StationScanOutScan, whatever trnType holds, and has no in-scan or sort
        /// check of its own. SaveOutScan runs those checks before it gets here. The parameter
        /// layout matches SortScan index for index, except that Refslno is passed as raw text.
        /// </summary>
        public bool HubOutScan(DataTable MNF_DT, string Ref_Dtls,
                string MAWB_No, string BAG_Dtl, string Crr_Dtls, string Veh_Dtls, string Veh_KM, string Sys_Dtls,
                string PickDate, string PickTime, string Refslno, string CarrDtls, string AgntCode, string DepDate,
                string DepTime, string Mode, string FromLoc, string ToLoc, string remarks, string BranchName,
                string totalBag, string totalWeight, string totalAwbs, string TWght, string TPcsRemarks, string TRemarks
                , string Tpcs, string SAcc, string CAcc, string SortNo, string SortSlno, out string MRef_No, out string strOutMessage, string trnType, SqlConnection sqlcon, SqlTransaction sqltran)
        {
            MRef_No = "";
            strOutMessage = "";
            bool blnRtnValue = false;
            string Proc_Name = "StationScanOutScan";

            SqlParameter[] param = new SqlParameter[32];
            param[0] = new SqlParameter("@AWBDtls", MNF_DT);
            param[1] = new SqlParameter("@RefDtls", Ref_Dtls);
            param[2] = new SqlParameter("@MAWBDtl", MAWB_No);
            param[3] = new SqlParameter("@BAGDtls", BAG_Dtl);
            param[4] = new SqlParameter("@CrrDtls", Crr_Dtls);
            param[5] = new SqlParameter("@VehDtls", Veh_Dtls);
            param[6] = new SqlParameter("@VehKms", GlobalClass.toString(GlobalClass.toDouble(Veh_KM)));
            param[7] = new SqlParameter("@SysDtls", Sys_Dtls);
            param[8] = new SqlParameter("@PickDate", PickDate);
            param[9] = new SqlParameter("@PickTime", PickTime);
            param[10] = new SqlParameter("@Refslno", Refslno);
            param[11] = new SqlParameter("@CarrDtls", CarrDtls);
            param[12] = new SqlParameter("@AgntCode", AgntCode);
            param[13] = new SqlParameter("@DepDate", DepDate);
            param[14] = new SqlParameter("@DepTime", DepTime);
            param[15] = new SqlParameter("@Mode", Mode);
            param[16] = new SqlParameter("@FromLoc", FromLoc);
            param[17] = new SqlParameter("@ToLoc", ToLoc);
            param[18] = new SqlParameter("@remarks", remarks);
            param[19] = new SqlParameter("@BranchName", BranchName);
            param[20] = new SqlParameter("@totalBag", GlobalClass.toString(GlobalClass.toDouble(totalBag)));
            param[21] = new SqlParameter("@totalWeight", GlobalClass.toString(GlobalClass.toDouble(totalWeight)));
            param[22] = new SqlParameter("@totalAwbs", GlobalClass.toString(GlobalClass.toDouble(totalAwbs)));
            param[23] = new SqlParameter("@TWght", GlobalClass.toString(GlobalClass.toDouble(TWght)));
            param[24] = new SqlParameter("@TPcsRemarks", TPcsRemarks);
            param[25] = new SqlParameter("@TRemarks", TRemarks);
            param[26] = new SqlParameter("@Tpcs", Tpcs);
            param[27] = new SqlParameter("@SAcc", SAcc);
            param[28] = new SqlParameter("@CAcc", CAcc);
            param[29] = new SqlParameter("@SortNo", SortNo);
            param[30] = new SqlParameter("@SortSlno", GlobalClass.toString(GlobalClass.toDouble(SortSlno)));
            SqlParameter outParam = new SqlParameter("@Batch_No", SqlDbType.VarChar, 20);
            outParam.Direction = ParameterDirection.Output;
            outParam.Value = "";
            param[31] = outParam;

            SQLSERVER objdal = new SQLSERVER();
            if (objdal.ExecuteNonQueryError(Proc_Name, CommandType.StoredProcedure, param, sqlcon, sqltran, out strOutMessage) > 0)
            {
                MRef_No = GlobalClass.toString(outParam.Value);
                blnRtnValue = true;
            }

            return blnRtnValue;
        }
        /// <summary>
        /// As written it returns true on every call. The "Data Validation Failure" branches in the
        /// callers are therefore reached only if this body changes.
        /// </summary>
        public bool VALIDATE()
        {
            try
            {
                bool blnRtnValue = false;
                blnRtnValue = true;
                return blnRtnValue;
            }
            catch (Exception err)
            {
                return false;
            }
        }
        /// <summary>
        /// Lists the AWBs of an out-scan reference sent to the given location, ordered by serial
        /// number. It returns null, not an empty list, when nothing matches.
        /// </summary>
        public List<cl_ManifestData> GetOutScanDetails(string Trn_No, string MAWB_No, string strDestination, string strOrderbyField, out string strOutString)
        {
            // strOutString stays "" on success, so a caller can tell an empty result (null list,
            // empty message) from a failure (null or partial list plus the exception text).
            strOutString = "";
            List<cl_ManifestData> Lst_SCdt = null;
            try
            {
                // Joins the out-scan master, its AWB detail rows and AWBMastPackView on Mref and
                // AWBNo. An AWB missing from the view drops out of the result.
                string strQry = "select K.Mid,K.Mref ,K.TransDate,K.TransTime,K.Mawbno as MastNo,k.TPcsRemarks,K.Bagno,K.FrLoc,K.ToLoc,K.Vehicle,K.VKg ";
                strQry += " , b.MRef, b.AWBNo ,b.InScan,a.Origin,a.Destination ,a.Weight ,a.NoofPieces,b.SlNo  ,a.mawbno from   ManifestOutScanMast (nolock)  k ";
                strQry += " inner join  ManifestedAwbOutScan b(nolock) on k.Mref=B.MREF  inner join  AWBMastPackView a (nolock)  ";
                strQry += " on b.AWBNo =a.AWBNo where 1=1 ";
                // The value is filtered on the receiving location ToLoc, and both values pass
                // through GlobalClass.C.
                strQry += " and K.ToLoc =" + GlobalClass.C(strDestination,0);
                // The reference filter matches detail rows by MRef, and together with the ToLoc
                // filter both must match for a row to return.
                strQry += " and b.MRef =" + GlobalClass.C(Trn_No,0);
                strQry += " Order by b.SlNo";

                // No connection or transaction is passed, so the read stands apart from any save
                // in progress.
                DataTable dt = GlobalClass.selectDataTable(strQry);
                if (dt.Rows.Count > 0)
                {
                    Lst_SCdt = new List<cl_ManifestData>();

                    foreach (DataRow dr in dt.Rows)
                    {
                        cl_ManifestData lodDT = new cl_ManifestData();
                        lodDT.AWB_No = GlobalClass.toString(dr["AWBNo"]);
                        lodDT.TrnPCs = GlobalClass.toString(dr["NoofPieces"]);
                        lodDT.TrWght = GlobalClass.toString(dr["Weight"]);
                        lodDT.Origin = GlobalClass.toString(dr["Origin"]);
                        lodDT.Destin = GlobalClass.toString(dr["Destination"]);
                        lodDT.SlNumb = GlobalClass.toString(dr["SlNo"]);
                        // The row has both MastNo (the master's Mawbno) and mawbno (the view's).
                        // Column lookup by name ignores case, so "MAWBNo" reads the view's value.
                        lodDT.Remrks = GlobalClass.toString(dr["MAWBNo"]);
                        Lst_SCdt.Add(lodDT);
                    }
                }

                return Lst_SCdt;
            }
            catch (Exception err)
            {
                strOutString = err.Message;
                return Lst_SCdt;
            }
        }
        /// <summary>
        /// Returns the AWBs from awbmaster whose numbers appear in BaggingAWBDetails.mawbno under
        /// the given MREF, sorted by AWB number. It returns null when none match. SlNumb is a fresh
        /// 1-based count in that order, not a stored serial. Remrks holds Agentawb through the
        /// mawbno alias.
        /// </summary>
        public List<cl_ManifestData> GetMPSDetails(string Trn_No, string MAWB_No, string strDestination, string strOrderbyField, out string strOutString)
        {
            strOutString = "";
            int abc = 0;
            List<cl_ManifestData> Lst_SCdt = null;
            try
            {
                string strQry = "select  a.AWBNo ,a.Origin,a.Destination ,a.Weight ,a.NoofPieces ,a.Agentawb as  mawbno from awbmaster a (nolock) ";
                strQry += "   where 1=1  and awbno in (select k.mawbno from BaggingAWBDetails k where    ";
                // isnull makes a null MREF compare as an empty string, so rows with a null MREF
                // are treated like rows stored with an empty one.
                strQry += " isnull(MREF,'') =" + GlobalClass.C(Trn_No,0) + ")";
                strQry += " Order by a.AWBNo";

                DataTable dt = GlobalClass.selectDataTable(strQry);
                if (dt.Rows.Count > 0)
                {
                    Lst_SCdt = new List<cl_ManifestData>();

                    foreach (DataRow dr in dt.Rows)
                    {
                        // abc counts rows in the query's AWB order, so three results get serials
                        // 1, 2 and 3 whatever serials they had before.
                        abc = abc + 1;
                        cl_ManifestData lodDT = new cl_ManifestData();
                        lodDT.AWB_No = GlobalClass.toString(dr["AWBNo"]);
                        lodDT.TrnPCs = GlobalClass.toString(dr["NoofPieces"]);
                        lodDT.TrWght = GlobalClass.toString(dr["Weight"]);
                        lodDT.Origin = GlobalClass.toString(dr["Origin"]);
                        lodDT.Destin = GlobalClass.toString(dr["Destination"]);
                        lodDT.SlNumb = GlobalClass.toString(abc);
                        lodDT.Remrks = GlobalClass.toString(dr["MAWBNo"]);
                        Lst_SCdt.Add(lodDT);
                    }
                }

                return Lst_SCdt;
            }
            catch (Exception err)
            {
                strOutString = err.Message;
                return Lst_SCdt;
            }
        }

        /// <summary>
        /// Reads one out-scan by Mref into a StationScanData header with its AWB list, or returns
        /// null when nothing matches. The header fields are reassigned on every row, so the values
        /// kept are those of the last row read. The AWB rows use AWBMAster with ActWeight as weight
        /// and AgentAWB as mawbno.
        /// </summary>
        public StationScanData GetOutScanBagDetails(string Trn_No, string MAWB_No, string strDestination, string strOrderbyField, out string strOutString)
        {
            strOutString = "";
            StationScanData Lst_SCdt = null;
            try
            {
                string strQry = "select K.Mid,K.Mref ,k.TRemarks,K.TransDate,k.Eta,k.ETDTime,K.TransTime,k.AgentCode,K.Mawbno as MastNo,k.TPcsRemarks,K.Bagno,K.FrLoc,K.ToLoc,K.Vehicle,K.VKg ";
                strQry += " , b.MRef, b.AWBNo ,b.InScan,a.Origin,a.Destination ,a.ActWeight as Weight ,a.NoofPieces,b.SlNo  ,a.AgentAWB as mawbno  ";
                strQry += " ,  K.Tpcs  ,   K.SAcc ,  K.CAcc  ,  K.SortNo  ,  K.SortSlno ,k.Carrier from   ManifestOutScanMast (nolock)  k ";
                strQry += " inner join  ManifestedAwbOutScan b(nolock) on k.Mref=B.MREF  inner join  AWBMAster a (nolock)  ";
                strQry += " on b.AWBNo =a.AWBNo where 1=1 ";
                strQry += " and b.MRef =" + GlobalClass.C(Trn_No,0);
                strQry += " Order by b.SlNo";

                DataTable dt = GlobalClass.selectDataTable(strQry);
                if (dt.Rows.Count > 0)
                {
                    Lst_SCdt = new StationScanData();
                    Lst_SCdt.ScanDataDtls = new List<cl_ManifestData>();

                    foreach (DataRow dr in dt.Rows)
                    {
                        cl_ManifestData lodDT = new cl_ManifestData();
                        lodDT.AWB_No = GlobalClass.toString(dr["AWBNo"]);
                        lodDT.TrnPCs = GlobalClass.toString(dr["NoofPieces"]);
                        lodDT.TrWght = GlobalClass.toString(dr["Weight"]);
                        lodDT.Origin = GlobalClass.toString(dr["Origin"]);
                        lodDT.Destin = GlobalClass.toString(dr["Destination"]);
                        lodDT.SlNumb = GlobalClass.toString(dr["SlNo"]);
                        lodDT.Remrks = GlobalClass.toString(dr["MAWBNo"]);

                        // A custom format treats "/" as the current culture's date separator, so a
                        // culture using "." gives 2024.05.01 rather than 2024/05/01. A null Eta or
                        // TransDate makes Convert.ToDateTime throw, and the catch then returns the
                        // partly filled object together with the message.
                        Lst_SCdt.Eta = Convert.ToDateTime(dr["Eta"]).ToString("yyyy/MM/dd");
                        Lst_SCdt.ETDTime = GlobalClass.toString(dr["ETDTime"]);
                        // MREF comes from the argument, not from the row, so it holds exactly what
                        // the caller passed.
                        Lst_SCdt.MREF = GlobalClass.toString(Trn_No);
                        Lst_SCdt.DptDate = Convert.ToDateTime(dr["TransDate"]).ToString("yyyy/MM/dd");
                        Lst_SCdt.DptTime = GlobalClass.toString(dr["TransTime"]);
                        Lst_SCdt.MID = GlobalClass.toString(dr["Mid"]);
                        Lst_SCdt.Carrier = GlobalClass.toString(dr["Carrier"]);
                        Lst_SCdt.FromLoc = GlobalClass.toString(dr["FrLoc"]);
                        Lst_SCdt.ToLoc = GlobalClass.toString(dr["ToLoc"]);
                        Lst_SCdt.MasterNo = GlobalClass.toString(dr["MastNo"]);
                        Lst_SCdt.BagNo = GlobalClass.toString(dr["Bagno"]);
                        Lst_SCdt.PcsRemarks = GlobalClass.toString(dr["TPcsRemarks"]);
                        Lst_SCdt.VehNo = GlobalClass.toString(dr["Vehicle"]);
                        Lst_SCdt.VehKM = GlobalClass.toString(dr["VKg"]);
                        Lst_SCdt.TRemarks = GlobalClass.toString(dr["TRemarks"]);
                        Lst_SCdt.AgentCode = GlobalClass.toString(dr["AgentCode"]);
                        // The sorting fields Tpcs, SAcc, CAcc, SortNo and SortSlno come from the
                        // out-scan master. These are the same fields SaveOutScan writes through
                        // HubOutScan.
                        Lst_SCdt.Tpcs = GlobalClass.toString(dr["Tpcs"]);
                        Lst_SCdt.SAcc = GlobalClass.toString(dr["SAcc"]);
                        Lst_SCdt.CAcc = GlobalClass.toString(dr["CAcc"]);
                        Lst_SCdt.SortNo = GlobalClass.toString(dr["SortNo"]);
                        Lst_SCdt.SortSlno = GlobalClass.toString(dr["SortSlno"]);

                        // The AWB is added only after the header assignments succeed, so a date
                        // error on a row leaves that row out of ScanDataDtls.
                        Lst_SCdt.ScanDataDtls.Add(lodDT);
                    }
                }

                return Lst_SCdt;
            }
            catch (Exception err)
            {
                strOutString = err.Message;
                return Lst_SCdt;
            }
        }
        /// <summary>
        /// Lists the packages for a pre-alert reference and assigns each a bag tag in BrCode.
        /// Packages already bagged under this Mref keep their bag number. Unbagged packages whose
        /// AWB has EBatch equal to the reference are filled into tags, moving to a new tag once the
        /// running weight reaches 30. AWB_No holds the package id and Origin the parent AWB, which
        /// SaveSortingScanDetail sends as TrBag and MAWBNO. TrnPCs is always 1 and SlNumb counts
        /// the rows.
        /// </summary>
        public List<cl_ManifestData> GetPrealertBagDetails(string Trn_No, string MAWB_No, string strDestination, string strOrderbyField, out string strOutString)
        {
            strOutString = "";
            int abc = 0;
            double wght = 0;
            int tag = 1;
            List<cl_ManifestData> Lst_SCdt = null;
            try
            {
                // In the first branch, ord is 1, Slno is the bag detail serial and BagNo is the
                // stored bag cast to a number, so already bagged packages sort first.
                string strQry = "select  1 as ord , k.awbno ,b.pkgid ,b.ActWeight ,k.Origin,  1 as NoofPieces,k.Destination,b.AgAWBNo ,a.Slno,cast( a.BagNo as Numeric(18,0)) as BagNo ,1 as MS     ";
                strQry += " from ( AWBMaster (nolock)  k Inner join AWBPkgDetail b   on k.AWBNo =b.AWBNo)  inner join BaggingAWBDetails a on a.awbno=b.Pkgid     where 1=1    ";
                strQry = strQry + " and  a.Mref =" + GlobalClass.C(Trn_No,0);
                // In the second branch, ord is 2 and positions 9 and 10 are 0, so BagNo is 0 and
                // those packages are tagged by weight below. The package's own slno goes in
                // position 11.
                strQry += " union select 2  as ord ,k.awbno ,b.pkgid ,b.ActWeight ,k.Origin,  1 as NoofPieces,k.Destination,b.AgAWBNo,0 ,0   ,slno ";
                // not in excludes any package that appears anywhere in BaggingAWBDetails, not just
                // under this reference, so a package bagged elsewhere is never listed as unbagged.
                strQry += " from  AWBMaster (nolock)  k Inner join AWBPkgDetail b  on k.AWBNo =b.AWBNo   where 1=1 and b.pkgid not in (select a.awbno from BaggingAWBDetails a)  ";
                strQry = strQry + " and  EBatch <>'' and EBatch =" + GlobalClass.C(Trn_No,0);
                // Ordinal sorting puts rows by ord, then bag serial (column 9), then AWB number
                // (column 2), then bag number (column 10). Unbagged packages therefore follow all
                // bagged ones, grouped by AWB. UNION rather than UNION ALL removes fully identical
                // rows.
                strQry += "    order by ord,9, 2 ,10";

                DataTable dt = GlobalClass.selectDataTable(strQry);
                if (dt.Rows.Count > 0)
                {
                    Lst_SCdt = new List<cl_ManifestData>();

                    foreach (DataRow dr in dt.Rows)
                    {
                        abc = abc + 1;
                        cl_ManifestData lodDT = new cl_ManifestData();
                        lodDT.AWB_No = GlobalClass.toString(dr["pkgid"]);
                        lodDT.TrnPCs = GlobalClass.toString(dr["NoofPieces"]);
                        lodDT.TrWght = GlobalClass.toString(dr["ActWeight"]);
                        lodDT.Origin = GlobalClass.toString(dr["awbno"]);
                        // A stored bag number sets the tag directly and restarts the running
                        // weight at this package's weight, so the last bagged row becomes the
                        // starting point for any unbagged packages after it.
                        if (GlobalClass.toDouble(dr["BagNo"]) != 0)
                        {
                            tag = GlobalClass.toint(dr["BagNo"]);
                            wght = GlobalClass.toDouble(dr["ActWeight"]);
                        }
                        else
                        {
                            // Example with only unbagged weights 12, 10, 9 and 15: running weight
                            // 12 then 22 stay in tag 1. Adding 9 makes 31, which reaches 30, so
                            // tag 2 starts with 9. Adding 15 makes 24, still tag 2.
                            wght = wght + GlobalClass.toDouble(dr["ActWeight"]);
                            // abc != 1 keeps the very first row in tag 1 even when it alone weighs
                            // 30 or more. The package that crosses the limit starts the new tag,
                            // so each closed tag's total stays below 30.
                            if (wght >= 30 && wght != 0 && abc != 1)
                            {
                                tag = tag + 1;
                                wght = GlobalClass.toDouble(dr["ActWeight"]);
                            }
                        }

                        lodDT.Destin = GlobalClass.toString(dr["Destination"]);
                        // The tag is stored as text in BrCode, and that text becomes the TrBag
                        // column when the list is saved through SaveSortingScanDetail.
                        lodDT.BrCode = GlobalClass.toString(tag);
                        lodDT.SlNumb = GlobalClass.toString(abc);
                        lodDT.Remrks = GlobalClass.toString(dr["AgAWBNo"]);
                        Lst_SCdt.Add(lodDT);
                    }
                }

                return Lst_SCdt;
            }
            catch (Exception err)
            {
                strOutString = err.Message;
                // Besides returning the message, the error is also passed to
                // GlobalClass.WriteError, unlike the other readers here.
                GlobalClass.WriteError("Err", err.Message);
                return Lst_SCdt;
            }
        }

        /// <summary>
        /// Reads a bagging batch by Mref from BaggingMast, BaggingAWBDetails and PackageMasteriew
        /// into a StationScanData header with its package list, or returns null when nothing
        /// matches. BrCode gets each package's bag number, and the header fields keep the last
        /// row's values. Rows are ordered by bag number read as a number.
        /// </summary>
        public StationScanData GetSortingBagDetails(string Trn_No, string MAWB_No, string strDestination, string strOrderbyField, out string strOutString)
        {
            strOutString = "";
            StationScanData Lst_SCdt = null;
            try
            {
                string strQry = "select K.Mid,K.Mref ,k.TRemarks,K.TransDate,K.TransTime,k.Eta,k.ETDTime,k.AgentCode,K.Mawbno as MastNo,k.TPcsRemarks,K.Bagno,K.FrLoc,K.ToLoc,K.Vehicle,K.VKg ";
                // Aliases change meaning here: a.MAWBNo is read as Origin, and a.AgentAWB as
                // mawbno, so Remrks gets the agent AWB and Origin gets the package's MAWBNo.
                strQry += " , b.MRef, b.AWBNo ,b.InScan,a.MAWBNo as Origin,a.Destination ,a.ActWeight as Weight ,a.pcs as NoofPieces,b.SlNo  ,a.AgentAWB as mawbno  ";
                strQry += " ,  K.Tpcs  ,   K.SAcc ,  K.CAcc  ,  K.Bagno as SortNo  ,  K.SortSlno ,k.Carrier,b.Bagno as BBag  from  BaggingMast (nolock)  k ";
                strQry += " inner join  BaggingAWBDetails b(nolock) on k.Mref=B.MREF  inner join  PackageMasteriew a (nolock)  ";
                strQry += " on b.AWBNo =a.AWBNo where 1=1 ";
                strQry += " and b.MRef =" + GlobalClass.C(Trn_No,0);
                // Casting makes bag 10 sort after bag 9 rather than after bag 1. A bag number that
                // is not numeric makes the query fail, and the error comes back in strOutString.
                strQry += " Order by cast(b.Bagno as numeric(18,0)) ";

                DataTable dt = GlobalClass.selectDataTable(strQry);
                if (dt.Rows.Count > 0)
                {
                    Lst_SCdt = new StationScanData();
                    Lst_SCdt.ScanDataDtls = new List<cl_ManifestData>();

                    foreach (DataRow dr in dt.Rows)
                    {
                        cl_ManifestData lodDT = new cl_ManifestData();
                        lodDT.AWB_No = GlobalClass.toString(dr["AWBNo"]);
                        lodDT.TrnPCs = GlobalClass.toString(dr["NoofPieces"]);
                        lodDT.TrWght = GlobalClass.toString(dr["Weight"]);
                        lodDT.Origin = GlobalClass.toString(dr["Origin"]);
                        lodDT.Destin = GlobalClass.toString(dr["Destination"]);
                        // BBag is the detail row's bag, so packages in one batch can carry
                        // different tags while the header BagNo is the master's single value.
                        lodDT.BrCode = GlobalClass.toString(dr["BBag"]);
                        lodDT.SlNumb = GlobalClass.toString(dr["SlNo"]);
                        lodDT.Remrks = GlobalClass.toString(dr["MAWBNo"]);

                        Lst_SCdt.MREF = GlobalClass.toString(Trn_No);
                        Lst_SCdt.DptDate = Convert.ToDateTime(dr["TransDate"]).ToString("yyyy/MM/dd");
                        Lst_SCdt.DptTime = GlobalClass.toString(dr["TransTime"]);
                        Lst_SCdt.MID = GlobalClass.toString(dr["Mid"]);
                        Lst_SCdt.Carrier = GlobalClass.toString(dr["Carrier"]);
                        Lst_SCdt.ToLoc = GlobalClass.toString(dr["ToLoc"]);
                        Lst_SCdt.FromLoc = GlobalClass.toString(dr["FrLoc"]);
                        Lst_SCdt.MasterNo = GlobalClass.toString(dr["MastNo"]);
                        Lst_SCdt.BagNo = GlobalClass.toString(dr["Bagno"]);
                        Lst_SCdt.PcsRemarks = GlobalClass.toString(dr["TPcsRemarks"]);
                        Lst_SCdt.Eta = Convert.ToDateTime(dr["Eta"]).ToString("yyyy/MM/dd");
                        Lst_SCdt.ETDTime = GlobalClass.toString(dr["ETDTime"]);
                        Lst_SCdt.VehNo = GlobalClass.toString(dr["Vehicle"]);
                        Lst_SCdt.VehKM = GlobalClass.toString(dr["VKg"]);
                        Lst_SCdt.TRemarks = GlobalClass.toString(dr["TRemarks"]);
                        Lst_SCdt.AgentCode = GlobalClass.toString(dr["AgentCode"]);
                        Lst_SCdt.Tpcs = GlobalClass.toString(dr["Tpcs"]);
                        Lst_SCdt.SAcc = GlobalClass.toString(dr["SAcc"]);
                        Lst_SCdt.CAcc = GlobalClass.toString(dr["CAcc"]);

                        Lst_SCdt.ScanDataDtls.Add(lodDT);
                    }
                }

                return Lst_SCdt;
            }
            catch (Exception err)
            {
                strOutString = err.Message;
                return Lst_SCdt;
            }
        }
        /// <summary>
        /// Reads an in-scan by Mref from ManifestInScanMast and ManifestedAwbInScan, joined to
        /// AWBMastPackView, into a StationScanData. It returns null when nothing matches. It fills
        /// fewer header fields than the out-scan reader, with no ETA, carrier, agent, remarks or
        /// sorting fields. Header values again come from the last row.
        /// </summary>
        public StationScanData GetInScanDetails(string Trn_No, string MAWB_No, string strDestination, string strOrderbyField, out string strOutString)
        {
            strOutString = "";
            StationScanData Lst_SCdt = null;
            try
            {
                string strQry = "select K.Mid,K.Mref ,K.TransDate,K.TransTime,K.Mawbno as MastNo,k.TPcsRemarks,K.Bagno,K.FrLoc,K.ToLoc,K.Vehicle,K.VKg ";
                strQry += " , b.MRef, b.AWBNo ,b.InScan,a.Origin,a.Destination ,a.Weight ,a.NoofPieces,b.SlNo  ,a.mawbno from   ManifestInScanMast (nolock)  k ";
                strQry += " inner join  ManifestedAwbInScan b(nolock) on k.Mref=B.MREF  inner join  AWBMastPackView a (nolock)  ";
                strQry += " on b.AWBNo =a.AWBNo where 1=1 ";
                strQry += " and b.MRef =" + GlobalClass.C(Trn_No,0);
                strQry += " Order by b.SlNo";

                DataTable dt = GlobalClass.selectDataTable(strQry);
                if (dt.Rows.Count > 0)
                {
                    Lst_SCdt = new StationScanData();
                    Lst_SCdt.ScanDataDtls = new List<cl_ManifestData>();

                    foreach (DataRow dr in dt.Rows)
                    {
                        cl_ManifestData lodDT = new cl_ManifestData();
                        lodDT.AWB_No = GlobalClass.toString(dr["AWBNo"]);
                        lodDT.TrnPCs = GlobalClass.toString(dr["NoofPieces"]);
                        lodDT.TrWght = GlobalClass.toString(dr["Weight"]);
                        lodDT.Origin = GlobalClass.toString(dr["Origin"]);
                        lodDT.Destin = GlobalClass.toString(dr["Destination"]);
                        lodDT.SlNumb = GlobalClass.toString(dr["SlNo"]);
                        lodDT.Remrks = GlobalClass.toString(dr["MAWBNo"]);

                        Lst_SCdt.MREF = GlobalClass.toString(Trn_No);
                        // The yyyy/MM/dd format depends on the culture's date separator, and a
                        // null TransDate throws into the catch, which returns what was built so
                        // far.
                        Lst_SCdt.DptDate = Convert.ToDateTime(dr["TransDate"]).ToString("yyyy/MM/dd");
                        Lst_SCdt.DptTime = GlobalClass.toString(dr["TransTime"]);
                        Lst_SCdt.MID = GlobalClass.toString(dr["Mid"]);
                        Lst_SCdt.FromLoc = GlobalClass.toString(dr["FrLoc"]);
                        Lst_SCdt.ToLoc = GlobalClass.toString(dr["ToLoc"]);
                        Lst_SCdt.MasterNo = GlobalClass.toString(dr["MastNo"]);
                        Lst_SCdt.BagNo = GlobalClass.toString(dr["Bagno"]);
                        Lst_SCdt.PcsRemarks = GlobalClass.toString(dr["TPcsRemarks"]);
                        Lst_SCdt.VehNo = GlobalClass.toString(dr["Vehicle"]);
                        Lst_SCdt.VehKM = GlobalClass.toString(dr["VKg"]);

                        Lst_SCdt.ScanDataDtls.Add(lodDT);
                    }
                }

                return Lst_SCdt;
            }
            catch (Exception err)
            {
                strOutString = err.Message;
                return Lst_SCdt;
            }
        }
        public bool SaveStationScanAgentSorting(List<cl_ManifestData> argScanData, string strDatabase, string Ref_Dtls, string PickDate,
                                                string PickTime, string Mode, string AgntCode, string CreatedUser,
                                                string BranchName, string Remarks, out string MRef_No, out string strOutMessage)
        {
            MRef_No = "";
            strOutMessage = "";
            bool blnRtnValue = false;
            SqlConnection Sqlcon = null;
            SqlTransaction Sqltran = null;

            try
            {
                if (VALIDATE() == true)
                {
                    // The database is switched only after VALIDATE passes, just before this
                    // method's own connection opens.
                    GlobalClass.AC_DATABASE = strDatabase;
                    if (ConnectionDAL.openConnection(ref Sqlcon) == true)
                    {
                        Sqltran = Sqlcon.BeginTransaction();

                        DataTable Sc_Dt = dtInscan();
                        DataRow Dr;
                        foreach (cl_ManifestData LodDT in argScanData)
                        {
                            if (GlobalClass.toString(LodDT.AWB_No) != "")
                            {
                                Dr = Sc_Dt.NewRow();
                                Dr["AWB_No"] = GlobalClass.toString(LodDT.AWB_No);
                                Dr["TrBag"] = GlobalClass.toString(LodDT.Remrks);
                                Dr["SlNo"] = GlobalClass.toString(LodDT.SlNumb);
                                Sc_Dt.Rows.Add(Dr);
                            }
                        }
                        string Proc_Name = "StationScanAgentSorting";
                        // Nine inputs fill indexes 0 to 8 and the output takes index 9, so the
                        // array length follows the parameter count.
                        SqlParameter[] param = new SqlParameter[10];
                        param[0] = new SqlParameter("@AWBDtls", Sc_Dt);
                        param[1] = new SqlParameter("@RefDtls", Ref_Dtls);
                        param[2] = new SqlParameter("@PickDate", PickDate);
                        param[3] = new SqlParameter("@PickTime", PickTime);
                        param[4] = new SqlParameter("@Mode", Mode);
                        param[5] = new SqlParameter("@AgntCode", AgntCode);
                        param[6] = new SqlParameter("@CreatedUser", CreatedUser);
                        param[7] = new SqlParameter("@BranchName", BranchName);
                        param[8] = new SqlParameter("@Remarks", Remarks);
                        SqlParameter outParam = new SqlParameter("@Batch_No", SqlDbType.VarChar, 20);
                        outParam.Direction = ParameterDirection.Output;
                        outParam.Value = "";
                        param[9] = outParam;

                        SQLSERVER objdal = new SQLSERVER();
                        // On a zero or negative count MRef_No stays "" and the branch below rolls
                        // back.
                        if (objdal.ExecuteNonQueryError(Proc_Name, CommandType.StoredProcedure, param, Sqlcon, Sqltran, out strOutMessage) > 0)
                        {
                            MRef_No = GlobalClass.toString(outParam.Value);
                            blnRtnValue = true;
                        }

                        if (blnRtnValue == true)
                        {
                            Sqltran.Commit();
                        }
                        else
                        {
                            Sqltran.Rollback();
                            // A blank message from the procedure call is replaced by "Error In
                            // Save" so the caller never gets an empty reason on failure.
                            strOutMessage = (strOutMessage != "") ? strOutMessage : "Error In Save";
                        }

                        ConnectionDAL.closeConnection(ref Sqlcon);
                    }
                    else
                    {
                        strOutMessage = "Ixveren Server Communication Failure";
                    }
                }
                else
                {
                    strOutMessage = "Data Validation Failure";
                }

                return blnRtnValue;
            }
            catch (Exception err)
            {
                strOutMessage = err.Message;
                return blnRtnValue;
            }
        }
        /// <summary>
        /// Builds an empty table with four string columns in this order: AWB_No, TrBag, MAWBNO and
        /// SlNo. It is the row shape for the sorting procedures. When a DataTable is passed as a
        /// table-valued parameter its columns bind by position, so reordering or inserting a column
        /// shifts values into the wrong procedure columns.
        /// </summary>
        public static DataTable dtSortscan()
        {
            DataTable ScTb = new DataTable("");
            DataColumn ScDtscanAWB;

            ScDtscanAWB = new DataColumn();
            // Type.GetType("System.String") resolves to the same type as typeof(string).
            ScDtscanAWB.DataType = System.Type.GetType("System.String");
            ScDtscanAWB.ColumnName = "AWB_No";
            ScDtscanAWB.AutoIncrement = false;
            ScDtscanAWB.ReadOnly = false;
            ScDtscanAWB.Unique = false;
            ScTb.Columns.Add(ScDtscanAWB);

            ScDtscanAWB = new DataColumn();
            ScDtscanAWB.DataType = System.Type.GetType("System.String");
            ScDtscanAWB.ColumnName = "TrBag";
            ScDtscanAWB.AutoIncrement = false;
            ScDtscanAWB.ReadOnly = false;
            ScDtscanAWB.Unique = false;
            ScTb.Columns.Add(ScDtscanAWB);

            ScDtscanAWB = new DataColumn();
            ScDtscanAWB.DataType = System.Type.GetType("System.String");
            ScDtscanAWB.ColumnName = "MAWBNO";
            ScDtscanAWB.AutoIncrement = false;
            ScDtscanAWB.ReadOnly = false;
            ScDtscanAWB.Unique = false;
            ScTb.Columns.Add(ScDtscanAWB);

            ScDtscanAWB = new DataColumn();
            ScDtscanAWB.DataType = System.Type.GetType("System.String");
            ScDtscanAWB.ColumnName = "SlNo";
            ScDtscanAWB.AutoIncrement = false;
            ScDtscanAWB.ReadOnly = false;
            ScDtscanAWB.Unique = false;
            ScTb.Columns.Add(ScDtscanAWB);

            return ScTb;
        }
        /// <summary>
        /// Builds an empty table with three string columns: AWB_No, TrBag and SlNo. SaveDetail,
        /// SaveOutScanDetail, SaveDetailTest and SaveStationScanAgentSorting all fill it. The
        /// column order must stay as it is, because table-valued parameter values bind by position.
        /// </summary>
        public static DataTable dtInscan()
        {
            DataTable ScTb = new DataTable("");
            DataColumn ScDtscanAWB;

            ScDtscanAWB = new DataColumn();
            ScDtscanAWB.DataType = System.Type.GetType("System.String");
            ScDtscanAWB.ColumnName = "AWB_No";
            ScDtscanAWB.AutoIncrement = false;
            ScDtscanAWB.ReadOnly = false;
            ScDtscanAWB.Unique = false;
            ScTb.Columns.Add(ScDtscanAWB);

            ScDtscanAWB = new DataColumn();
            ScDtscanAWB.DataType = System.Type.GetType("System.String");
            ScDtscanAWB.ColumnName = "TrBag";
            ScDtscanAWB.AutoIncrement = false;
            ScDtscanAWB.ReadOnly = false;
            ScDtscanAWB.Unique = false;
            ScTb.Columns.Add(ScDtscanAWB);

            ScDtscanAWB = new DataColumn();
            ScDtscanAWB.DataType = System.Type.GetType("System.String");
            ScDtscanAWB.ColumnName = "SlNo";
            ScDtscanAWB.AutoIncrement = false;
            ScDtscanAWB.ReadOnly = false;
            ScDtscanAWB.Unique = false;
            ScTb.Columns.Add(ScDtscanAWB);

            return ScTb;
        }
        /// <summary>
        /// Builds an empty table of 21 string columns. Several of them (AWB_No, Remrks, Origin,
        /// Destin, TrnPCs, TrWght, BrCode and SlNumb) have the same names as the cl_ManifestData
        /// properties filled by the readers. No column is unique or read-only, and none has a
        /// default.
        /// </summary>
        public static DataTable dtMANIFEST()
        {
            DataTable LoDt = new DataTable("");
            DataColumn LoDtAWB;

            LoDtAWB = new DataColumn();
            LoDtAWB.DataType = System.Type.GetType("System.String");
            LoDtAWB.ColumnName = "Tr_Cod";
            LoDtAWB.AutoIncrement = false;
            LoDtAWB.ReadOnly = false;
            LoDtAWB.Unique = false;
            LoDt.Columns.Add(LoDtAWB);

            LoDtAWB = new DataColumn();
            LoDtAWB.DataType = System.Type.GetType("System.String");
            LoDtAWB.ColumnName = "AWB_No";
            LoDtAWB.AutoIncrement = false;
            LoDtAWB.ReadOnly = false;
            LoDtAWB.Unique = false;
            LoDt.Columns.Add(LoDtAWB);

            LoDtAWB = new DataColumn();
            LoDtAWB.DataType = System.Type.GetType("System.String");
            LoDtAWB.ColumnName = "TrDate";
            LoDtAWB.AutoIncrement = false;
            LoDtAWB.ReadOnly = false;
            LoDtAWB.Unique = false;
            LoDt.Columns.Add(LoDtAWB);

            LoDtAWB = new DataColumn();
            LoDtAWB.DataType = System.Type.GetType("System.String");
            LoDtAWB.ColumnName = "TrTime";
            LoDtAWB.AutoIncrement = false;
            LoDtAWB.ReadOnly = false;
            LoDtAWB.Unique = false;
            LoDt.Columns.Add(LoDtAWB);

            LoDtAWB = new DataColumn();
            LoDtAWB.DataType = System.Type.GetType("System.String");
            LoDtAWB.ColumnName = "TrStts";
            LoDtAWB.AutoIncrement = false;
            LoDtAWB.ReadOnly = false;
            LoDtAWB.Unique = false;
            LoDt.Columns.Add(LoDtAWB);

            LoDtAWB = new DataColumn();
            LoDtAWB.DataType = System.Type.GetType("System.String");
            LoDtAWB.ColumnName = "OtRmks";
            LoDtAWB.AutoIncrement = false;
            LoDtAWB.ReadOnly = false;
            LoDtAWB.Unique = false;
            LoDt.Columns.Add(LoDtAWB);

            LoDtAWB = new DataColumn();
            LoDtAWB.DataType = System.Type.GetType("System.String");
            LoDtAWB.ColumnName = "Remrks";
            LoDtAWB.AutoIncrement = false;
            LoDtAWB.ReadOnly = false;
            LoDtAWB.Unique = false;
            LoDt.Columns.Add(LoDtAWB);

            LoDtAWB = new DataColumn();
            LoDtAWB.DataType = System.Type.GetType("System.String");
            LoDtAWB.ColumnName = "CrCode";
            LoDtAWB.AutoIncrement = false;
            LoDtAWB.ReadOnly = false;
            LoDtAWB.Unique = false;
            LoDt.Columns.Add(LoDtAWB);

            LoDtAWB = new DataColumn();
            LoDtAWB.DataType = System.Type.GetType("System.String");
            LoDtAWB.ColumnName = "Origin";
            LoDtAWB.AutoIncrement = false;
            LoDtAWB.ReadOnly = false;
            LoDtAWB.Unique = false;
            LoDt.Columns.Add(LoDtAWB);

            LoDtAWB = new DataColumn();
            LoDtAWB.DataType = System.Type.GetType("System.String");
            LoDtAWB.ColumnName = "Destin";
            LoDtAWB.AutoIncrement = false;
            LoDtAWB.ReadOnly = false;
            LoDtAWB.Unique = false;
            LoDt.Columns.Add(LoDtAWB);

            LoDtAWB = new DataColumn();
            LoDtAWB.DataType = System.Type.GetType("System.String");
            LoDtAWB.ColumnName = "TrnPCs";
            LoDtAWB.AutoIncrement = false;
            LoDtAWB.ReadOnly = false;
            LoDtAWB.Unique = false;
            LoDt.Columns.Add(LoDtAWB);

            LoDtAWB = new DataColumn();
            LoDtAWB.DataType = System.Type.GetType("System.String");
            LoDtAWB.ColumnName = "TrWght";
            LoDtAWB.AutoIncrement = false;
            LoDtAWB.ReadOnly = false;
            LoDtAWB.Unique = false;
            LoDt.Columns.Add(LoDtAWB);

            LoDtAWB = new DataColumn();
            LoDtAWB.DataType = System.Type.GetType("System.String");
            LoDtAWB.ColumnName = "NoBags";
            LoDtAWB.AutoIncrement = false;
            LoDtAWB.ReadOnly = false;
            LoDtAWB.Unique = false;
            LoDt.Columns.Add(LoDtAWB);

            LoDtAWB = new DataColumn();
            LoDtAWB.DataType = System.Type.GetType("System.String");
            LoDtAWB.ColumnName = "Fr_Loc";
            LoDtAWB.AutoIncrement = false;
            LoDtAWB.ReadOnly = false;
            LoDtAWB.Unique = false;
            LoDt.Columns.Add(LoDtAWB);

            LoDtAWB = new DataColumn();
            LoDtAWB.DataType = System.Type.GetType("System.String");
            LoDtAWB.ColumnName = "To_Loc";
            LoDtAWB.AutoIncrement = false;
            LoDtAWB.ReadOnly = false;
            LoDtAWB.Unique = false;
            LoDt.Columns.Add(LoDtAWB);

            LoDtAWB = new DataColumn();
            LoDtAWB.DataType = System.Type.GetType("System.String");
            LoDtAWB.ColumnName = "BrCode";
            LoDtAWB.AutoIncrement = false;
            LoDtAWB.ReadOnly = false;
            LoDtAWB.Unique = false;
            LoDt.Columns.Add(LoDtAWB);

            LoDtAWB = new DataColumn();
            LoDtAWB.DataType = System.Type.GetType("System.String");
            LoDtAWB.ColumnName = "AgCode";
            LoDtAWB.AutoIncrement = false;
            LoDtAWB.ReadOnly = false;
            LoDtAWB.Unique = false;
            LoDt.Columns.Add(LoDtAWB);

            LoDtAWB = new DataColumn();
            LoDtAWB.DataType = System.Type.GetType("System.String");
            LoDtAWB.ColumnName = "SlNumb";
            LoDtAWB.AutoIncrement = false;
            LoDtAWB.ReadOnly = false;
            LoDtAWB.Unique = false;
            LoDt.Columns.Add(LoDtAWB);

            LoDtAWB = new DataColumn();
            LoDtAWB.DataType = System.Type.GetType("System.String");
            LoDtAWB.ColumnName = "ArrTim";
            LoDtAWB.AutoIncrement = false;
            LoDtAWB.ReadOnly = false;
            LoDtAWB.Unique = false;
            LoDt.Columns.Add(LoDtAWB);

            LoDtAWB = new DataColumn();
            LoDtAWB.DataType = System.Type.GetType("System.String");
            LoDtAWB.ColumnName = "DepTim";
            LoDtAWB.AutoIncrement = false;
            LoDtAWB.ReadOnly = false;
            LoDtAWB.Unique = false;
            LoDt.Columns.Add(LoDtAWB);

            LoDtAWB = new DataColumn();
            LoDtAWB.DataType = System.Type.GetType("System.String");
            LoDtAWB.ColumnName = "CrtdBy";
            LoDtAWB.AutoIncrement = false;
            LoDtAWB.ReadOnly = false;
            LoDtAWB.Unique = false;
            LoDt.Columns.Add(LoDtAWB);

            return LoDt;
        }

    }
   
}
