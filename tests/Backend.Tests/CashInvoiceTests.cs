/*
 * Runs the cash settlement, agent invoice import and verification, clearance charge, duty invoice
 * and customer invoice services against a live database. Awb, ImportLines and direct SQL seed the
 * source rows, and Json and Sheet convert to and from the JSON strings the services exchange. Each
 * test saves, reads back, edits and deletes through one service, then checks the stored rows and
 * the returned messages, including the refusals for approved or verified records. Several services
 * take a database name instead of using the Db.Use connection, and they are checked to use that
 * name even when GlobalClass.AC_DATABASE points elsewhere.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web.Script.Serialization;
using SeldaRix;
using Xunit;

namespace Backend.Tests
{
    /// <summary>CSH, CCS, AGI, BEL, DUT and INV jobs, through their service classes.</summary>
    public class CashInvoiceTests
    {
        /// <summary>
        /// The pending lists come back as a JSON array of objects, which this turns into
        /// dictionaries so columns can be read by name.
        /// </summary>
        static List<Dictionary<string, object>> Json(string json) =>
            new JavaScriptSerializer().Deserialize<List<Dictionary<string, object>>>(json);

        static DataRowCollection Rows(string sql) => Db.Rows(sql).Rows;

        /// <summary>An AWB with the cash columns the settlement jobs read; deletes its older rows first.</summary>
        static void Awb(string no, string acc, string svc, string pay, decimal cod, decimal cop, string dCourier, string dDate, string pCourier = null, string pDate = null, string agentAwb = null)
        {
            // Clearing the AWB's rows in all four tables first means a rerun starts from the same
            // state, with no old receipt or settlement lines left attached.
            foreach (string t in new[] { "AWBMaster", "AWBDetail", "AWBCashReceiptDetails", "CODSettleDetails" })
                Db.Exec("delete from " + t + " where AWBNo = '" + no + "'");
            // A null date parameter is written as SQL null, not as a quoted string. Every AWB gets
            // one piece, 2.5 kg and amount 30, which the uninvoiced-AWB test reads back.
            Db.Exec("insert into AWBMaster (AWBNo, BillDate, AccountNo, ServiceType, PaymentMethod, CustomerCash, COPAmt, DeliveryCourier, DAllocationDate, PickUpCourier, PAllocationDate, AgentAWB, AWBType, NoofPieces, Weight, Amount) values ('"
                + no + "', '2024-05-02', '" + acc + "', '" + svc + "', '" + pay + "', " + cod + ", " + cop + ", '" + dCourier + "', " + (dDate == null ? "null" : "'" + dDate + "'")
                + ", '" + pCourier + "', " + (pDate == null ? "null" : "'" + pDate + "'") + ", '" + agentAwb + "', 'N', 1, 2.5, 30)");
            // The shipper name is built from the AWB number, so the settlement lists can be
            // checked to join AWBDetail.
            Db.Exec("insert into AWBDetail (AWBNo, Shipper, Consignee) values ('" + no + "', 'Shipper " + no + "', 'Consignee " + no + "')");
        }

        [Fact]
        public void PendingCashIsTheAllocatedCashNotYetReceived()
        {
            // TC1A is COD, allocated to TK1 within the period and not yet received, which makes it
            // the only pending delivery item.
            Awb("TC1A", "TA1", "COD", "CR", 150, 0, "TK1", "2024-05-03");
            Awb("TC1B", "TA1", "COD", "CR", 80, 0, "TK1", "2024-05-04");
            Awb("TC1C", "TA1", "COD", "CR", 60, 0, "TK1", "2024-06-04");   // allocated after the period
            // TC1D is a COP item picked up by TK1 but delivered by TK2, so it appears only in
            // TK1's pickup ("P") list.
            Awb("TC1D", "TA1", "NOR", "CH", 0, 25, "TK2", null, "TK1", "2024-05-02");
            // A receipt of the full 80 for TC1B removes it from the pending list.
            Db.Exec("insert into AWBCashReceiptDetails (TrnNo, AWBNo, RcptAmt) values (0, 'TC1B', 80)");
            string msg;
            // This service takes day/month/year dates, while the courier service below takes ISO
            // dates.
            var cod = Json(new CashSettlementService().AllocationCashSettlement(Db.Use(), "01/05/2024", "31/05/2024", "TK1", "D", out msg));
            Assert.Equal("", msg);
            Assert.Equal(new[] { "TC1A" }, cod.Select(r => r["AWBNo"]));
            Assert.Equal("150", cod[0]["AWBAmt"].ToString());
            Assert.Equal("COD", cod[0]["AmountType"]);
            Assert.Equal("Shipper TC1A", cod[0]["Shipper"]);
            var cop = Json(new CourierCashSettlementService().AllocationCashSettlement(Db.Use(), "2024-05-01", "2024-05-31", "TK1", "P", out msg));
            Assert.Equal(new[] { "TC1D" }, cop.Select(r => r["AWBNo"]));
            Assert.Equal("25", cop[0]["AWBAmt"].ToString());
            // An impossible date makes the job return an empty string and put an "Error : "
            // message in msg.
            Assert.Equal("", new CashSettlementService().AllocationCashSettlement(Db.Use(), "31/02/2024", "31/05/2024", "TK1", "D", out msg));
            Assert.StartsWith("Error : ", msg);
        }

        [Fact]
        public void NextNumbersFollowTheHighestNumericOne()
        {
            // on schema company, which no other test writes: the other tests' order numbers need not be numeric
            Db.Exec("delete from company.CODSettleMast; delete from company.CashReceiptsMast; delete from company.OrHead");
            // The numbers are compared as numbers, not as text: 41 beats 9 although "9" sorts
            // after "41", so the next receipt is 42. On OrHead only type S counts, with '0009'
            // read as 9, so the next PO number is 10 and type P's 70 is ignored.
            Db.Exec("insert into company.CashReceiptsMast (TrnNo) values (41), (9); insert into company.OrHead (ORTYP, ORDNO) values ('S', '0009'), ('P', '70')");
            var cash = new CashSettlementService();
            // With CODSettleMast empty, the first COD voucher number is 1001.
            Assert.Equal("1001", cash.getNewCODVoucherNo("", "company", null, null).BookingNo);
            Assert.Equal("42", cash.getNewCashReceiptNo("", "company", null, null).BookingNo);
            getNewOnlineBookingNoResponse resp = cash.getNewPoNo("", "company", null, null);
            Assert.Equal("1", resp.Code);
            Assert.Equal("10", resp.BookingNo);
            Db.Exec("insert into company.OrHead (ORTYP, ORDNO) values ('S', 'X1')");
            Assert.Equal("10", cash.getNewPoNo("", "company", null, null).BookingNo);   // a non-numeric number is passed over
        }

        [Fact]
        public void CourierCashReceiptIsPostedReadBackAndLockedWhenApproved()
        {
            Awb("TC3A", "TA3", "COD", "CR", 150, 0, "TK3", "2024-05-03");
            Awb("TC3B", "TA3", "COD", "CR", 80, 0, "TK3", "2024-05-03");
            var svc = new CourierCashSettlementService();
            // The expected receipt number is taken before posting, because a blank TrnNo makes the
            // posting use that same next number.
            string no = new CashSettlementService().getNewCashReceiptNo("", Db.Use(), null, null).BookingNo, vno, msg;
            // The line with a blank AWB and the line with a zero amount are expected to be
            // dropped, so the saved lines are renumbered 1 and 2.
            var lines = new List<AWBCashReceiptDetails> {
                new AWBCashReceiptDetails { AWBNo = "TC3A", RcptAmt = "150", AmountType = "COD", PaymentType = "CASH", AccountNo = "TA3", VatApplicable = true },
                new AWBCashReceiptDetails { AWBNo = "", RcptAmt = "5" },
                new AWBCashReceiptDetails { AWBNo = "TC3X", RcptAmt = "0" },
                new AWBCashReceiptDetails { AWBNo = "TC3B", RcptAmt = "80", AmountType = "COD", PaymentType = "CHQ", ChqDtls = "CHQ 55" } };
            // A deduction with a blank type is not saved.
            var deductions = new List<tbl_CashReceiptPayments> {
                new tbl_CashReceiptPayments { cl_DedType = "FUEL", cl_DedAmount = "10", cl_SlNo = "1" },
                new tbl_CashReceiptPayments { cl_DedType = "", cl_DedAmount = "3", cl_SlNo = "2" } };
            // "A" adds a new receipt. The totals are 230 received, 10 deducted and 220 net.
            Assert.True(svc.CashSettlementPosting(lines, deductions, Db.Use(), "A", "", "05/05/2024", "DXB", "TK3", "230", "10", "220", "day", "R1", "u1", "fuel", "PC1", out vno, out msg), msg);
            Assert.Equal(no, vno);   // a blank TrnNo gets the next voucher number

            CourCODInfoData read = svc.GetCODCashSettlementDtls(Db.Use(), vno, out msg);
            Assert.Equal("2024/05/05", read.TrnDt);
            Assert.Equal("TK3", read.Courier);
            Assert.Equal(new[] { "TC3A", "TC3B" }, read.SettlementData.Select(l => l.AWBNo));
            Assert.Equal(new[] { "1", "2" }, read.SettlementData.Select(l => l.SlNo));
            Assert.Equal("Shipper TC3A", read.SettlementData[0].Shipper);
            Assert.True(read.SettlementData[0].VatApplicable);
            Assert.Equal(new[] { "FUEL" }, read.CashRcptPymtData.Select(d => d.cl_DedType));

            lines.RemoveAt(0);
            GlobalClass.AC_DATABASE = "company";   // the job uses the database it is given
            // The edit replaces the receipt's lines with the remaining TC3B line. Its total of 70
            // is 80 less the 10 fuel deduction.
            Assert.True(svc.CashSettlementPosting(lines, deductions, Db.Name, "E", vno, "06/05/2024", "DXB", "TK3", "80", "10", "70", "", "", "u1", "", "", out vno, out msg), msg);
            Assert.Equal(new object[] { "TC3B" }, Rows("select AWBNo from AWBCashReceiptDetails where TrnNo = " + no).Cast<DataRow>().Select(r => r[0]));
            Db.Exec("update CashReceiptsMast set approved = 1 where TrnNo = " + no);
            // Once the receipt is approved the edit is refused, and the total stays at 70 from the
            // last accepted edit.
            Assert.False(svc.CashSettlementPosting(lines, deductions, Db.Use(), "E", no, "06/05/2024", "DXB", "TK3", "1", "0", "1", "", "", "u1", "", "", out vno, out msg));
            Assert.EndsWith("Already Approved Cannot Edit", msg);
            Assert.Equal(70m, Rows("select TotalAmt from CashReceiptsMast where TrnNo = " + no)[0][0]);
        }

        [Fact]
        public void CustomerIsSettledForTheCodCashReceived()
        {
            Awb("TC4A", "TA4", "COD", "CR", 150, 0, "TK4", "2024-05-03");
            Awb("TC4B", "TA4", "COD", "CR", 90, 0, "TK4", "2024-05-03");
            // TrnNo 0 is recreated so that the receipt lines below have a dated header within the
            // period.
            Db.Exec("delete from CashReceiptsMast where TrnNo = 0; insert into CashReceiptsMast (TrnNo, TrnDt) values (0, '2024-05-06')");
            // TC4A received 140 against its 150 as COD. TC4B is recorded as COP, so it does not
            // count for the customer's COD settlement.
            Db.Exec("insert into AWBCashReceiptDetails (TrnNo, AWBNo, RcptAmt, RcptType, Refno) values (0, 'TC4A', 140, 'COD', 'X1'), (0, 'TC4B', 90, 'COP', '')");
            var svc = new CourierCashSettlementService();
            string msg, vno;
            var pending = Json(svc.CustomerAllocationCashSettlement(Db.Use(), "01/05/2024", "31/05/2024", "TA4", "", out msg));
            Assert.Equal(new[] { "TC4A" }, pending.Select(r => r["AWBNo"]));
            // The pending amount is the received 140, not the AWB's 150.
            Assert.Equal("140", pending[0]["RcptAmt"].ToString());

            string no = new CashSettlementService().getNewCODVoucherNo("", Db.Use(), null, null).BookingNo;
            // The blank-AWB line is expected to be skipped.
            var lines = new List<AWBCashReceiptDetails> { new AWBCashReceiptDetails { AWBNo = "TC4A" }, new AWBCashReceiptDetails { AWBNo = " " } };
            // The customer name comes back as Branch and the account as Courier, and the period
            // end is stored as InvTo.
            Assert.True(svc.CustomerCashSettlementPosting(lines, Db.Use(), "A", no, "10/05/2024", "Customer Four", "TA4", "140", "0", "140", "may", "", "u2", "", "", "01/05/2024", "31/05/2024", out vno, out msg), msg);
            Assert.Equal(no, vno);
            CourCODInfoData read = svc.GetCustCashSettlementDtls(Db.Use(), vno, out msg);
            Assert.Equal("Customer Four", read.Branch);
            Assert.Equal("TA4", read.Courier);
            Assert.Equal("2024/05/31", read.InvTo);
            Assert.Equal(new[] { "TC4A" }, read.SettlementData.Select(l => l.AWBNo));
            Assert.Equal("140", read.SettlementData[0].AWBAmt);
            Assert.Equal("X1", read.SettlementData[0].Refno);
            // Once TC4A is settled, nothing is pending for the period.
            Assert.Empty(Json(svc.CustomerAllocationCashSettlement(Db.Use(), "01/05/2024", "31/05/2024", "TA4", "", out msg)));

            Db.Exec("update CODSettleMast set approved = 1 where TrnNo = " + no);
            // An approved settlement refuses edits with this exact message.
            Assert.False(svc.CustomerCashSettlementPosting(lines, Db.Use(), "E", no, "10/05/2024", "x", "TA4", "1", "0", "1", "", "", "u2", "", "", "", "", out vno, out msg));
            Assert.Equal("Already Approved Cannot Edit", msg);
        }

        /// <summary>A sheet as the caller parses it: rows of AgentAWB, AWBNo, Line Type, NetAmount.</summary>
        static string Sheet(params string[][] rows) =>
            new JavaScriptSerializer().Serialize(new Dictionary<string, object> { { "Sheet1", rows.Select(r => {
                // Every numeric column is set to "1", and the text and extra-charge columns are
                // left blank, so only the four columns given per row vary. The result is a JSON
                // object keyed by sheet name, each sheet a list of row dictionaries.
                var row = "ExtraChargeAmount AddCharges1 AddCharges2 OtherChg Pieces AgentActWeight BilledWeight BillOfEntry FreightAmount FuelSurcharge GrossAmount"
                    .Split(' ').ToDictionary(c => c, c => "1");
                foreach (string c in "AdditionalCharges1 AdditionalCharges2 AdditionalCharges3 ExtraCharge InvoiceDate".Split(' ')) row[c] = "";
                row["ShipDate"] = "01/05/2024"; row["InvoiceNumber"] = "TINV";
                row["AgentAWB"] = r[0]; row["AWBNo"] = r[1]; row["Line Type"] = r[2]; row["NetAmount"] = r[3];
                return row; }).ToList() } });

        [Fact]
        public void AgentSheetIsImportedLineByLine()
        {
            var svc = new AgentInvoiceImportService();
            string msg;
            // The BLANKLINE row is skipped. A row without our AWB number is still imported, and
            // the rows keep their sheet order in Slno.
            Assert.True(svc.UploadAgentInvoice(Sheet(new[] { "1ZT1", "TC5A", "", "50" }, new[] { "BLANKLINE", "", "", "" }, new[] { "1ZT2", "", "", "70" }), "15/05/2024", "TAG5", "TB5", Db.Use(), "u1", out msg), msg);
            var rows = Rows("select AgentAWB, AWBNo, ShipDate, Dated, NetAmount, Slno, CrUser from AgentInvoiceImport where Batchno = 'TB5' order by Slno");
            Assert.Equal(new object[] { "1ZT1", "1ZT2" }, rows.Cast<DataRow>().Select(r => r["AgentAWB"]));
            // Dated is the date passed to the call, while ShipDate keeps the sheet's text
            // unchanged.
            Assert.Equal(new System.DateTime(2024, 5, 15), rows[0]["Dated"]);
            Assert.Equal("01/05/2024", rows[0]["ShipDate"]);
            Assert.Equal(70m, rows[1]["NetAmount"]);
            // The upload is expected to leave a ds.xml file in the log folder.
            Assert.True(File.Exists(Path.Combine(GlobalClass.LogFolder, "ds.xml")));

            // DHL sheets: only shipment ("S") lines are imported, once each
            Assert.True(svc.UploadAgentInvoice(Sheet(new[] { "1ZD0", "", "D", "5" }, new[] { "1ZD1", "", "S", "50" }, new[] { "1ZD2", "", "D", "5" }), "15/05/2024", "DHL", "TB5D", Db.Use(), "u1", out msg), msg);
            Assert.Equal(new object[] { "1ZD1" }, Rows("select AgentAWB from AgentInvoiceImport where Batchno = 'TB5D'").Cast<DataRow>().Select(r => r[0]));

            // A row missing most columns makes the upload fail, and batch TB5 must still hold only
            // its two earlier rows.
            Assert.False(svc.UploadAgentInvoice("{\"Sheet1\":[{\"AgentAWB\":\"1ZT9\"}]}", "15/05/2024", "TAG5", "TB5", Db.Use(), "u1", out msg));
            Assert.Equal(2, Rows("select * from AgentInvoiceImport where Batchno = 'TB5'").Count);

            // a workbook of two sheets: the rows of both are kept
            string twoSheets = Sheet(new[] { "1ZS1", "", "", "10" }).TrimEnd('}') + "," + Sheet(new[] { "1ZS2", "", "", "20" }).Substring(1).Replace("Sheet1", "Sheet2");
            // twoSheets is one JSON object with Sheet1 and Sheet2 keys, built by splicing the two
            // serialized sheets.
            Assert.True(svc.UploadAgentInvoice(twoSheets, "15/05/2024", "TAG5", "TB5S", Db.Use(), "u1", out msg), msg);
            Assert.Equal(2, Rows("select * from AgentInvoiceImport where Batchno = 'TB5S'").Count);

            // With a wrong password the upload fails with the connection message instead of
            // throwing.
            Db.WithWrongPassword(() => Assert.False(svc.UploadAgentInvoice(twoSheets, "15/05/2024", "TAG5", "TB5S", Db.Name, "u1", out msg)));
            Assert.Equal("Error in DB Connection", msg);
        }

        [Fact]
        public void AgentInvoiceVoucherIsSavedReadEditedAndDeleted()
        {
            var svc = new AgentInvoiceService();
            // A blank BillNo asks the service to assign the number, and that number is returned in
            // no.
            var head = new tbl_AgentInvoiceMaster { cl_BillNo = "", cl_BillDate = "10/05/2024", cl_AgentCode = "TAG6", cl_NetAmount = "125", cl_ExpAccode = "E1", cl_AgAccode = "A1", cl_Verified = "0" };
            var lines = new List<tbl_AgentInvoiceDetails> { new tbl_AgentInvoiceDetails { cl_AWBNo = "TC6A", cl_NetAmount = "50", cl_SLNO = "1" }, new tbl_AgentInvoiceDetails { cl_AWBNo = "TC6B", cl_NetAmount = "75", cl_SLNO = "2" } };
            var charges = new List<tbl_AgentInvoiceOtherCharges> { new tbl_AgentInvoiceOtherCharges { cl_Descr = "Handling", cl_Amount = "5", cl_slno = "1" } };
            string no, msg;
            Assert.True(svc.insert(head, lines, charges, Db.Use(), "u1", out no, out msg), msg);
            Assert.NotEqual("", no);
            // Saving writes an audit row in UserWork under code PAGR with op tag A.
            Assert.NotEmpty(Rows("select * from UserWork where trcd = 'PAGR' and optag = 'A' and trno = '" + no + "'"));

            tbl_AgentInvoiceMaster readHead; List<tbl_AgentInvoiceDetails> readLines; List<tbl_AgentInvoiceOtherCharges> readCharges;
            Assert.True(svc.getdetails(Db.Use(), no, out readHead, out readLines, out readCharges, out msg));
            Assert.Equal("2024/05/10", readHead.cl_BillDate);
            Assert.Equal(new[] { "TC6A", "TC6B" }, readLines.Select(l => l.cl_AWBNo));

            head.cl_NetAmount = "50";
            // The update replaces the detail lines, so passing one line leaves one, and the master
            // takes the new net amount.
            Assert.True(svc.update(head, lines.Take(1).ToList(), charges, Db.Use(), "u1", out no, out msg), msg);
            Assert.Single(Rows("select * from AgentInvoiceDetails where BillNo = '" + no + "'"));
            Assert.Equal(50m, Rows("select NetAmount from AgentInvoiceMaster where BillNo = '" + no + "'")[0][0]);

            Db.Exec("update AgentInvoiceMaster set Verified = 1 where BillNo = '" + no + "'");
            // A verified invoice refuses updates; the message includes two trailing spaces.
            Assert.False(svc.update(head, lines, charges, Db.Use(), "u1", out no, out msg));
            Assert.Equal("Already Verified  ", msg);
            // A bill dated far in the future is refused before anything is saved.
            Assert.False(svc.insert(new tbl_AgentInvoiceMaster { cl_BillDate = "10/05/2099", cl_ExpAccode = "E1", cl_AgAccode = "A1" }, lines, charges, Db.Use(), "u1", out no, out msg));
            Assert.Equal("Pickupdate Higher", msg);

            Db.Exec("delete from AgentInvoiceOtherCharges where trno = '" + head.cl_BillNo + "'");   // an invoice without other charges can be deleted
            Assert.True(svc.delete(head.cl_BillNo, Db.Use(), "u1", out msg), msg);
            Assert.Empty(Rows("select * from AgentInvoiceMaster where BillNo = '" + head.cl_BillNo + "'"));
            // After a successful delete, a second delete of the same bill fails.
            Assert.False(svc.delete(head.cl_BillNo, Db.Use(), "u1", out msg));
        }

        static void ImportLines(string invoice)
        {
            // Two unapproved import lines for one invoice under batch "B" + invoice. The first
            // carries AWB TC7A and the second has a blank AWB, so the verify test can fill it from
            // AWBMaster.
            Db.Exec("delete from AgentInvoiceImport where InvoiceNumber = '" + invoice + "'");
            Db.Exec("insert into AgentInvoiceImport (Batchno, InvoiceNumber, Dated, AgentAWB, AWBNo, Pieces, FreightAmount, BilledWeight, NetAmount, Slno, Approved) values "
                + "('B" + invoice + "', '" + invoice + "', '2024-05-15', '1Z" + invoice + "A', 'TC7A', 2, 40, 3, 50, 1, 0), ('B" + invoice + "', '" + invoice + "', '2024-05-15', '1Z" + invoice + "B', '', 1, 60, 5, 90, 2, 0)");
        }

        [Fact]
        public void ImportedLinesArePulledIntoAnInvoice()
        {
            ImportLines("TI7");
            string msg;
            List<tbl_AgentInvoiceDetails> lines;
            // Every pulled line takes the transaction number passed in, "77", as its BillNo.
            Assert.True(new AgentInvoiceService().getInvoiceBatchdetails(Db.Use(), "77", "PAGR", "TI7", out lines, out msg), msg);
            Assert.Equal(new[] { "77", "77" }, lines.Select(l => l.cl_BillNo));
            Assert.Equal(new[] { "1ZTI7A", "1ZTI7B" }, lines.OrderBy(l => l.cl_SLNO).Select(l => l.cl_AgentAWB));
            Assert.Equal("90", lines.Single(l => l.cl_SLNO == "2").cl_NetAmount);
            Assert.Equal("2024/05/15", lines[0].cl_Dated);
            // A blank transaction number is refused with this message.
            Assert.False(new AgentInvoiceService().getInvoiceBatchdetails(Db.Use(), " ", "PAGR", "TI7", out lines, out msg));
            Assert.Equal("Transaction No. Not Found", msg);
        }

        [Fact]
        public void ImportedLinesAreVerified()
        {
            ImportLines("TI8");
            // This AWB's AgentAWB matches the import line with the blank AWB, so the verify list
            // is expected to fill that line in as TC8B.
            Awb("TC8B", "TA8", "NOR", "CR", 0, 0, "", null, agentAwb: "1ZTI8B");
            var svc = new AgentInvoiceService();
            string msg;
            var lines = svc.GetAgentInvoiceDetailsForVerify(Db.Use(), "TI8", out msg);
            Assert.Equal(new[] { "TC7A", "TC8B" }, lines.Select(l => l.cl_AWBNo));
            Assert.Equal("30", lines[1].OtherCharges);
            Assert.Equal(new[] { "TC7A", "TC8B" }, new InvoiceService().GetAgentInvoiceDetailsForVerify(Db.Use(), "TI8", out msg).Select(l => l.cl_AWBNo));
            Assert.Equal(new[] { "90", "50" }, new InvoiceService().GetAgentInvoiceDetails(Db.Use(), "TI8", out msg).Select(l => l.cl_NetAmount));

            lines[0].cl_Approved = "1";
            lines[0].cl_ANotes = "ok";
            // Approving the first line with a note is the basis for the approved/pending filters
            // below.
            Assert.True(svc.updateInvoiceVerifyDetails(lines.Take(1).ToList(), Db.Use(), out msg), msg);
            Assert.Equal(new[] { "TC7A" }, svc.GetAgentInvoiceDetailsForVerifyDetailed(Db.Use(), "TI8", "A", "", out msg).Select(l => l.cl_AWBNo));
            // "P" keeps the unapproved lines, and the lowercase search text finds the line whose
            // agent AWB contains it.
            var pending = svc.GetAgentInvoiceDetailsForVerifyDetailed(Db.Use(), "TI8", "P", "ti8b", out msg);
            Assert.Equal("TC8B", pending.Single().cl_AWBNo);
            Assert.Equal("1", pending[0].cl_Pieces);

            lines[0].cl_ANotes = "changed";
            lines[1].cl_Slno = "9";
            // Slno 9 matches no import line, so the batch update fails. The first line's note
            // stays "ok", which shows the earlier line in the batch was not kept either.
            Assert.False(svc.updateInvoiceVerifyDetails(lines, Db.Use(), out msg));
            Assert.Equal("ok", Rows("select ANotes from AgentInvoiceImport where InvoiceNumber = 'TI8' and Slno = 1")[0][0]);
        }

        [Fact]
        public void ClearanceChargesPerRun()
        {
            Db.Exec("delete from ManifestOutScanMast where SortNo = 'TS9'; delete from BeldetraChargesMaster where Doctype = 'CCO'; delete from AirlineWeightMaster where RunNo = 'TS9'; delete from BeldetraChargeDetails where CoReg = 'TS9'");
            // Two manifests for run TS9, of 20 and 15.5 kg with one bag each, give 35.5 kg and 2
            // bags.
            Db.Exec("insert into ManifestOutScanMast (Mref, TotalBags, TotalWeight, ToLoc, Vehicle, Carrier, SortNo, Mawbno) values ('TM9A', 1, 20, 'LHR', 'EK1', 'EK', 'TS9', '176-1'), ('TM9B', 1, 15.5, 'LHR', 'EK1', 'EK', 'TS9', '176-1')");
            // An S line is charged per kg and an F line is a flat fee, so the run's lines come to
            // 35.5 × 2 = 71 and 30.
            Db.Exec("insert into BeldetraChargesMaster (Doctype, Descr, Typ, slno, dvalue) values ('CCO', 'Per kg', 'S', 1, 2), ('CCO', 'Fee', 'F', 2, 30)");
            var svc = new BeldetraChargeService();
            string msg, run;
            tbl_AirlineWeightMaster head; List<tbl_BeldetraChargeDetails> lines;
            Assert.True(svc.getdetails(Db.Use(), "TS9", out head, out lines, out msg), msg);
            Assert.Equal("35.5", head.cl_CarWght);
            Assert.Equal("2", head.cl_BagCnt);
            Assert.Equal(new[] { "71", "30" }, lines.Select(l => l.cl_NValue));

            head.cl_Dated = "10/05/2024";
            // A run cannot be saved without the bill of entry in Refno2.
            Assert.False(svc.insert(head, lines, Db.Use(), "u1", out run, out msg));
            Assert.Equal("BOE Please Mention", msg);
            head.cl_Refno2 = "BOE-9";
            Assert.True(svc.insert(head, lines, Db.Use(), "u1", out run, out msg), msg);
            // The run is saved under its sort number, and the save is audited in UserWork as MCCE.
            Assert.Equal("TS9", run);
            Assert.NotEmpty(Rows("select * from UserWork where trcd = 'MCCE' and trno = 'TS9'"));
            Assert.True(svc.getdetails(Db.Use(), "TS9", out head, out lines, out msg));
            Assert.Equal("BOE-9", head.cl_Refno2);
            Assert.Equal("2024/05/10", head.cl_Dated);

            head.cl_NetTotal = "101";
            // The update replaces the charge lines, so one line remains.
            Assert.True(svc.update(head, lines.Take(1).ToList(), Db.Use(), out run, out msg), msg);
            Assert.Equal("TS9", run);
            Assert.Single(Rows("select * from BeldetraChargeDetails where CoReg = 'TS9'"));
            Assert.True(svc.delete("TS9", Db.Use(), out msg), msg);
            Assert.Empty(Rows("select * from AirlineWeightMaster where RunNo = 'TS9'"));
            // A second delete of the same run fails.
            Assert.False(svc.delete("TS9", Db.Use(), out msg));

            // a run saved without charge lines is deleted as well
            Assert.True(svc.insert(head, new List<tbl_BeldetraChargeDetails>(), Db.Use(), "u1", out run, out msg), msg);
            Assert.True(svc.delete("TS9", Db.Use(), out msg), msg);
            Assert.Empty(Rows("select * from AirlineWeightMaster where RunNo = 'TS9'"));
        }

        [Fact]
        public void ChargeTemplateByDocumentType()
        {
            Db.Exec("delete from BeldetraChargesMaster where Doctype = 'TDX'");
            Db.Exec("insert into BeldetraChargesMaster (Doctype, Descr, Typ, slno, dvalue) values ('TDX', 'Per kg', 'S', 1, 1.5), ('TDX', 'Flat', 'F', 2, 10)");
            List<tbl_BeldetraChargeDetails> lines;
            string msg;
            Assert.True(new BeldetraChargeService().getBeldetraTypedetails(Db.Use(), "TDX", out lines, out msg));
            // With no weight involved, the per-kg line starts at 0 while the flat line carries its
            // value of 10.
            Assert.Equal(new[] { "0", "10" }, lines.Select(l => l.cl_NValue));
        }

        [Fact]
        public void DutyInvoiceIsSavedWithItsTemplateAndRefusedToViewers()
        {
            // tviewer has a user tag that allows viewing only, and tclerk has one that may save;
            // both rows live in the company schema.
            Db.Exec("delete from company.UserMast where userid in ('tviewer', 'tclerk'); insert into company.UserMast (userid, UserTag) values ('tviewer', 'XDNV'), ('tclerk', 'ADM')");
            Db.Exec("delete from CodeMast where CodeType = 'CSTM' and Category = 'T'; delete from DutyInvoiceMast where InvNo = 'T9001'; delete from DutyInvoiceDetails where InvNo = 'T9001'");
            Db.Exec("insert into CodeMast (CodeType, CodeID, CodeName, Category, Desc4, Amt3) values ('CSTM', 'TDUT', 'Duty', 'T', '', 1), ('CSTM', 'TCLR', 'Clearance', 'T', '', 2), ('CSTM', 'TVAT', 'Vat', 'T', 'VAT', 3)");
            var svc = new DutyInvoiceService();
            var head = new tbl_DutyInvoiceMast { cl_InvNo = "T9001", cl_Tag = "T", cl_InvDate = "12/05/2024", cl_SDate = "11/05/2024", cl_AWBNO = "TC10", cl_Amt = "60" };
            // The second line has no item code, and it is not saved, as the single detail row
            // below shows.
            var lines = new List<tbl_DutyInvoiceDetails> { new tbl_DutyInvoiceDetails { cl_ItCode = "TDUT", cl_ItemDescription = "Duty", cl_ItRemarks = "", cl_ItAmt = "60", cl_SLNO = "1" }, new tbl_DutyInvoiceDetails { cl_ItCode = "", cl_ItAmt = "5" } };
            string no, msg;
            Assert.False(svc.SaveDutyInvoiceRequest(head, lines, Db.Use(), "TVIEWER", out no, out msg));
            Assert.Equal("User View Rights", msg);
            Assert.True(svc.SaveDutyInvoiceRequest(head, lines, Db.Use(), "tclerk", out no, out msg), msg);
            Assert.Equal("T9001", no);
            Assert.Single(Rows("select * from DutyInvoiceDetails where InvNo = 'T9001'"));

            GlobalClass.AC_DATABASE = "company";
            // The invoice is read back merged with the category T template, so TCLR appears with
            // amount 0. The code marked VAT in Desc4 is not listed.
            DutyInvoice read = svc.selectDutyinvoice("T9001", Db.Name, out msg);
            Assert.Equal("2024/05/12", read.objDutyMastData.cl_InvDate);
            Assert.Equal(new[] { "TDUT", "TCLR" }, read.objDutyDtlsData.Select(l => l.cl_ItCode));
            Assert.Equal(new[] { "60", "0" }, read.objDutyDtlsData.Select(l => l.cl_ItAmt));

            head.cl_Amt = "75";
            head.cl_Tag = "X";
            // An update whose tag differs from the stored invoice's tag is refused.
            Assert.False(svc.UpdateDutyInvoice(head, lines, Db.Use(), "tclerk", out no, out msg));
            Assert.Equal("InvoiceTag MisMatch", msg);
            head.cl_Tag = "T";
            Assert.True(svc.UpdateDutyInvoice(head, lines, Db.Use(), "tclerk", out no, out msg), msg);
            Assert.Equal(75m, Rows("select Amt from DutyInvoiceMast where InvNo = 'T9001'")[0][0]);
            Assert.True(svc.DeleteDuty("T9001", Db.Use(), out msg), msg);
            Assert.Empty(Rows("select * from DutyInvoiceDetails where InvNo = 'T9001'"));
            // Only the code-less line is sent, so the invoice is saved with no item rows.
            Assert.True(svc.SaveDutyInvoiceRequest(head, lines.GetRange(1, 1), Db.Use(), "tclerk", out no, out msg), msg);
            Assert.True(svc.DeleteDuty("T9001", Db.Use(), out msg), msg);   // an invoice saved with no item lines can be deleted
        }

        [Fact]
        public void CustomerInvoiceListNewestFirst()
        {
            Db.Exec("delete from InvoiceMaster where AccountNo = 'TA11'");
            Db.Exec("insert into InvoiceMaster (InvoiceNo, InvoiceDate, AccountNo, InvFrDate, InvToDate) values ('TI11A', '2024-04-30', 'TA11', '2024-04-01', '2024-04-30'), ('TI11B', '2024-05-31', 'TA11', '2024-05-01', '2024-05-31')");
            // getInvoiceListCustWise takes no database argument, so the connection is chosen here.
            Db.Use();
            var list = new InvoiceService().getInvoiceListCustWise("TA11", "").invoiceMastList;
            Assert.Equal(new[] { "TI11B", "TI11A" }, list.Select(i => i.cl_InvoiceNo));
            // Dates come back as day/month/year, and the list is ordered newest invoice first.
            Assert.Equal("31/05/2024", list[0].cl_InvoiceDate);
            Assert.Equal("01/05/2024", list[0].cl_InvFrDate);
            // The second argument is an extra SQL condition applied to the list.
            Assert.Equal(new[] { "TI11A" }, new InvoiceService().getInvoiceListCustWise("TA11", "InvoiceDate < '2024-05-01'").invoiceMastList.Select(i => i.cl_InvoiceNo));
        }

        [Fact]
        public void UninvoicedAwbsOfTheCustomer()
        {
            Awb("TC12A", "TA12", "NOR", "CR", 0, 0, "", null);
            Awb("TC12B", "TA12", "NOR", "CR", 0, 0, "", null);
            // An AWB with an invoice number is no longer pending for invoicing.
            Db.Exec("update AWBMaster set InvoiceNo = 'TI12' where AWBNo = 'TC12B'");
            string msg;
            var rows = Json(new InvoiceService().CustomerPendingAWBList(Db.Use(), "01/05/2024", "31/05/2024", "TA12", "", out msg));
            Assert.Equal(new[] { "TC12A" }, rows.Select(r => r["AWBNo"]));
            // The bill date comes back as day/month/year, and the amount is the 30 that Awb
            // writes.
            Assert.Equal("02/05/2024", rows[0]["BillDate"]);
            Assert.Equal("30", rows[0]["Amount"].ToString());
        }
    }
}
