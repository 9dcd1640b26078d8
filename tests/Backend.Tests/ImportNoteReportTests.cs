/*
 * Integration tests that drive the import-format, notes, supply-request and report services
 * against the test schema and read the written rows back through Db. Each test makes fresh keys
 * with Db.Key, so it leaves rows behind without colliding with other runs. The services share
 * GlobalClass state such as AC_DATABASE and the culture, so the tests call Db.Use first. The
 * assembly turns off test parallelisation, so only one test changes that state at a time. Report
 * tests decode the returned base64 text and search it for the report name, selection formula,
 * formulas and parameters it records.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SeldaRix;
using Xunit;

namespace Backend.Tests
{
    /// <summary>
    /// Tests with one [Fact] method per service feature; most facts cover the success path and then
    /// the refusals or empty results that feature gives.
    /// </summary>
    public class ImportNoteReportTests
    {
        /// <summary>
        /// Turns a report service's base64 answer into searchable text and fails unless it begins
        /// with the PDF header.
        /// </summary>
        static string Pdf(string strBase64)
        {
            string text = Encoding.UTF8.GetString(Convert.FromBase64String(strBase64));
            Assert.StartsWith("%PDF", text);
            // PDF string literals escape parentheses, so a selection such as Date(2024,01,31) is
            // stored as Date\(2024,01,31\); unescaping lets the assertions match the plain
            // formula.
            return text.Replace("\\(", "(").Replace("\\)", ")");
        }

        /// <summary>
        /// Builds one format column. The alias is the column name plus " head" (AWBNo gives "AWBNo
        /// head"), and the width is always "20".
        /// </summary>
        static tbl_ImportFormatDesign Col(string table, string format, string column, string order, string type)
        {
            return new tbl_ImportFormatDesign { cl_TableName = table, cl_FormatName = format, cl_ColumnName = column, cl_AliasName = column + " head",
                cl_OrderNo = order, cl_ColumnWidth = "20", cl_DataType = type };
        }

        static CreateImportFormatResponse CreateFormat(params tbl_ImportFormatDesign[] cols)
        {
            // The import-format service takes no database argument, so it depends on
            // GlobalClass.AC_DATABASE pointing at the test schema.
            Db.Use();
            return new ImportFormat().CreateImportFormat(new CreateImportFormatRequest { ImportFormatList = cols });
        }

        static tbl_ImportFormatDesign Named(IEnumerable<tbl_ImportFormatDesign> list, string column)
        {
            // Single fails the test when the column appears zero times or more than once, so each
            // lookup also checks that the name is unique. The match ignores case.
            return list.Single(o => string.Equals(o.cl_ColumnName, column, StringComparison.OrdinalIgnoreCase));
        }

        [Fact]
        public void ImportFormatMadeFromTheAWBProformaIsReplacedAndReadBack()
        {
            // The fresh format name has no stored columns yet, so the proforma shows only the
            // columns the service offers.
            string f = Db.Key("F");
            Db.Use();
            ImportFormatProformaResponse pro = new ImportFormat().SelectImportFormatProformaForAWB(new ImportFormatProformaRequest { ImportFormat = f });
            Assert.Equal("AWBMaster", Named(pro.ImportFormatList, "AWBNo").cl_TableName); // AWBDetail's AWBNo is left out
            tbl_ImportFormatDesign awb = Named(pro.ImportFormatList, "AWBNo"), cons = Named(pro.ImportFormatList, "ConsigneeName"),
                ship = Named(pro.ImportFormatList, "ShipperName"), weight = Named(pro.ImportFormatList, "Weight");
            // Consignee comes from the detail table, and Weight's type is reported as the .NET
            // type name.
            Assert.Equal(new[] { "AWBDetail", "System.Decimal" }, new[] { cons.cl_TableName, weight.cl_DataType });
            foreach (var o in new[] { awb, cons, ship, weight })
            {
                o.cl_FormatName = f;
                o.cl_AliasName = o.cl_ColumnName + " head";
                o.cl_OrderNo = "1";
            }
            // Weight gets order "0" and is sent in the second create call, but it is absent from
            // the read-back below. So a zero-order column is not kept as part of the format.
            weight.cl_OrderNo = "0";
            // The first save holds AWBNo and ShipperName. The second save holds AWBNo,
            // ConsigneeName and Weight. The read-back shows only AWBNo and ConsigneeName, so the
            // second save replaced the first and ShipperName is gone.
            CreateFormat(awb, ship);
            cons.cl_OrderNo = "2";
            Assert.Equal("1", CreateFormat(awb, cons, weight).StatusCode);

            ImportFormatResponse sel = new ImportFormat().SelectImportFormat(new ImportFormatRequest { ImportFormat = f });
            // Both sides are sorted because the test expects no particular column order from
            // SelectImportFormat.
            Assert.Equal(new[] { awb.cl_ColumnName, cons.cl_ColumnName }.OrderBy(c => c), sel.ImportFormatList.Select(o => o.cl_ColumnName).OrderBy(c => c));
            pro = new ImportFormat().SelectImportFormatProformaForAWB(new ImportFormatProformaRequest { ImportFormat = f });
            // The proforma merges the saved design into the offered columns, returning the saved
            // order and alias for ConsigneeName.
            Assert.Equal(new[] { "2", cons.cl_ColumnName + " head" }, new[] { Named(pro.ImportFormatList, "ConsigneeName").cl_OrderNo, Named(pro.ImportFormatList, "ConsigneeName").cl_AliasName });
            // ShipperName is still offered but has no order, because the second save dropped it
            // from the format.
            Assert.Null(Named(pro.ImportFormatList, "ShipperName").cl_OrderNo);
        }

        [Fact]
        public void ProformaOfAnyTableAndOfAMissingOne()
        {
            string f = Db.Key("F");
            Db.Use();
            // The generic proforma takes any table name through ImportMaster; here it lists the
            // DocNotes columns with their types.
            ImportFormatProformaResponse pro = new ImportFormat().SelectImportFormatProforma(new ImportFormatProformaRequest { ImportMaster = "DocNotes", ImportFormat = f });
            tbl_ImportFormatDesign detail = Named(pro.ImportFormatList, "NoteDetail");
            Assert.Equal("System.DateTime", Named(pro.ImportFormatList, "NoteDate").cl_DataType);
            // The proforma row already carries everything except the table, format name and order,
            // which must be filled in before saving.
            detail.cl_TableName = "DocNotes";
            detail.cl_FormatName = f;
            detail.cl_OrderNo = "3";
            CreateFormat(detail);
            pro = new ImportFormat().SelectImportFormatProforma(new ImportFormatProformaRequest { ImportMaster = "DocNotes", ImportFormat = f });
            Assert.Equal("3", Named(pro.ImportFormatList, "NoteDetail").cl_OrderNo);

            // An unknown table gives status "0", and an unknown format gives a null list rather
            // than an empty one.
            pro = new ImportFormat().SelectImportFormatProforma(new ImportFormatProformaRequest { ImportMaster = "NoSuchTable", ImportFormat = f });
            Assert.Equal("0", pro.StatusCode);
            Assert.Null(new ImportFormat().SelectImportFormat(new ImportFormatRequest { ImportFormat = Db.Key("F") }).ImportFormatList);
        }

        [Fact]
        public void ImportDataWritesAWBMasterAndDetailRows()
        {
            string f = Db.Key("F"), a1 = Db.Key("A"), a2 = Db.Key("A");
            // Data values are matched to columns by position in the order numbers 1 to 4, so each
            // row reads AWB number, pieces, weight, consignee.
            CreateFormat(Col("AWBMaster", f, "AWBNo", "1", "System.String"), Col("AWBMaster", f, "NoofPieces", "2", "System.Int32"),
                Col("AWBMaster", f, "Weight", "3", "System.Decimal"), Col("AWBDetail", f, "ConsigneeName", "4", "System.String"));
            ImportDataResponse resp = new ImportFormat().ImportData(new ImportDataRequest { FormatName = f,
                Data = new[] { new[] { a1, "2", "1.5", "Ann" }, new[] { a2, "3", "7.25", "Bob" } } });
            Assert.Equal("1", resp.StatusCode);
            // Sorting by pieces puts a1 (2 pieces) first and a2 (3 pieces) second, so Rows[1]
            // holds a2's weight of 7.25.
            var m = Db.Rows("select AWBNo, NoofPieces, Weight, IBatch from AWBMaster where AWBNo in ('" + a1 + "','" + a2 + "') order by NoofPieces");
            Assert.Equal(2, m.Rows.Count);
            Assert.Equal(7.25m, m.Rows[1]["Weight"]);
            // The import stamps every master row with a batch code that starts with "AWB".
            Assert.StartsWith("AWB", m.Rows[0]["IBatch"].ToString());
            var d = Db.Rows("select AWBNo, ConsigneeName from AWBDetail where AWBNo in ('" + a1 + "','" + a2 + "') order by ConsigneeName");
            // Each imported row also wrote a detail row under the same AWB number; sorting by
            // consignee (Ann, Bob) yields a1 then a2.
            Assert.Equal(new[] { a1, a2 }, d.Rows.Cast<System.Data.DataRow>().Select(r => r["AWBNo"].ToString()));
        }

        [Fact]
        public void ImportDataIntoOtherTableAndItsFailures()
        {
            string f = Db.Key("F"), code = Db.Key("N");
            CreateFormat(Col("DocNotes", f, "NoteCode", "1", "System.String"), Col("DocNotes", f, "NoteDetail", "2", "System.String"));
            // The apostrophe in "it's one" checks that a quote inside a value still imports. The
            // repeated note code shows DocNotes takes both rows.
            ImportDataResponse resp = new ImportFormat().ImportData(new ImportDataRequest { FormatName = f,
                Data = new[] { new[] { code, "it's one" }, new[] { code, "two" } } });
            Assert.Equal("1", resp.StatusCode);
            Assert.Equal(2, Db.Rows("select * from DocNotes where NoteCode='" + code + "'").Rows.Count);

            // A row with one value for a two-column format is refused with status "-1".
            resp = new ImportFormat().ImportData(new ImportDataRequest { FormatName = f, Data = new[] { new[] { Db.Key("N") } } });
            Assert.Equal("-1", resp.StatusCode);
            // A format name that was never saved fails with its own description rather than a
            // status code.
            resp = new ImportFormat().ImportData(new ImportDataRequest { FormatName = Db.Key("F"), Data = new[] { new[] { "x" } } });
            Assert.Equal("Format Not Found", resp.StatusDescription);
        }

        /// <summary>
        /// Fixed company, type and group values, so select and delete in the notes test match on
        /// the code alone.
        /// </summary>
        static tbl_DocNotes Note(string code, string detail, string date, string user)
        {
            return new tbl_DocNotes { cl_NoteComp = "01", cl_NoteType = "AWB", cl_NoteCode = code, cl_NoteDetail = detail, cl_NoteDate = date, cl_CreatedBy = user, cl_NoteGrp = "G" };
        }

        [Fact]
        public void NotesAreAddedEditedAndDeletedOnlyByTheirCreator()
        {
            string code = Db.Key("N"), msg;
            AddNotesService svc = new AddNotesService();
            // Each service call takes the schema name explicitly and reports failure through msg,
            // which is passed to Assert.True so a failure shows the reason.
            Assert.True(svc.insert(Note(code, "first", "01/03/2024", "u1"), Db.Name, out msg), msg);
            Assert.True(svc.insert(Note(code, "second", "05/03/2024", "u2"), Db.Name, out msg), msg);
            List<tbl_DocNotes> notes = svc.select(Note(code, null, null, null), Db.Name, out msg);
            // Notes come back newest date first: 05/03 before 01/03, so index 1 is the note "u1"
            // wrote.
            Assert.Equal(new[] { "second", "first" }, notes.Select(n => n.cl_NoteDetail));
            Assert.Equal("05/03/2024", notes[0].cl_NoteDate);

            tbl_DocNotes edit = Note(code, "first, edited", "02/03/2024", "u1");
            edit.cl_NoteID = notes[1].cl_NoteID;
            // The update finds the note through cl_NoteID, which is copied from the select result.
            Assert.True(svc.update(edit, Db.Name, out msg), msg);
            Assert.Equal("first, edited", Db.Rows("select NoteDetail from DocNotes where ID=" + notes[1].cl_NoteID).Rows[0][0]);

            // Only the note's creator may delete it: "u2" is refused with the message "Acess
            // Denied", spelled exactly as the service returns it, and "u1" then succeeds.
            Assert.False(svc.delete(edit, Db.Name, "u2", out msg));
            Assert.Equal("Acess Denied", msg);
            Assert.True(svc.delete(edit, Db.Name, "u1", out msg), msg);
            Assert.Single(svc.select(Note(code, null, null, null), Db.Name, out msg));

            // A note with empty detail text is refused before anything is written.
            Assert.False(svc.insert(Note(code, "", "01/03/2024", "u1"), Db.Name, out msg));
            Assert.Equal("Invalid Notes", msg);
        }

        [Fact]
        public void ExpensesAreBookedAndListedNewestFirst()
        {
            string code = Db.Key("E"), msg;
            AddNotesService svc = new AddNotesService();
            foreach (string date in new[] { "01/02/2024", "03/02/2024" })
                Assert.True(svc.insertAWBExpense(new tbl_AwbExpenseBooking { cl_NoteCode = code, cl_NoteDate = date, cl_NoteDetail = "fuel " + date,
                    cl_NoteType = "EXP", cl_CreatedBy = "u1", cl_NotesSubject = "S" }, Db.Name, out msg), msg);
            List<tbl_AwbExpenseBooking> list = svc.selectExpense(new tbl_DocNotes { cl_NoteCode = code }, Db.Name, out msg);
            // Expenses are listed newest first, with dates kept in the dd/MM/yyyy form they were
            // given in.
            Assert.Equal(new[] { "03/02/2024", "01/02/2024" }, list.Select(e => e.cl_NoteDate));
            Assert.Equal("fuel 03/02/2024", list[0].cl_NoteDetail);

            // A booking with no code or date is refused with the same message as an invalid note.
            Assert.False(svc.insertAWBExpense(new tbl_AwbExpenseBooking { cl_NoteDetail = "x" }, Db.Name, out msg));
            Assert.Equal("Invalid Notes", msg);
            // An unknown code returns null, not an empty list, together with a message.
            Assert.Null(svc.selectExpense(new tbl_DocNotes { cl_NoteCode = Db.Key("E") }, Db.Name, out msg));
            Assert.Equal("Notes. not Found", msg);
        }

        [Fact]
        public void AttachmentsAreRecordedListedAndDeleted()
        {
            string no = Db.Key("T"), msg;
            AddNotesService svc = new AddNotesService();
            foreach (string file in new[] { "a.pdf", "b.jpg" })
                Assert.True(svc.insertAttachment(new tbl_quotattachments_MNF { cl_TRNO = no, cl_TRTYPE = "AWB", cl_FILENAME = file, cl_DOCDESCR = "doc " + file }, Db.Name, out msg), msg);
            // An attachment with an empty file name is refused, so only two rows exist for this
            // transaction.
            Assert.False(svc.insertAttachment(new tbl_quotattachments_MNF { cl_TRNO = no, cl_TRTYPE = "AWB", cl_FILENAME = "" }, Db.Name, out msg));

            List<tbl_quotattachments_MNF> list = svc.selectAttachments(new tbl_quotattachments_MNF { cl_TRNO = no, cl_TRTYPE = "AWB" }, Db.Name, out msg);
            Assert.Equal(new[] { "a.pdf", "b.jpg" }, list.Select(a => a.cl_FILENAME));
            Assert.Equal("doc a.pdf", list[0].cl_DOCDESCR);

            // Row id "0" matches no attachment, so the delete reports failure.
            Assert.False(svc.deleteAttachment("0", Db.Name, "u1", out msg));
            Assert.True(svc.deleteAttachment(list[0].cl_ROWID, Db.Name, "u1", out msg), msg);
            Assert.Equal("b.jpg", svc.selectAttachments(new tbl_quotattachments_MNF { cl_TRNO = no, cl_TRTYPE = "AWB" }, Db.Name, out msg).Single().cl_FILENAME);
        }

        [Fact]
        public void AuditTrailListsTheUserWorkOfOneDocument()
        {
            // AuditUpdate takes no database, so Db.Use must point GlobalClass at the test schema
            // first.
            string no = Db.Key("D"), msg;
            Db.Use();
            GlobalClass.AuditUpdate("01", "SRE", "", "DOC", no, "", "A", "u1");
            // The pause gives the second audit row a later time, so the newest-first order checked
            // below is fixed.
            System.Threading.Thread.Sleep(20);
            GlobalClass.AuditUpdate("01", "SRE", "", "DOC", no, "", "E", "u2");
            // Written under a different document type, this row must not appear in the DOC
            // listing.
            GlobalClass.AuditUpdate("01", "SRE", "", "OTHER", no, "", "D", "u3");
            List<tbl_UserWork> list = new AddNotesService().selectAudit("DOC", no, "", Db.Name, out msg);
            Assert.Equal(new[] { "u2:E", "u1:A" }, list.Select(w => w.cl_userid + ":" + w.cl_tag));
            // The audit date is returned as a dd/MM/yyyy string of the day it was written.
            Assert.Equal(DateTime.Today.ToString("dd/MM/yyyy"), list[0].cl_date);
            Assert.Null(new AddNotesService().selectAudit("DOC", Db.Key("D"), "", Db.Name, out msg));
            Assert.Equal("Notes. not Found", msg);
        }

        /// <summary>
        /// Every field is filled in, so a read-back can check any of them. ReqDate uses dd/MM/yyyy.
        /// </summary>
        static SupplyReqMast Req(string no, string account)
        {
            return new SupplyReqMast { ReqNo = no, ReqDate = "10/04/2024", AccountNo = account, Remarks = "r", DeliveryLocation = "Dock 1",
                Destination = "KHI", CustName = "Cust", CustAddress = "Addr", CustContact = "Ali", CustPhone = "0300" };
        }

        static List<SupplyReqDtls> Items(params string[] codes)
        {
            // The quantity is the 1-based position, so Items("FLY", "", "BAG") gives quantities 1,
            // 2 and 3.
            return codes.Select((c, i) => new SupplyReqDtls { ItemCode = c, Qty = (i + 1).ToString(), Remarks = "line" }).ToList();
        }

        [Fact]
        public void SupplyRequestIsSavedReadUpdatedAndDeleted()
        {
            string no = Db.Key("S"), reqNo, msg;
            Db.Use();
            // The database is given to the service explicitly, so a stale global pointing
            // elsewhere must not affect the save.
            GlobalClass.AC_DATABASE = "nosuch"; // left by an earlier request for another database
            SupplyRequestService svc = new SupplyRequestService();
            Assert.True(svc.SaveSupplyRequest(Req(no, "AC1"), Items("FLY", "", "BAG"), Db.Name, "u1", out reqNo, out msg), msg);
            Assert.Equal(no, reqNo);
            SupplyReqData data = svc.selectSupplyRequest(no, Db.Name, out msg);
            Assert.Equal("2024/04/10", data.objMastData.ReqDate);
            Assert.Equal("Dock 1", data.objMastData.DeliveryLocation);
            Assert.Equal(new[] { "1:FLY:1", "2:BAG:3" }, data.objDtlsData.Select(d => d.SLNo + ":" + d.ItemCode + ":" + Convert.ToDecimal(d.Qty)));

            SupplyReqMast edit = Req(no, "AC2");
            edit.Approved = "1";
            // The update replaces the account, the approval and the whole line set, leaving the
            // single TAPE line.
            Assert.True(svc.UpdateSupplyRequest(edit, Items("TAPE"), Db.Name, "u1", out reqNo, out msg), msg);
            data = svc.selectSupplyRequest(no, Db.Name, out msg);
            Assert.Equal(new[] { "AC2", "1" }, new[] { data.objMastData.AccountNo, data.objMastData.Approved });
            Assert.Equal("TAPE", data.objDtlsData.Single().ItemCode);
            // The save and the update each wrote an audit row under code SRE, tagged A and then E
            // in time order.
            Assert.Equal(new[] { "A", "E" }, Db.Rows("select tag from UserWork where trcd='SRE' and trno='" + no + "' order by crupdate").Rows.Cast<System.Data.DataRow>().Select(r => r[0].ToString()));

            GlobalClass.AC_DATABASE = "nosuch"; // left by an earlier request for another database
            Assert.True(svc.DeleteSupplyRequest(no, Db.Name, out msg), msg);
            // The delete removes both the header row and every line row for the request number.
            Assert.Equal(0, Db.Rows("select * from OrHead where ORDNO='" + no + "'").Rows.Count + Db.Rows("select * from OrFoot where ORDNO='" + no + "'").Rows.Count);
            Assert.Null(svc.selectSupplyRequest(no, Db.Name, out msg));
        }

        [Fact]
        public void SupplyRequestNumberingAndRefusals()
        {
            string reqNo, msg;
            Db.Use();
            SupplyRequestService svc = new SupplyRequestService();
            // An empty account number is refused before any number is given out.
            Assert.False(svc.SaveSupplyRequest(Req("", ""), Items("FLY"), Db.Name, "u1", out reqNo, out msg));
            Assert.Equal("Account No Not Found", msg);

            // An empty request number makes the service assign one, returned through reqNo.
            Assert.True(svc.SaveSupplyRequest(Req("", "AC1"), Items("FLY"), Db.Name, "u1", out reqNo, out msg), msg);
            string again;
            Assert.True(svc.SaveSupplyRequest(Req(reqNo, "AC1"), Items("FLY"), Db.Name, "u1", out again, out msg), msg);
            // Saving again under a number already in use does not overwrite it; the request gets
            // the next number, one higher.
            Assert.Equal(long.Parse(reqNo) + 1, long.Parse(again));

            string empty = Db.Key("S");
            // A request with no lines is still accepted.
            Assert.True(svc.SaveSupplyRequest(Req(empty, "AC1"), Items(), Db.Name, "u1", out reqNo, out msg), msg);
            Assert.True(svc.DeleteSupplyRequest(empty, Db.Name, out msg), msg);   // a request with no lines can be deleted
            Assert.Empty(Db.Rows("select * from OrHead where ORDNO='" + empty + "'").Rows.Cast<object>());
        }

        [Fact]
        public void SupplyRequestIsMarkedDelivered()
        {
            string no = Db.Key("S"), reqNo, msg;
            Db.Use();
            GlobalClass.AC_DATABASE = "nosuch"; // left by an earlier request for another database
            SupplyRequestService svc = new SupplyRequestService();
            Assert.True(svc.SaveSupplyRequest(Req(no, "AC1"), Items("FLY"), Db.Name, "u1", out reqNo, out msg), msg);
            Assert.True(svc.UpdateSupplyRequestDeliveredStatus(no, Db.Name, out msg), msg);
            // The delivered flag is stored in Approved, which reads back as the integer 1.
            Assert.Equal(1, Db.Rows("select Approved from OrHead where ORTYP='S' and ORDNO='" + no + "'").Rows[0][0]);
            // An unknown number reports failure, and a blank number is refused with a prompt
            // message.
            Assert.False(svc.UpdateSupplyRequestDeliveredStatus(Db.Key("S"), Db.Name, out msg));
            Assert.False(svc.UpdateSupplyRequestDeliveredStatus(" ", Db.Name, out msg));
            Assert.Equal("Enter Request No.", msg);
        }

        /// <summary>
        /// Shared header data; its Company value shows up in the report output as the COMPANY
        /// formula.
        /// </summary>
        static readonly GlobalReportData RptData = new GlobalReportData { Company = "Acme", Title = "T", Login = "u9", Address1 = "Street 1" };

        [Fact]
        public void ManifestPrintListsItsSelection()
        {
            string err;
            // The arguments become the report's selection formula, written as field equals value.
            string pdf = Pdf(new ReportServices().getManifestScanPrint(RptData, "HUB", "M1", out err));
            Assert.Contains("Report: ManifestedReport.rpt", pdf);
            Assert.Contains("{ManifestedAWB.MType}='HUB' and {ManifestedAWB.MREF}='M1'", pdf);
            Assert.Contains("Formula COMPANY = 'Acme'", pdf);
        }

        [Fact]
        public void DeliverySheetPrintSelectsByDate()
        {
            string err;
            // The empty criteria are left out of the selection, and the date 31/01/2024 becomes
            // the formula Date(2024,01,31).
            string pdf = Pdf(new ReportServices().getDelvAllocPrint(RptData, "DS1", "", "", "C1", "31/01/2024", out err));
            Assert.Contains("Report: DeliverySheetPrinting.rpt", pdf);
            Assert.Contains("{DeliveryAllocatedAWB.DSheetNumb}='DS1' and {DeliveryAllocatedAWB.Courier}='C1' and {DeliveryAllocatedAWB.DSheetDate}=Date(2024,01,31)", pdf);
        }

        [Fact]
        public void PickupSheetPrintSelectsByDateRange()
        {
            string err;
            // The courier type condition comes first, and the two dates become an inclusive range
            // on PSheetDate.
            string pdf = Pdf(new ReportServices().getPickAllocPrint(RptData, "", "R1", "", "EXP", "01/01/2024", "31/01/2024", out err));
            Assert.Contains("Report: PickupSheetPrinting.rpt", pdf);
            Assert.Contains("{Courier.CodeType} ='COUR' and {PickUpAllocation.Route}='R1' and {EnqBookingRequest.ServiceType}='EXP'"
                + " and {PickUpAllocation.PSheetDate}>=Date(2024,01,01) and {PickUpAllocation.PSheetDate}<=Date(2024,01,31)", pdf);
        }

        [Fact]
        public void StatementAndCODRegisterTakeDateParameters()
        {
            string err;
            // These reports take their dates as parameters in yyyy-MM-dd form, so 01/02/2024 is
            // passed as 2024-02-01.
            string pdf = Pdf(new ReportServices().getDeliveryStatementPrint(RptData, "AC1", "01/02/2024", "29/02/2024", out err));
            Assert.Contains("Report: DeliveryStatement.rpt", pdf);
            Assert.Contains("Parameter @FrDate = 2024-02-01", pdf);
            pdf = Pdf(new ReportServices().getCODRegisterPrint(RptData, "AC1", "01/02/2024", "29/02/2024", out err));
            Assert.Contains("Report: CODRegister.rpt", pdf);
            Assert.Contains("Parameter @ToDate = 2024-02-29", pdf);
            Assert.Contains("Parameter @AcCode = AC1", pdf);

            // A date that cannot be parsed gives an empty document and a non-empty error.
            Assert.Equal("", new ReportServices().getCODRegisterPrint(RptData, "AC1", "not a date", "29/02/2024", out err));
            Assert.NotEqual("", err);
        }

        [Fact]
        public void InvoicePrintSetsTheSubreportParameters()
        {
            string err;
            // The invoice number goes to the subreport's @InvoiceNo parameter. The currency
            // formula is set even though no currency was passed in.
            string pdf = Pdf(new ReportServices().getInvoicePrint(RptData, "INV7", "", out err));
            Assert.Contains("Report: SalesInvoiceDt.rpt", pdf);
            Assert.Contains("Parameter SaleInvoiceAddnls.rpt: @InvoiceNo = INV7", pdf);
            Assert.Contains("Formula BCurrency = 'PKR'", pdf);
        }

        [Fact]
        public void AWBPrintWritesTheRequestAndABarcode()
        {
            string awb = Db.Key("A"), user = Db.Key("U"), err;
            GlobalReportData data = new GlobalReportData { Company = "Acme", Login = user, Address1 = "Street 1" };
            Db.Use();
            // The user's login is passed as the @BatchNo parameter. Before the report is exported,
            // a print-request row and a barcode image for the AWB are written.
            string pdf = Pdf(new ReportServices().getAWBPrint(data, awb, "AWBA4", out err));
            Assert.Contains("Report: AWBA4.rpt", pdf);
            Assert.Contains("Parameter @BatchNo = " + user, pdf);
            Assert.Equal(awb, Db.Rows("select awbnumb from AWBPrintRequest where batchno='" + user + "'").Rows[0][0]);
            byte[] jpeg = (byte[])Db.Rows("select Barcode from AWBBarcode where awbno='" + awb + "'").Rows[0][0];
            // A JPEG file starts with the bytes FF D8, so this checks the stored barcode is a JPEG
            // image.
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, jpeg.Take(2));

            // The PROFORMA format selects on the proforma invoice view by AWB number instead of
            // using the batch parameter.
            pdf = Pdf(new ReportServices().getAWBPrint(data, awb, "PROFORMA", out err));
            Assert.Contains("{vwAWBProformaInvoice.awbno}='" + awb + "'", pdf);

            // the batch waybill gets the parameters of every waybill report
            pdf = Pdf(new ReportServices().getAWBPrint(data, Db.Key("B"), "AWBBatch", out err));
            // Even for a batch key with no rows, the report still gets the login as @BatchNo.
            Assert.Contains("Parameter @BatchNo = " + user, pdf);
        }

        [Fact]
        public void AWBBatchPrintTakesTheUsersAWBsOfTheBatch()
        {
            string batch = Db.Key("B"), user = Db.Key("U"), a1 = Db.Key("A"), a2 = Db.Key("A"), err;
            // Three AWBs share the batch, but one belongs to another user; only the two created by
            // this login should be printed.
            Db.Exec("insert into Iconnectawb (AWBNo, BatchNo, CreatedUser) values ('" + a1 + "','" + batch + "','" + user + "'),('"
                + a2 + "','" + batch + "','" + user + "'),('" + Db.Key("A") + "','" + batch + "','other')");
            GlobalReportData data = new GlobalReportData { Company = "Acme", Login = user };
            // The AWBBatch format is exported through the AWBA4 report.
            string pdf = Pdf(new ReportServices().getAWBBatchPrint(data, batch, "AWBBatch", out err));
            Assert.Contains("Report: AWBA4.rpt", pdf);
            // The print request and barcode rows are written for only the user's two AWBs, keyed
            // by the login.
            Assert.Equal(2, Db.Rows("select * from AWBPrintRequest where batchno='" + user + "'").Rows.Count);
            Assert.Equal(2, Db.Rows("select * from AWBBarcode where awbno in ('" + a1 + "','" + a2 + "')").Rows.Count);

            // A batch with no AWBs gives an empty document and a fixed error message.
            Assert.Equal("", new ReportServices().getAWBBatchPrint(data, Db.Key("B"), "LABEL", out err));
            Assert.Equal("Records not Found for Print", err);
        }

        [Fact]
        public void TestPrintExportsAReportOfTheFolderOnly()
        {
            string err;
            // TestPrint selects by location area code and returns a response code of "1" with the
            // document.
            TestPrintRepsponse resp = new ReportServices().TestPrint("KHI", "AWBLABEL.rpt", out err);
            Assert.Equal("1", resp.Code);
            string text = Encoding.UTF8.GetString(Convert.FromBase64String(resp.ReportDoc));
            Assert.Contains("Selection: {LocMaster.areacode}='KHI'", text);

            // A report name that climbs out of the report folder is refused, with an empty code
            // and an error message.
            resp = new ReportServices().TestPrint("", "../../etc/passwd", out err);
            Assert.Equal("", resp.Code);
            Assert.Equal("Invalid report file name", err);
        }
    }
}
