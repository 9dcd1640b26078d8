/*
 * Imports one carrier invoice, supplied as JSON, into the AgentInvoiceImport or
 * AgentInvoiceImportDetailed tables inside a single SQL transaction. UploadAgentInvoice
 * deserializes the JSON into a DataSet and writes a copy to ds.xml. It then opens a connection,
 * deletes the rows already stored for the same agent and batch number, walks every row of every
 * table, and builds one INSERT per kept row. The strAgent value picks the column layout and how
 * amounts are derived: DHL splits labelled surcharges into fixed columns, EXPERT and EXPBFS
 * compute amounts, and the others copy or zero columns. A running serial number spans all tables,
 * and the transaction commits only if every insert reports affected rows.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.Data.SqlClient;

namespace SeldaRix
{
    /// <summary>
    /// Declares no fields, so all working state lives in locals of UploadAgentInvoice. Each call
    /// therefore starts with zero amounts and a serial counter of zero.
    /// </summary>
    public class AgentInvoiceImportService
    {
        /// <summary>
        /// Returns true only when the deletes and every insert have run and the transaction has
        /// been committed. Invoiceno is the Batchno key for both the deletes and every insert, and
        /// strDate fills the Dated column. strOutString is empty on success and also when an insert
        /// affects no rows. It holds "Error in DB Connection" when no connection could be opened,
        /// and the exception message when anything throws.
        /// </summary>
        public bool UploadAgentInvoice(string strJasonString, string strDate, string strAgent, string Invoiceno, string strDatabase, string UserID, out string strOutString)
        {
            // The out parameter must be assigned on every path. Clearing it first is what makes
            // the success path and the zero-rows path report an empty string.
            strOutString = "";
            // Starts true and is only ever turned false: by an insert that affects no rows, by a
            // failed connection, or by an exception. Its final value decides between commit and
            // rollback.
            bool blnretValue = true;
            // Holds the most recent SQL text. It is declared outside the try so the catch block
            // can log the statement being built or run when the error occurred. It is still an
            // empty string if the failure came before any SQL was built.
            string QS = "";
            // In the DHL branch, AddCharges1, AddCharges2, AddCharges3 and extra hold whatever
            // part of the four charge slots no recognised label claimed. Ins, Adm, IS, NS, Adj,
            // Amt1, rc, RA and Regulatory each receive the amount of one specific label.
            double AddCharges1 = 0;
            double AddCharges2 = 0;
            double extra = 0;
            double Ins = 0;
            double Adm = 0;
            double IS = 0;
            double NS = 0;
            // Amt and ES hold the computed NetAmount and ExtraChargeAmount values in the EXPERT
            // and EXPBFS branches.
            double Amt = 0;
            double ES = 0;
            double rc = 0;
            double Adj = 0;
            double Amt1 = 0;
            // Serial number written to the slno column. It is declared outside both loops, so
            // numbering continues across every table of the DataSet and advances only for rows
            // that reach an insert.
            double slno = 0;
            double AddCharges3 = 0;
            double Regulatory = 0;
            double RA = 0;
            // Declared before the try so the catch block can roll back the transaction whenever
            // one was started.
            SqlConnection Con = null;
            SqlTransaction transaction = null;
            try
            {
            // Newtonsoft's DataSet conversion expects a JSON object whose property names become
            // table names and whose values are arrays of row objects. Each row property becomes a
            // column, so every column name read below must appear among the JSON property names.
            DataSet ds = (DataSet)Newtonsoft.Json.JsonConvert.DeserializeObject(strJasonString, (typeof(DataSet)));
                // When LogFolder is empty, no directory is created and Path.Combine yields just
                // "ds.xml". The copy then lands in the process working directory.
                if (GlobalClass.LogFolder != "") System.IO.Directory.CreateDirectory(GlobalClass.LogFolder);
                // The dump is written before any database work and replaced on each call. After a
                // failed import it still shows the last payload received.
                ds.WriteXml(System.IO.Path.Combine(GlobalClass.LogFolder, "ds.xml"));
                // Assigned through the class name before openConnection is called. The value
                // therefore stays in place after this call returns.
                GlobalClass.AC_DATABASE = strDatabase;
                // A false result skips all database work and goes to the else branch below. The
                // transaction is only started once a connection is open.
                if (ConnectionDAL.openConnection(ref Con))
                {
                    // Every delete and insert below is attached to this transaction. A rollback
                    // therefore also restores the rows the deletes removed.
                    transaction = Con.BeginTransaction();
                    // Removing the stored rows for this agent and batch first makes a repeated
                    // upload of the same invoice replace its earlier rows rather than add to them.
                    // For example, uploading batch 1001 for UPS twice leaves only the second
                    // upload's rows.
                    QS = "delete from AgentInvoiceImport where Agent=" + GlobalClass.C(strAgent, 0) + " and Batchno="+ GlobalClass.C(Invoiceno,0);
                    SqlCommand sc1 = new SqlCommand(QS, Con, transaction);

                    // The affected count is not checked here. A first upload deletes zero rows,
                    // and that is not treated as a failure.
                    sc1.ExecuteNonQuery();

                    // Both tables are cleared whatever the agent. EXPERT, EXPBFS and EELS write to
                    // AgentInvoiceImportDetailed, while the other layouts write to
                    // AgentInvoiceImport.
                    QS = "delete from AgentInvoiceImportDetailed where Agent=" + GlobalClass.C(strAgent, 0) + " and Batchno=" + GlobalClass.C(Invoiceno, 0);
                    sc1 = new SqlCommand(QS, Con, transaction);

                    sc1.ExecuteNonQuery();

                    // All tables in the DataSet are processed in order with the same agent
                    // mapping. Every table must contain AgentAWB and every column the chosen
                    // branch reads. DataRow's string indexer throws ArgumentException for an
                    // unknown column, which lands in the catch block and rolls everything back.
                    foreach (DataTable table in ds.Tables)
                    {
                        // Every row of the table is visited. Rows filtered out below produce no
                        // statement and no serial number.
                        foreach (DataRow dtRow in table.Rows)
                        {
                            // Skips rows whose AgentAWB is empty or equals BLANKLINE in any letter
                            // case, because of ToUpper. For example, rows with AgentAWB "",
                            // "blankline" and "123" produce one insert, with slno 1.
                            if (GlobalClass.toString(dtRow["AgentAWB"]) != "" && GlobalClass.toString(dtRow["AgentAWB"]).ToUpper() != "BLANKLINE")
                            {

                                // Agent codes are compared with exact, case-sensitive string
                                // equality. A value such as "dhl" matches none of the branches and
                                // falls through to the final else layout.
                                if (strAgent == "DHL")
                                {
                                    // Only rows whose Line Type is S are inserted. Any other DHL
                                    // line reaches the continue below before slno is incremented,
                                    // so it leaves no gap in the numbering.
                                    if (GlobalClass.toString(dtRow["Line Type"]) == "S")
                                    {
                                        // These buckets are declared outside the loop, so they
                                        // must be cleared for every shipment line. Otherwise a
                                        // label seen on an earlier line would carry its amount
                                        // into the next line's insert.
                                        extra = 0;
                                        AddCharges1 = 0;
                                        AddCharges2 = 0;
                                        Adm = 0;
                                        IS = 0;
                                        Adj = 0;
                                        Ins = 0;
                                        Amt1 = 0;
                                        AddCharges3 = 0;
                                        NS = 0;
                                        rc = 0;

                                        RA = 0;
                                        Regulatory = 0;

                                        extra = 0;
                                        AddCharges1 = 0;
                                        AddCharges2 = 0;
                                        // The four DHL charge slots each pair a label column with
                                        // an amount column: AdditionalCharges1 with AddCharges1,
                                        // AdditionalCharges2 with AddCharges2, ExtraCharge with
                                        // ExtraChargeAmount, and AdditionalCharges3 with OtherChg.
                                        // Each slot starts with its full amount and is zeroed
                                        // below when its label is recognised.
                                        extra = GlobalClass.toDouble(dtRow["ExtraChargeAmount"]);  //Extra Charge Amount
                                        AddCharges1 = GlobalClass.toDouble(dtRow["AddCharges1"]);
                                        AddCharges2 = GlobalClass.toDouble(dtRow["AddCharges2"]);
                                        AddCharges3 = GlobalClass.toDouble(dtRow["OtherChg"]);
                                        // Each recognised label is checked against all four slots
                                        // in the fixed order slot 1, slot 2, extra, slot 3. A
                                        // match copies that slot's amount into the label's bucket
                                        // and zeroes the slot, so the amount is not counted again
                                        // in ExtraChargeAmount or OtherChg. Matching is exact and
                                        // case-sensitive.
                                        if (GlobalClass.toString(dtRow["AdditionalCharges1"]) == "ADDRESS CORRECTION")
                                        {
                                            // Ins ends up in the BadAddressChg column of the
                                            // insert. The Insurance column receives zero in this
                                            // layout.
                                            Ins = GlobalClass.toDouble(dtRow["AddCharges1"]);
                                            AddCharges1 = 0;

                                        }
                                        // Each bucket holds a single amount. A later matching slot
                                        // replaces the value rather than adding to it, so the
                                        // order of these four checks decides which slot's amount
                                        // the bucket keeps.
                                        if (GlobalClass.toString(dtRow["AdditionalCharges2"]) == "ADDRESS CORRECTION")
                                        {
                                            Ins = GlobalClass.toDouble(dtRow["AddCharges2"]);
                                            AddCharges2 = 0;
                                        }
                                        if (GlobalClass.toString(dtRow["ExtraCharge"]) == "ADDRESS CORRECTION")
                                        {
                                            Ins = GlobalClass.toDouble(dtRow["ExtraChargeAmount"]);
                                            extra = 0;
                                        }
                                        if (GlobalClass.toString(dtRow["AdditionalCharges3"]) == "ADDRESS CORRECTION")
                                        {
                                            Ins = GlobalClass.toDouble(dtRow["OtherChg"]);
                                            AddCharges3 = 0;
                                        }

                                        // Adm ends up in the BillOfEntry column of the insert.
                                        if (GlobalClass.toString(dtRow["AdditionalCharges1"]) == "ADMINISTRATION BILL OF ENTRY/EXPORT")
                                        {
                                            Adm = GlobalClass.toDouble(dtRow["AddCharges1"]);
                                            AddCharges1 = 0;
                                        }
                                        if (GlobalClass.toString(dtRow["AdditionalCharges2"]) == "ADMINISTRATION BILL OF ENTRY/EXPORT")
                                        {
                                            Adm = GlobalClass.toDouble(dtRow["AddCharges2"]);
                                            AddCharges2 = 0;
                                        }
                                        if (GlobalClass.toString(dtRow["ExtraCharge"]) == "ADMINISTRATION BILL OF ENTRY/EXPORT")
                                        {
                                            Adm = GlobalClass.toDouble(dtRow["ExtraChargeAmount"]);
                                            extra = 0;
                                        }
                                        if (GlobalClass.toString(dtRow["AdditionalCharges3"]) == "ADMINISTRATION BILL OF ENTRY/EXPORT")
                                        {
                                            Adm = GlobalClass.toDouble(dtRow["OtherChg"]);
                                            AddCharges3 = 0;
                                        }








                                        // Adj ends up in the OvermaxChg column of the insert.
                                        if (GlobalClass.toString(dtRow["AdditionalCharges1"]) == "OVERSIZE PIECE")
                                        {
                                            Adj = GlobalClass.toDouble(dtRow["AddCharges1"]);
                                            AddCharges1 = 0;
                                        }
                                        if (GlobalClass.toString(dtRow["AdditionalCharges2"]) == "OVERSIZE PIECE")
                                        {
                                            Adj = GlobalClass.toDouble(dtRow["AddCharges2"]);
                                            AddCharges2 = 0;
                                        }
                                        if (GlobalClass.toString(dtRow["ExtraCharge"]) == "OVERSIZE PIECE")
                                        {
                                            Adj = GlobalClass.toDouble(dtRow["ExtraChargeAmount"]);
                                            extra = 0;
                                        }
                                        if (GlobalClass.toString(dtRow["AdditionalCharges3"]) == "OVERSIZE PIECE")
                                        {
                                            Adj = GlobalClass.toDouble(dtRow["OtherChg"]);
                                            AddCharges3 = 0;
                                        }

                                        // Amt1 ends up in the OWCharges column, which only the DHL
                                        // insert lists.
                                        if (GlobalClass.toString(dtRow["AdditionalCharges1"]) == "OVERWEIGHT PIECE")
                                        {
                                            Amt1 = GlobalClass.toDouble(dtRow["AddCharges1"]);
                                            AddCharges1 = 0;
                                        }
                                        if (GlobalClass.toString(dtRow["AdditionalCharges2"]) == "OVERWEIGHT PIECE")
                                        {
                                            Amt1 = GlobalClass.toDouble(dtRow["AddCharges2"]);
                                            AddCharges2 = 0;
                                        }
                                        if (GlobalClass.toString(dtRow["ExtraCharge"]) == "OVERWEIGHT PIECE")
                                        {
                                            Amt1 = GlobalClass.toDouble(dtRow["ExtraChargeAmount"]);
                                            extra = 0;
                                        }

                                        if (GlobalClass.toString(dtRow["AdditionalCharges3"]) == "OVERWEIGHT PIECE")
                                        {
                                            Amt1 = GlobalClass.toDouble(dtRow["OtherChg"]);
                                            AddCharges3 = 0;
                                        }

                                        // RA ends up in the DeliveryChg column of the insert.
                                        if (GlobalClass.toString(dtRow["AdditionalCharges1"]) == "REMOTE AREA DELIVERY")
                                        {
                                            RA = GlobalClass.toDouble(dtRow["AddCharges1"]);
                                            AddCharges1 = 0;
                                        }
                                        if (GlobalClass.toString(dtRow["AdditionalCharges2"]) == "REMOTE AREA DELIVERY")
                                        {
                                            RA = GlobalClass.toDouble(dtRow["AddCharges2"]);
                                            AddCharges2 = 0;
                                        }
                                        if (GlobalClass.toString(dtRow["ExtraCharge"]) == "REMOTE AREA DELIVERY")
                                        {
                                            RA = GlobalClass.toDouble(dtRow["ExtraChargeAmount"]);
                                            extra = 0;
                                        }

                                        if (GlobalClass.toString(dtRow["AdditionalCharges3"]) == "REMOTE AREA DELIVERY")
                                        {
                                            RA = GlobalClass.toDouble(dtRow["OtherChg"]);
                                            AddCharges3 = 0;
                                        }






                                        // IS ends up in the Levy column of the insert.
                                        if (GlobalClass.toString(dtRow["AdditionalCharges1"]) == "IXVERENTOR SURCHARGE")
                                        {
                                            IS = GlobalClass.toDouble(dtRow["AddCharges1"]);
                                            AddCharges1 = 0;
                                        }
                                        if (GlobalClass.toString(dtRow["AdditionalCharges2"]) == "IXVERENTOR SURCHARGE")
                                        {
                                            IS = GlobalClass.toDouble(dtRow["AddCharges2"]);
                                            AddCharges2 = 0;
                                        }
                                        if (GlobalClass.toString(dtRow["ExtraCharge"]) == "IXVERENTOR SURCHARGE")
                                        {
                                            IS = GlobalClass.toDouble(dtRow["ExtraChargeAmount"]);
                                            extra = 0;
                                        }
                                        if (GlobalClass.toString(dtRow["AdditionalCharges3"]) == "IXVERENTOR SURCHARGE")
                                        {
                                            IS = GlobalClass.toDouble(dtRow["OtherChg"]);
                                            AddCharges3 = 0;
                                        }






                                        // Regulatory ends up in the LegalizationChg column of the
                                        // insert.
                                        if (GlobalClass.toString(dtRow["AdditionalCharges1"]) == "REGULATORY CHARGES")
                                        {
                                            Regulatory = GlobalClass.toDouble(dtRow["AddCharges1"]);
                                            AddCharges1 = 0;
                                        }
                                        if (GlobalClass.toString(dtRow["AdditionalCharges2"]) == "REGULATORY CHARGES")
                                        {
                                            Regulatory = GlobalClass.toDouble(dtRow["AddCharges2"]);
                                            AddCharges2 = 0;
                                        }
                                        if (GlobalClass.toString(dtRow["ExtraCharge"]) == "REGULATORY CHARGES")
                                        {
                                            Regulatory = GlobalClass.toDouble(dtRow["ExtraChargeAmount"]);
                                            extra = 0;
                                        }
                                        if (GlobalClass.toString(dtRow["AdditionalCharges3"]) == "REGULATORY CHARGES")
                                        {
                                            Regulatory = GlobalClass.toDouble(dtRow["OtherChg"]);
                                            AddCharges3 = 0;
                                        }






                                        // rc ends up in the ESSCharges column of the insert.
                                        if (GlobalClass.toString(dtRow["AdditionalCharges1"]) == "EMERGENCY SITUATION")
                                        {
                                            rc = GlobalClass.toDouble(dtRow["AddCharges1"]);
                                            AddCharges1 = 0;
                                        }
                                        if (GlobalClass.toString(dtRow["AdditionalCharges2"]) == "EMERGENCY SITUATION")
                                        {
                                            rc = GlobalClass.toDouble(dtRow["AddCharges2"]);
                                            AddCharges2 = 0;
                                        }
                                        if (GlobalClass.toString(dtRow["ExtraCharge"]) == "EMERGENCY SITUATION")
                                        {
                                            rc = GlobalClass.toDouble(dtRow["ExtraChargeAmount"]);
                                            extra = 0;
                                        }
                                        if (GlobalClass.toString(dtRow["AdditionalCharges3"]) == "EMERGENCY SITUATION")
                                        {
                                            rc = GlobalClass.toDouble(dtRow["OtherChg"]);
                                            AddCharges3 = 0;
                                        }





                                        // NS ends up in the ERSCharges column, which only the DHL
                                        // insert lists.
                                        if (GlobalClass.toString(dtRow["AdditionalCharges1"]) == "ELEVATED RISK")
                                        {
                                            NS = GlobalClass.toDouble(dtRow["AddCharges1"]);
                                            AddCharges1 = 0;
                                        }
                                        if (GlobalClass.toString(dtRow["AdditionalCharges2"]) == GlobalClass.toString("ELEVATED RISK"))
                                        {
                                            NS = GlobalClass.toDouble(dtRow["AddCharges2"]);
                                            AddCharges2 = 0;
                                        }
                                        if (GlobalClass.toString(dtRow["ExtraCharge"]) == "ELEVATED RISK")
                                        {
                                            NS = GlobalClass.toDouble(dtRow["ExtraChargeAmount"]);
                                            extra = 0;
                                        }
                                        if (GlobalClass.toString(dtRow["AdditionalCharges3"]) == "ELEVATED RISK")
                                        {
                                            NS = GlobalClass.toDouble(dtRow["OtherChg"]);
                                            AddCharges3 = 0;
                                        }




                                        // Whatever stayed in slots 1, 2 and extra is merged into
                                        // one ExtraChargeAmount value, while the slot 3 leftover
                                        // goes alone to OtherChg. For example, take slot 1
                                        // "OVERSIZE PIECE" 10, slot 2 unrecognised 4, extra
                                        // unrecognised 2 and slot 3 "REMOTE AREA DELIVERY" 5.
                                        // These give Adj = 10, RA = 5, AddCharges3 = 0 and extra =
                                        // 2 + 0 + 4 = 6.
                                        extra = extra + AddCharges1 + AddCharges2;
                                        // Incremented before the insert text is built, so the
                                        // first inserted row of the call gets slno 1.
                                        slno++;
                                        // The column list and the value list are built in parallel
                                        // and must stay aligned one for one, since the values
                                        // carry no names. Adding or moving a column means changing
                                        // both lists at the same position.
                                        QS = "insert into AgentInvoiceImport(Batchno,ShipDate,Dated,Agent,InvoiceNumber ,InvoiceDate,Pieces,AgentAWB,AWBNo,AgentActWeight,AVWeight,BilledWeight,";
                                        QS += " FreightAmount,CustomsRecoChg ,HandlingChg,SignatureChg,BadAddressChg,CustomDuty,CustomsChg,BrokerageChg,LegalizationChg,DeliveryChg,";
                                        QS += " ReturnLabelChg,PickupChg,FreeDomicile,FuelSurcharge,OvermaxChg,OtherChg,Insurance,";
                                        QS += " Levy,BillOfEntry,ActWght,Vweight,GrossAmount,FSCGPA,ESSGPA,AddCharges1,AddCharges2,ExtraChargeAmount,";
                                        QS += "AdditionalCharges1,AdditionalCharges2,AdditionalCharges3,ExtraCharge,CrUser,OtherAmtOrDuty,OWCharges,ESSCharges,ERSCharges,slno, NetAmount)";
                                        QS += "  values(";
                                        // In the DHL layout, InvoiceDate is filled from strDate
                                        // rather than from the row. AgentActWeight, AVWeight,
                                        // BilledWeight, ActWght and Vweight all receive the row's
                                        // BilledWeight.
                                        QS += "" + GlobalClass.C(Invoiceno) + GlobalClass.C(dtRow["ShipDate"]) + GlobalClass.D(strDate) + GlobalClass.C(strAgent) + GlobalClass.C(dtRow["InvoiceNumber"]) + GlobalClass.C(strDate) + GlobalClass.C(dtRow["Pieces"]) + GlobalClass.C(dtRow["AgentAWB"]);
                                        QS += GlobalClass.C(dtRow["AWBNo"]) + GlobalClass.N(dtRow["BilledWeight"], 1) + GlobalClass.N(dtRow["BilledWeight"], 1);
                                        QS += GlobalClass.N(dtRow["BilledWeight"], 1) + GlobalClass.N(dtRow["FreightAmount"], 1) + GlobalClass.N(0, 1);
                                        // The zeros fill CustomsRecoChg, HandlingChg and
                                        // SignatureChg, and Ins fills BadAddressChg.
                                        QS += GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(Ins, 1);
                                        QS += GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1);
                                        // Regulatory fills LegalizationChg and RA fills
                                        // DeliveryChg. The trailing zero is ReturnLabelChg.
                                        QS += GlobalClass.N(Regulatory, 1) + GlobalClass.N(RA, 1) + GlobalClass.N(0, 1); //RA=Remote Area Delerily Charges
                                        QS += GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(dtRow["FuelSurcharge"], 1);
                                        // Adj fills OvermaxChg, the slot 3 leftover fills
                                        // OtherChg, and Insurance gets zero.
                                        QS += GlobalClass.N(Adj, 1) + GlobalClass.N(AddCharges3, 1) + GlobalClass.N(0, 1);
                                        // IS fills Levy and Adm fills BillOfEntry, followed by the
                                        // first of the two weight copies.
                                        QS += GlobalClass.N(IS, 1) + GlobalClass.N(Adm, 1) + GlobalClass.N(dtRow["BilledWeight"], 1);
                                        QS += GlobalClass.N(dtRow["BilledWeight"], 1) + GlobalClass.N(dtRow["GrossAmount"], 1);
                                        QS += GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1);
                                        // The merged leftover from slots 1, 2 and extra is written
                                        // to ExtraChargeAmount. The AddCharges1 and AddCharges2
                                        // columns themselves receive zero.
                                        QS += GlobalClass.N(0, 1) + GlobalClass.N(extra, 1);

                                        // The four original labels are stored unchanged, so the
                                        // row still shows which surcharge each slot carried even
                                        // though the amounts were moved. Amt1, rc and NS then fill
                                        // OWCharges, ESSCharges and ERSCharges.
                                        QS += GlobalClass.C(dtRow["AdditionalCharges1"]) + GlobalClass.C(dtRow["AdditionalCharges2"]) + GlobalClass.C(dtRow["AdditionalCharges3"]) + GlobalClass.C(dtRow["ExtraCharge"]) + GlobalClass.C(UserID) + GlobalClass.N(0, 1) + GlobalClass.N(Amt1, 1)
                                        + GlobalClass.N(rc, 1) + GlobalClass.N(NS, 1) + GlobalClass.N(slno, 1);


                                        // NetAmount is taken from the file as given. The charge
                                        // split above does not recompute it.
                                        QS += GlobalClass.N(dtRow["NetAmount"],0) + ")";

                                    }
                                    else continue; // only shipment lines are imported
                                }
                                else if (strAgent == "UPS")
                                {
                                    // UPS rows are inserted for every row past the AgentAWB
                                    // filter. Each charge column is copied from the row column of
                                    // the same name, so the UPS data must provide all of them.
                                    slno++;
                                    QS = "insert into AgentInvoiceImport(Batchno,ShipDate,Dated,Agent,InvoiceNumber,ServiceCode,Pieces ,InvoiceDate,AgentAWB,AWBNo,AgentActWeight,AVWeight,BilledWeight,";
                                    QS += " FreightAmount,CustomsRecoChg ,HandlingChg,SignatureChg,BadAddressChg,CustomDuty,CustomsChg,BrokerageChg,LegalizationChg,DeliveryChg,";
                                    QS += " ReturnLabelChg,PickupChg,FreeDomicile,FuelSurcharge,OvermaxChg,OtherChg,Insurance,";
                                    QS += " Levy,BillOfEntry,ActWght,Vweight,GrossAmount,FSCGPA,ESSGPA,AddCharges1,AddCharges2,ExtraChargeAmount,";
                                    QS += "AdditionalCharges1,AdditionalCharges2,ExtraCharge,CrUser,OtherAmtOrDuty,slno,NetAmount)";
                                    QS += " values(";
                                    // Unlike DHL, InvoiceDate and ServiceCode come from the row,
                                    // and Pieces goes through GlobalClass.N instead of
                                    // GlobalClass.C.
                                    QS += "" + GlobalClass.C(Invoiceno) + GlobalClass.C(dtRow["ShipDate"]) + GlobalClass.D(strDate) + GlobalClass.C(strAgent) + GlobalClass.C(dtRow["InvoiceNumber"]) + GlobalClass.C(dtRow["ServiceCode"]) + GlobalClass.N(dtRow["Pieces"], 1) + GlobalClass.C(dtRow["InvoiceDate"]) + GlobalClass.C(dtRow["AgentAWB"]);
                                    QS += GlobalClass.C(dtRow["AWBNo"]) + GlobalClass.N(dtRow["AgentActWeight"], 1) + GlobalClass.N(dtRow["AVWeight"], 1);
                                    QS += GlobalClass.N(dtRow["BilledWeight"], 1) + GlobalClass.N(dtRow["FreightAmount"], 1) + GlobalClass.N(dtRow["CustomsRecoChg"], 1);
                                    QS += GlobalClass.N(dtRow["HandlingChg"], 1) + GlobalClass.N(dtRow["SignatureChg"], 1) + GlobalClass.N(dtRow["BadAddressChg"], 1);
                                    QS += GlobalClass.N(dtRow["CustomDuty"], 1) + GlobalClass.N(dtRow["CustomsChg"], 1) + GlobalClass.N(dtRow["BrokerageChg"], 1);
                                    QS += GlobalClass.N(dtRow["LegalizationChg"], 1) + GlobalClass.N(dtRow["DeliveryChg"], 1) + GlobalClass.N(dtRow["ReturnLabelChg"], 1);
                                    QS += GlobalClass.N(dtRow["PickupChg"], 1) + GlobalClass.N(dtRow["FreeDomicile"], 1) + GlobalClass.N(dtRow["FuelSurcharge"], 1);
                                    QS += GlobalClass.N(dtRow["OvermaxChg"], 1) + GlobalClass.N(dtRow["OtherChg"], 1) + GlobalClass.N(dtRow["Insurance"], 1);



                                    // After Levy, the columns from BillOfEntry through
                                    // ExtraChargeAmount are all zero in the UPS layout, including
                                    // GrossAmount and both weight copies.
                                    QS += GlobalClass.N(dtRow["Levy"], 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1);
                                    QS += GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1);
                                    QS += GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1);
                                    QS += GlobalClass.N(0, 1);
                                    // The three label columns are empty strings. OtherAmtOrDuty is
                                    // the one amount UPS carries beyond the standard charge
                                    // columns.
                                    QS += GlobalClass.C("") + GlobalClass.C("") + GlobalClass.C("") + GlobalClass.C(UserID) + GlobalClass.N(dtRow["OtherAmtOrDuty"], 1) + GlobalClass.N(slno, 1);
                                    QS += GlobalClass.N(dtRow["NetAmount"], 0) + ")";
                                }
                                else if (strAgent == "NICE")
                                {
                                    // NICE rows carry FreightAmount, ExtraChargeAmount,
                                    // FuelSurcharge, ESSCharges and NetAmount from the row. Every
                                    // other charge column is zero.
                                    slno++;
                                    Amt = 0;
                                    ES = 0;
                                    // FuelSurcharge is moved to the end of this column list, after
                                    // ExtraChargeAmount. The value list must place the row's
                                    // FuelSurcharge at that same later position.
                                    QS = "insert into AgentInvoiceImport(Batchno,ShipDate,Dated,Agent,InvoiceNumber,ServiceCode,Pieces ,InvoiceDate,AgentAWB,AWBNo,AgentActWeight,AVWeight,BilledWeight,";
                                    QS += " FreightAmount,CustomsRecoChg ,HandlingChg,SignatureChg,BadAddressChg,CustomDuty,CustomsChg,BrokerageChg,LegalizationChg,DeliveryChg,";
                                    QS += " ReturnLabelChg,PickupChg,FreeDomicile,OvermaxChg,OtherChg,Insurance,";
                                    QS += " Levy,BillOfEntry,ActWght,Vweight,GrossAmount,FSCGPA,ESSGPA,AddCharges1,AddCharges2,ExtraChargeAmount,FuelSurcharge,";
                                    QS += "AdditionalCharges1,AdditionalCharges2,ExtraCharge,CrUser,OtherAmtOrDuty,slno,PkgAWB,NCCharges,ESSCharges,NetAmount)";
                                    QS += " values(";
                                    // The fifth value reuses Invoiceno and InvoiceDate is an empty
                                    // string. Every NICE row in the batch therefore shares one
                                    // InvoiceNumber, whatever the file contains.
                                    QS += "" + GlobalClass.C(Invoiceno) + GlobalClass.C(dtRow["ShipDate"]) + GlobalClass.D(strDate) + GlobalClass.C(strAgent) + GlobalClass.C(Invoiceno) + GlobalClass.C(dtRow["ServiceCode"]) + GlobalClass.N(dtRow["Pieces"], 1) + GlobalClass.C("") + GlobalClass.C(dtRow["AgentAWB"]);
                                    QS += GlobalClass.C(dtRow["AWBNo"]) + GlobalClass.N(dtRow["BilledWeight"], 1) + GlobalClass.N(dtRow["BilledWeight"], 1);
                                    QS += GlobalClass.N(dtRow["BilledWeight"], 1) + GlobalClass.N(dtRow["FreightAmount"], 1) + GlobalClass.N(0, 1);
                                    QS += GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1);
                                    QS += GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1);
                                    QS += GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1);
                                    QS += GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1);
                                    QS += GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1);


                                    QS += GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1);
                                    QS += GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(dtRow["ExtraChargeAmount"], 1) + GlobalClass.N(dtRow["FuelSurcharge"], 1);
                                    // Only the first label is kept. PkgAWB is an empty string and
                                    // NCCharges is zero.
                                    QS += GlobalClass.C(dtRow["AdditionalCharges1"]) + GlobalClass.C("") + GlobalClass.C("") + GlobalClass.C(UserID) + GlobalClass.N(0, 1) + GlobalClass.N(slno, 1) + GlobalClass.C("", 1) + GlobalClass.N(0, 1);
                                    QS += GlobalClass.N(dtRow["ESSCharges"], 1) + GlobalClass.N(dtRow["NetAmount"],0) + ")";
                                }
                                else if (strAgent == "GENERAL")
                                {
                                    // GENERAL uses the same column order and values as NICE,
                                    // except that InvoiceNumber comes from the row rather than
                                    // from Invoiceno.
                                    slno++;
                                    Amt = 0;
                                    ES = 0;
                                    QS = "insert into AgentInvoiceImport(Batchno,ShipDate,Dated,Agent,InvoiceNumber,ServiceCode,Pieces ,InvoiceDate,AgentAWB,AWBNo,AgentActWeight,AVWeight,BilledWeight,";
                                    QS += " FreightAmount,CustomsRecoChg ,HandlingChg,SignatureChg,BadAddressChg,CustomDuty,CustomsChg,BrokerageChg,LegalizationChg,DeliveryChg,";
                                    QS += " ReturnLabelChg,PickupChg,FreeDomicile,OvermaxChg,OtherChg,Insurance,";
                                    QS += " Levy,BillOfEntry,ActWght,Vweight,GrossAmount,FSCGPA,ESSGPA,AddCharges1,AddCharges2,ExtraChargeAmount,FuelSurcharge,";
                                    QS += "AdditionalCharges1,AdditionalCharges2,ExtraCharge,CrUser,OtherAmtOrDuty,slno,PkgAWB,NCCharges,ESSCharges,NetAmount)";
                                    QS += " values(";
                                    QS += "" + GlobalClass.C(Invoiceno) + GlobalClass.C(dtRow["ShipDate"]) + GlobalClass.D(strDate) + GlobalClass.C(strAgent) + GlobalClass.C(dtRow["InvoiceNumber"]) + GlobalClass.C(dtRow["ServiceCode"]) + GlobalClass.N(dtRow["Pieces"], 1) + GlobalClass.C("") + GlobalClass.C(dtRow["AgentAWB"]);
                                    QS += GlobalClass.C(dtRow["AWBNo"]) + GlobalClass.N(dtRow["BilledWeight"], 1) + GlobalClass.N(dtRow["BilledWeight"], 1);
                                    QS += GlobalClass.N(dtRow["BilledWeight"], 1) + GlobalClass.N(dtRow["FreightAmount"], 1) + GlobalClass.N(0, 1);
                                    QS += GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1);
                                    QS += GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1);
                                    QS += GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1);
                                    QS += GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1);
                                    QS += GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1);



                                    QS += GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1);
                                    // Besides freight, ESSCharges and NetAmount, ExtraChargeAmount
                                    // and FuelSurcharge are the only row amounts a GENERAL row
                                    // keeps.
                                    QS += GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(dtRow["ExtraChargeAmount"], 1) + GlobalClass.N(dtRow["FuelSurcharge"], 1);
                                    QS += GlobalClass.C(dtRow["AdditionalCharges1"]) + GlobalClass.C("") + GlobalClass.C("") + GlobalClass.C(UserID) + GlobalClass.N(0, 1) + GlobalClass.N(slno, 1) + GlobalClass.C("", 1) + GlobalClass.N(0, 1);
                                    QS += GlobalClass.N(dtRow["ESSCharges"], 1) + GlobalClass.N(dtRow["NetAmount"],0) + ")";
                                }
                                else if (strAgent == "EXPERT")
                                {
                                    // EXPERT rows go to AgentInvoiceImportDetailed, and their
                                    // NetAmount is computed here rather than read from the file.
                                    slno++;
                                    Amt = 0;
                                    ES = 0;
                                    // ES sums the eleven columns A1 to A11 and is written to
                                    // ExtraChargeAmount. For example, A1 = 2, A5 = 3 and the rest
                                    // 0 give ES = 5.
                                    ES = GlobalClass.toDouble(dtRow["A1"]) + GlobalClass.toDouble(dtRow["A2"]) + GlobalClass.toDouble(dtRow["A3"]) + GlobalClass.toDouble(dtRow["A4"]) + GlobalClass.toDouble(dtRow["A5"]) + GlobalClass.toDouble(dtRow["A6"]) + GlobalClass.toDouble(dtRow["A7"]) + GlobalClass.toDouble(dtRow["A8"]) + GlobalClass.toDouble(dtRow["A9"]) + GlobalClass.toDouble(dtRow["A11"]) + GlobalClass.toDouble(dtRow["A10"]);
                                    // Amt adds ES to the six charges this layout also stores
                                    // separately, so the stored NetAmount equals the sum of the
                                    // stored charge columns. For example, ES = 5, FreightAmount
                                    // 40, HandlingChg 1.5 and the rest 0 give Amt = 46.5.
                                    Amt = ES + GlobalClass.toDouble(dtRow["FreightAmount"]) + GlobalClass.toDouble(dtRow["BadAddressChg"]) + GlobalClass.toDouble(dtRow["CustomDuty"]) + GlobalClass.toDouble(dtRow["HandlingChg"]) + GlobalClass.toDouble(dtRow["OvermaxChg"]) + GlobalClass.toDouble(dtRow["NCCharges"]);
                                    // The detailed table layout has no ShipDate column, and PkgAWB
                                    // and NCCharges sit just before NetAmount.
                                    QS = "insert into AgentInvoiceImportDetailed(Batchno,Dated,Agent,InvoiceNumber,ServiceCode,Pieces ,InvoiceDate,AgentAWB,AWBNo,AgentActWeight,AVWeight,BilledWeight,";
                                    QS += " FreightAmount,CustomsRecoChg ,HandlingChg,SignatureChg,BadAddressChg,CustomDuty,CustomsChg,BrokerageChg,LegalizationChg,DeliveryChg,";
                                    QS += " ReturnLabelChg,PickupChg,FreeDomicile,FuelSurcharge,OvermaxChg,OtherChg,Insurance,";
                                    QS += " Levy,BillOfEntry,ActWght,Vweight,GrossAmount,FSCGPA,ESSGPA,AddCharges1,AddCharges2,ExtraChargeAmount,";
                                    QS += "AdditionalCharges1,AdditionalCharges2,ExtraCharge,CrUser,OtherAmtOrDuty,slno,PkgAWB,NCCharges,NetAmount)";
                                    QS += " values(";
                                    // Pieces is fixed at 1 and InvoiceNumber reuses Invoiceno, so
                                    // each row counts as a single piece under the batch's own
                                    // number.
                                    QS += "" + GlobalClass.C(Invoiceno) + GlobalClass.D(strDate) + GlobalClass.C(strAgent) + GlobalClass.C(Invoiceno) + GlobalClass.C(dtRow["ServiceCode"]) + GlobalClass.N(1, 1) + GlobalClass.C(dtRow["InvoiceDate"]) + GlobalClass.C(dtRow["AgentAWB"]);
                                    QS += GlobalClass.C(dtRow["AWBNo"]) + GlobalClass.N(dtRow["BilledWeight"], 1) + GlobalClass.N(dtRow["BilledWeight"], 1);
                                    QS += GlobalClass.N(dtRow["BilledWeight"], 1) + GlobalClass.N(dtRow["FreightAmount"], 1) + GlobalClass.N(0, 1);
                                    // HandlingChg, BadAddressChg, CustomDuty and OvermaxChg are
                                    // copied from the row. The columns between them stay zero.
                                    QS += GlobalClass.N(dtRow["HandlingChg"], 1) + GlobalClass.N(0, 1) + GlobalClass.N(dtRow["BadAddressChg"], 1);
                                    QS += GlobalClass.N(dtRow["CustomDuty"], 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1);
                                    QS += GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1);
                                    QS += GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1);
                                    QS += GlobalClass.N(dtRow["OvermaxChg"], 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1);



                                    QS += GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1);
                                    QS += GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1);
                                    QS += GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(ES, 1);
                                    // PkgAWB and NCCharges come from the row here. NCCharges is
                                    // also one of the terms in Amt.
                                    QS += GlobalClass.C(dtRow["AdditionalCharges1"]) + GlobalClass.C("") + GlobalClass.C("") + GlobalClass.C(UserID) + GlobalClass.N(0, 1) + GlobalClass.N(slno, 1) + GlobalClass.C(dtRow["PkgAWB"], 1) + GlobalClass.N(dtRow["NCCharges"], 1);
                                    // The computed Amt is stored as NetAmount in place of any
                                    // NetAmount column in the data.
                                    QS += GlobalClass.N(Amt, 0) + ")";
                                }

                                else if (strAgent == "EXPBFS")
                                {
                                    // EXPBFS works the other way round from EXPERT: NetAmount is
                                    // read from the row, and the extra charge is whatever remains
                                    // after freight and NCCharges.
                                    slno++;
                                    Amt = 0;
                                    ES = 0;
                                    // For example, NetAmount 100, FreightAmount 70 and NCCharges
                                    // 10 give ES = 20, so FreightAmount + NCCharges +
                                    // ExtraChargeAmount add back up to the stored NetAmount. A
                                    // NetAmount below freight plus NCCharges yields a negative ES.
                                    ES = GlobalClass.toDouble(dtRow["NetAmount"]) - GlobalClass.toDouble(dtRow["FreightAmount"]) - GlobalClass.toDouble(dtRow["NCCharges"]);
                                    Amt = GlobalClass.toDouble(dtRow["NetAmount"]);
                                    QS = "insert into AgentInvoiceImportDetailed(Batchno,Dated,Agent,InvoiceNumber,ServiceCode,Pieces ,InvoiceDate,AgentAWB,AWBNo,AgentActWeight,AVWeight,BilledWeight,";
                                    QS += " FreightAmount,CustomsRecoChg ,HandlingChg,SignatureChg,BadAddressChg,CustomDuty,CustomsChg,BrokerageChg,LegalizationChg,DeliveryChg,";
                                    QS += " ReturnLabelChg,PickupChg,FreeDomicile,FuelSurcharge,OvermaxChg,OtherChg,Insurance,";
                                    QS += " Levy,BillOfEntry,ActWght,Vweight,GrossAmount,FSCGPA,ESSGPA,AddCharges1,AddCharges2,ExtraChargeAmount,";
                                    QS += "AdditionalCharges1,AdditionalCharges2,ExtraCharge,CrUser,OtherAmtOrDuty,slno,PkgAWB,NCCharges,NetAmount)";
                                    QS += " values(";
                                    // InvoiceNumber comes from the row here, while Pieces is still
                                    // fixed at 1.
                                    QS += "" + GlobalClass.C(Invoiceno) + GlobalClass.D(strDate) + GlobalClass.C(strAgent) + GlobalClass.C(dtRow["InvoiceNumber"]) + GlobalClass.C(dtRow["ServiceCode"]) + GlobalClass.N(1, 1) + GlobalClass.C(dtRow["InvoiceDate"]) + GlobalClass.C(dtRow["AgentAWB"]);
                                    QS += GlobalClass.C(dtRow["AWBNo"]) + GlobalClass.N(dtRow["BilledWeight"], 1) + GlobalClass.N(dtRow["BilledWeight"], 1);
                                    QS += GlobalClass.N(dtRow["BilledWeight"], 1) + GlobalClass.N(dtRow["FreightAmount"], 1) + GlobalClass.N(0, 1);
                                    QS += GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1);
                                    QS += GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1);
                                    QS += GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1);
                                    QS += GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1);
                                    QS += GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1);



                                    QS += GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1);
                                    QS += GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(ES, 1);
                                    // Labels and PkgAWB are empty strings. NCCharges is the only
                                    // row charge besides freight that is copied through.
                                    QS += GlobalClass.C("") + GlobalClass.C("") + GlobalClass.C("") + GlobalClass.C(UserID) + GlobalClass.N(0, 1) + GlobalClass.N(slno, 1) + GlobalClass.C("", 1) + GlobalClass.N(dtRow["NCCharges"], 1);
                                    QS += GlobalClass.N(Amt, 0) + ")";
                                }
                                else if (strAgent == "EELS")
                                {
                                    // EELS rows carry only weights, AddCharges1 and package
                                    // identifiers. ServiceCode and AWBNo are empty strings, and
                                    // FreightAmount is zero.
                                    slno++;
                                    Amt = 0;
                                    ES = 0;
                                    // PkgID appears only in this column list, between PkgAWB and
                                    // NCCharges.
                                    QS = "insert into AgentInvoiceImportDetailed(Batchno,Dated,Agent,InvoiceNumber,ServiceCode,Pieces ,InvoiceDate,AgentAWB,AWBNo,AgentActWeight,AVWeight,BilledWeight,";
                                    QS += " FreightAmount,CustomsRecoChg ,HandlingChg,SignatureChg,BadAddressChg,CustomDuty,CustomsChg,BrokerageChg,LegalizationChg,DeliveryChg,";
                                    QS += " ReturnLabelChg,PickupChg,FreeDomicile,FuelSurcharge,OvermaxChg,OtherChg,Insurance,";
                                    QS += " Levy,BillOfEntry,ActWght,Vweight,GrossAmount,FSCGPA,ESSGPA,AddCharges1,AddCharges2,ExtraChargeAmount,";
                                    QS += "AdditionalCharges1,AdditionalCharges2,ExtraCharge,CrUser,OtherAmtOrDuty,slno,PkgAWB,PkgID,NCCharges ,NetAmount)";
                                    QS += " values(";
                                    QS += "" + GlobalClass.C(Invoiceno) + GlobalClass.D(strDate) + GlobalClass.C(strAgent) + GlobalClass.C(dtRow["InvoiceNumber"]) + GlobalClass.C("") + GlobalClass.N(1, 1) + GlobalClass.C(dtRow["InvoiceDate"]) + GlobalClass.C(dtRow["AgentAWB"]);
                                    // AgentActWeight and BilledWeight take the row's BilledWeight,
                                    // while AVWeight is zero.
                                    QS += GlobalClass.C("") + GlobalClass.N(dtRow["BilledWeight"], 1) + GlobalClass.N(0, 1);
                                    QS += GlobalClass.N(dtRow["BilledWeight"], 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1);
                                    QS += GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1);
                                    QS += GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1);
                                    QS += GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1);
                                    QS += GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1);
                                    QS += GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1);

                                    QS += GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1);
                                    // The row's AddCharges1 amount is stored in the AddCharges1
                                    // column, with AddCharges2 zero.
                                    QS += GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(dtRow["AddCharges1"], 1) + GlobalClass.N(0, 1) + GlobalClass.N(ES, 1);
                                    // PkgAWB and PkgID come from the row, and NCCharges is zero.
                                    QS += GlobalClass.C(dtRow["AdditionalCharges1"]) + GlobalClass.C(dtRow["AddCharges1"]) + GlobalClass.C("") + GlobalClass.C(UserID) + GlobalClass.N(0, 1) + GlobalClass.N(slno, 1) + GlobalClass.C(dtRow["PkgAWB"], 1) + GlobalClass.C(dtRow["PkgID"], 1) + GlobalClass.N(0, 1);
                                    QS += GlobalClass.N(Amt, 0) + ")";
                                }
                                else if (strAgent == "ESCA")
                                {
                                    // ESCA rows go to AgentInvoiceImport with Pieces fixed at 1.
                                    // Levy, ExtraChargeAmount, FuelSurcharge, ESSCharges and
                                    // NetAmount are taken from the row.
                                    slno++;
                                    // InvoiceDate sits before ServiceCode in this column list, and
                                    // the value list follows the same order.
                                    QS = "insert into AgentInvoiceImport(Batchno,ShipDate,Dated,Agent,InvoiceNumber,InvoiceDate,ServiceCode,Pieces ,AgentAWB,AWBNo,AgentActWeight,AVWeight,BilledWeight,";
                                    QS += " FreightAmount,CustomsRecoChg ,HandlingChg,SignatureChg,BadAddressChg,CustomDuty,CustomsChg,BrokerageChg,LegalizationChg,DeliveryChg,";
                                    QS += " ReturnLabelChg,PickupChg,FreeDomicile,OvermaxChg,OtherChg,Insurance,";
                                    QS += " Levy,BillOfEntry,ActWght,Vweight,GrossAmount,FSCGPA,ESSGPA,AddCharges1,AddCharges2,ExtraChargeAmount,FuelSurcharge,";
                                    QS += "AdditionalCharges1,AdditionalCharges2,ExtraCharge,CrUser,OtherAmtOrDuty,slno,PkgAWB,NCCharges,ESSCharges,NetAmount)";
                                    QS += " values(";
                                    QS += "" + GlobalClass.C(Invoiceno) + GlobalClass.C(dtRow["ShipDate"]) + GlobalClass.D(strDate) + GlobalClass.C(strAgent) + GlobalClass.C(dtRow["InvoiceNumber"]) + GlobalClass.C(dtRow["InvoiceDate"]) + GlobalClass.C(dtRow["ServiceCode"]) + GlobalClass.N(1, 1) + GlobalClass.C(dtRow["AgentAWB"]);
                                    QS += GlobalClass.C(dtRow["AWBNo"]) + GlobalClass.N(dtRow["BilledWeight"], 1) + GlobalClass.N(dtRow["BilledWeight"], 1);
                                    QS += GlobalClass.N(dtRow["BilledWeight"], 1) + GlobalClass.N(dtRow["FreightAmount"], 1) + GlobalClass.N(0, 1);
                                    QS += GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1);
                                    QS += GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1);
                                    QS += GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1);
                                    QS += GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1);
                                    // The row's Levy fills the Levy column at the end of this
                                    // group. OtherChg and Insurance before it stay zero.
                                    QS += GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(dtRow["Levy"], 1);

                                    QS += GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1);
                                    QS += GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(dtRow["ExtraChargeAmount"], 1) + GlobalClass.N(dtRow["FuelSurcharge"], 1);
                                    QS += GlobalClass.C(dtRow["AdditionalCharges1"]) + GlobalClass.C("") + GlobalClass.C("") + GlobalClass.C(UserID) + GlobalClass.N(0, 1) + GlobalClass.N(slno, 1) + GlobalClass.C("", 1) + GlobalClass.N(0, 1);
                                    QS += GlobalClass.N(dtRow["ESSCharges"], 1) + GlobalClass.N(dtRow["NetAmount"],0) + ")";
                                }
                                else
                                {
                                    // Any agent code not matched above, including a known code in
                                    // different letter case, uses this minimal layout. It has no
                                    // ServiceCode or Pieces columns, FreightAmount is zero, and
                                    // only AgentActWeight, BilledWeight, BillOfEntry and NetAmount
                                    // are read from the row.
                                    slno++;
                                    QS = "insert into AgentInvoiceImport(Batchno,ShipDate,Dated,Agent,InvoiceNumber ,InvoiceDate,AgentAWB,AWBNo,AgentActWeight,AVWeight,BilledWeight,";
                                    QS += " FreightAmount,CustomsRecoChg ,HandlingChg,SignatureChg,BadAddressChg,CustomDuty,CustomsChg,BrokerageChg,LegalizationChg,DeliveryChg,";
                                    QS += " ReturnLabelChg,PickupChg,FreeDomicile,FuelSurcharge,OvermaxChg,OtherChg,Insurance,";
                                    QS += " Levy,BillOfEntry,ActWght,Vweight,GrossAmount,FSCGPA,ESSGPA,AddCharges1,AddCharges2,ExtraChargeAmount,";
                                    QS += "AdditionalCharges1,AdditionalCharges2,ExtraCharge,CrUser,OtherAmtOrDuty,slno,NetAmount)";
                                    QS += "  values(";
                                    QS += "" + GlobalClass.C(Invoiceno) + GlobalClass.C(dtRow["ShipDate"]) + GlobalClass.D(strDate) + GlobalClass.C(strAgent) + GlobalClass.C(dtRow["InvoiceNumber"]) + GlobalClass.C(dtRow["InvoiceDate"]) + GlobalClass.C(dtRow["AgentAWB"]);
                                    QS += GlobalClass.C(dtRow["AWBNo"]) + GlobalClass.N(dtRow["AgentActWeight"], 1) + GlobalClass.N(0, 1);
                                    QS += GlobalClass.N(dtRow["BilledWeight"], 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1);
                                    QS += GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1);
                                    QS += GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1);
                                    QS += GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1);
                                    QS += GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1);
                                    QS += GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1);

                                    // BillOfEntry is the only charge column read from the row in
                                    // this layout.
                                    QS += GlobalClass.N(0, 1) + GlobalClass.N(dtRow["BillOfEntry"], 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1);
                                    QS += GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1) + GlobalClass.N(0, 1);
                                    QS += GlobalClass.C("") + GlobalClass.C("") + GlobalClass.C("") + GlobalClass.C(UserID) + GlobalClass.N(0, 1) + GlobalClass.N(slno, 1);
                                    QS += GlobalClass.N(dtRow["NetAmount"],0) + ")";
                                }
                                // A fresh command per row runs inside the same transaction as the
                                // deletes.
                                SqlCommand sc = new SqlCommand(QS, Con, transaction);
                                // An insert that affects no rows marks the whole import as failed,
                                // but the loop keeps inserting the remaining rows. All of them are
                                // discarded by the rollback below, and strOutString stays empty in
                                // that case.
                                if (sc.ExecuteNonQuery() <= 0) blnretValue = false;
                            }
                        }

                    }
                    // Commit or rollback happens once, after every table and row has been
                    // processed. The import is therefore all or nothing, including the deletes.
                    if (blnretValue)
                        transaction.Commit();
                    else
                        transaction.Rollback();
                }
                else
                {
                    // No transaction exists on this path, so there is nothing to roll back.
                    blnretValue = false;
                    strOutString = "Error in DB Connection";
                }
                // Reached on both the commit-or-rollback path and the failed-connection path
                // before returning.
                ConnectionDAL.closeConnection(ref Con);
                return blnretValue;

            }
            catch (Exception ex)
            {
                // The null check covers failures before BeginTransaction, such as JSON that does
                // not convert to a DataSet, or a failure creating the log folder or writing
                // ds.xml.
                if (transaction != null)
                    transaction.Rollback();
                blnretValue = false;
                // QS is logged first so the statement is recorded next to the message. It is the
                // last text built, which may be an insert that never ran if the error came from a
                // column lookup while it was being assembled.
                GlobalClass.NoteError(QS);
                GlobalClass.NoteError(ex.Message);
                // The exception message is handed back to the caller as well as logged, and false
                // is returned.
                strOutString = ex.Message;
                return blnretValue;
            }
        }
    }
}
