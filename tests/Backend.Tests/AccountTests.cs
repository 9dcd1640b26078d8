/*
 * Exercises account heads, account groups, opening balances, the voucher classes FATranJV,
 * FATranJournal and FaTranLedger, and BillAdjustment through their public methods, then checks the
 * stored rows with SQL. Line, Head and Match build ledger lines, voucher headers and matching
 * entries, all for year 2024, company "01" and currency AED. Bill inserts an open bill into Due
 * under the voucher code plus "S". Adjusted reads a bill's own row, which has an empty trcd1,
 * while DueOf lists the rows a document wrote to record its matching, which have trcd1 set.
 * Matching tagged "NE" is new, and entries read back from a saved document carry "OB" and are
 * passed back unchanged to update or rematch.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SeldaRix;
using Xunit;

namespace Backend.Tests
{
    public class AccountTests
    {
        /// <summary>
        /// Builds a ledger line whose foreign amounts equal the base ones at rate 1. A positive adj
        /// fills cl_adjamt and sets the adj flag to "true"; otherwise the flag stays null. For
        /// example, Line(tc, 1, ac, "SDD01", 0, 900, 900) is a 900 credit with all 900 marked as
        /// adjusted.
        /// </summary>
        static tbl_Mledger Line(string trcd, int slno, string accode, string grpcd, double dr, double cr, double adj = 0) =>
            new tbl_Mledger { cl_yrcd = "2024", cl_trcd = trcd, cl_trdt = "10/03/2024", cl_accode = accode, cl_grpcd = grpcd, cl_ccode = "01",
                cl_descr = "Line " + slno, cl_curcode = "AED", cl_dramt = dr.ToString(), cl_fdamt = dr.ToString(), cl_cramt = cr.ToString(),
                cl_fcamt = cr.ToString(), cl_fcrte = "1", cl_adjamt = adj.ToString(), adj = adj > 0 ? "true" : null, cl_slno = slno.ToString(), cl_compcode = "01" };

        /// <summary>
        /// Builds a voucher header. Its date defaults to 10/03/2024, the same day most calls pass
        /// as the reference date, so only an explicit later date trips the date checks.
        /// </summary>
        static tbl_Mainled Head(string trcd, string trno, string trdt = "10/03/2024") =>
            new tbl_Mainled { cl_yrcd = "2024", cl_trcd = trcd, cl_trno = trno, cl_trdt = trdt, cl_descp = "Voucher", cl_curcode = "AED", cl_ccode = "01", cl_compcode = "01" };

        static DueArray Match(string trcd, string trno, int slno, int xslno, double amt, string tag = "NE") =>
            new DueArray { gdYRCD = "2024", gdTRCD = trcd, gdTRNO = trno, gdSLNO = slno.ToString(), gdxSLNO = xslno.ToString(), gdADJAMT = amt.ToString(), gdADJAMTF = amt.ToString(), gdRECTAG = tag };

        // An open sales bill of the account in Due.
        static void Bill(string trcd, string trno, int slno, string accode, double amt) =>
            Db.Exec("insert into Due (yrcd,trcd,trno,slno,accode,trdt,ccode,dramt,fdamt,cramt,fcamt,adjamt,adjamtf,yrcd1,trcd1,trno1,slno1,curcode,refno,compcode) values " +
                $"('2024','{trcd}','{trno}',{slno},'{accode}','2024-02-01','01',{amt},{amt},0,0,0,0,'','','',0,'AED','REF-{trno}','01')");

        /// <summary>
        /// Reads the running adjusted amount on the bill's own Due row, the one with no trcd1. It
        /// cast-reads row 0, so it fails when that row is missing.
        /// </summary>
        static decimal Adjusted(string trcd, string trno) =>
            (decimal)Db.Rows($"select adjamt from Due where trcd = '{trcd}' and trno = '{trno}' and coalesce(trcd1,'') = ''").Rows[0][0];

        /// <summary>
        /// Returns the matching rows a document wrote against bills, ordered by bill serial and
        /// then bill number, so their count equals the number of bill matchings still held.
        /// </summary>
        static DataRowCollection DueOf(string trcd, string trno) =>
            Db.Rows($"select slno, trcd1, trno1, slno1, adjamt from Due where trcd = '{trcd}' and trno = '{trno}' and coalesce(trcd1,'') <> '' order by slno, trno1").Rows;

        [Fact]
        public void AccountHeadIsCreatedFoundEditedAndDeleted()
        {
            string ac = Db.Key("A");
            var heads = new FAMstrAccountHead();
            string no, msg;
            // An empty name must be refused with "Invalid Account Name" before anything is saved.
            Assert.False(heads.insert(new tbl_AccMst { cl_accode = ac, cl_name = "", cl_grpcd = "SDD01", cl_curcode = "AED" }, Db.Use(), "u1", out no, out msg));
            Assert.Equal("Invalid Account Name", msg);
            Assert.True(heads.insert(new tbl_AccMst { cl_accode = ac, cl_name = "Head " + ac, cl_grpcd = "SDD01", cl_curcode = "AED", cl_crdays = "30" }, Db.Use(), "u1", out no, out msg));
            // Insert hands back the stored code through no, and it must equal the code that was
            // given.
            Assert.Equal(ac, no);
            // This update leaves out cl_crdays, yet the check further down expects the 30 set at
            // insert to survive.
            Assert.True(heads.update(new tbl_AccMst { cl_accode = ac, cl_name = "Edited " + ac, cl_grpcd = "SDD01", cl_curcode = "AED" }, Db.Use(), "u1", out no, out msg));

            tbl_AccMst found = heads.selectAccountDetails(ac, Db.Use(), out msg);
            Assert.Equal("Edited " + ac, found.cl_name);
            Assert.Equal("30", found.cl_crdays);
            Assert.Single(heads.selectAll("grpcd = 'SDD01'", ac, out msg).accmastrList);
            // The lookup uses code "none" and an upper-case name, so a match here means the name
            // comparison ignores case and does not rely on the code.
            Assert.True(heads.IsAccountExists(new tbl_AccMst { cl_accode = "none", cl_name = "EDITED " + ac }, null, null));
            Assert.False(heads.IsAccountExists(new tbl_AccMst { cl_accode = "none", cl_name = "nobody " + ac }, null, null));
            // The next account number must be digits only, at least four of them.
            Assert.Matches("^[0-9]{4,}$", heads.getNextAccNo(null));

            Assert.True(heads.delete(new tbl_AccMst { cl_accode = ac, cl_name = "x", cl_grpcd = "SDD01", cl_curcode = "AED" }, Db.Use(), "u1", out msg));
            Assert.Null(heads.selectAccountDetails(ac, Db.Use(), out msg));
            // The UserWork audit rows for trcd ACC, read in crupdate order, must read A, E, D: one
            // row each for insert, update and delete.
            Assert.Equal("A,E,D", string.Join(",", Db.Rows($"select optag from UserWork where trcd = 'ACC' and trno = '{ac}' order by crupdate").Rows.Cast<DataRow>().Select(r => r[0])));
        }

        [Fact]
        public void AccountWithLedgerRowsIsNotDeletedWhateverDatabaseWasUsedBefore()
        {
            string ac = Db.Key("A");
            var heads = new FAMstrAccountHead();
            string no, msg;
            var head = new tbl_AccMst { cl_accode = ac, cl_name = "Head " + ac, cl_grpcd = "SDD01", cl_curcode = "AED" };
            Assert.True(heads.insert(head, Db.Use(), "u1", out no, out msg));
            // A bare Mledger row that uses the account is enough for it to count as used.
            Db.Exec($"insert into Mledger (yrcd, trcd, trno, accode, slno) values ('2024', 'JV', '{ac}', '{ac}', 1)");

            // GlobalClass.AC_DATABASE is set to another name while delete is given Db.Name. The
            // delete must still see the ledger row, refuse with "Entry Exist", and leave the
            // account in place.
            GlobalClass.AC_DATABASE = "nosuch"; // left by an earlier request for another database
            Assert.False(heads.delete(head, Db.Name, "u1", out msg));
            Assert.Equal("Entry Exist", msg);
            Assert.NotNull(heads.selectAccountDetails(ac, Db.Use(), out msg));
        }

        [Fact]
        public void AccountGroupIsCreatedOnceEditedAndDeleted()
        {
            string grp = Db.Key("A");
            var groups = new AcGroupService();
            string code, msg;
            Assert.True(groups.insert(new tbl_AcGroup { cl_GRPCD = grp, cl_GPSNM = "Debtors", cl_grporder = "3" }, "", Db.Use(), out code, out msg));
            // The same code in lower case must be refused, so group codes are compared without
            // regard to case.
            Assert.False(groups.insert(new tbl_AcGroup { cl_GRPCD = grp.ToLower(), cl_GPSNM = "Again" }, "", Db.Use(), out code, out msg));
            Assert.Equal("Group Code Already Exists", msg);
            // This update sends no grporder, yet the check below expects the 3 stored at insert,
            // read back as an integer.
            Assert.True(groups.update(new tbl_AcGroup { cl_GRPCD = grp, cl_GPSNM = "Sundry debtors" }, "", Db.Use(), out code, out msg));
            var row = Db.Rows($"select GPSNM, grporder from AcGroup where GRPCD = '{grp}'").Rows[0];
            Assert.Equal("Sundry debtors", row[0]);
            Assert.Equal(3, row[1]);
            Assert.True(groups.delete(new tbl_AcGroup { cl_GRPCD = grp, cl_GPSNM = "x" }, Db.Use(), out msg));
            Assert.Empty(Db.Rows($"select * from AcGroup where GRPCD = '{grp}'").Rows);
        }

        [Fact]
        public void OpeningBalanceIsSavedWithItsBillsAndLedgerRow()
        {
            string ac = Db.Key("A");
            var service = new OpeningBalanceService();
            string msg;
            // Builds bill lines for the opening balance: each is 100, dated in 2023, with slno
            // equal to trno.
            Func<string, tbl_OpBlSub> sub = trno => new tbl_OpBlSub { cl_accode = ac, cl_ccode = "01", cl_rp = "R", cl_yrcd = "2023", cl_trcd = "SAIN", cl_trno = trno, cl_trdt = "15/12/2023", cl_dramt = "100", cl_amtf = "100", cl_slno = trno };
            // Builds the OPEN ledger row that goes with the balance; it is numbered by the account
            // code and dated 01/01/2024.
            Func<string, tbl_Mledger> open = amt => new tbl_Mledger { cl_yrcd = "2024", cl_trcd = "OPEN", cl_trno = ac, cl_accode = ac, cl_ccode = "01", cl_trdt = "01/01/2024", cl_dramt = amt, cl_fdamt = amt, cl_slno = "1" };
            // A 200 debit balance made up of two 100 bills is saved together with its ledger row.
            Assert.True(service.insert(new tbl_OpBal { cl_accode = ac, cl_ccode = "01", cl_amt = "200", cl_dcflag = "D", cl_YRCD = "2024", cl_TRDT = "01/01/2024" },
                new List<tbl_OpBlSub> { sub("1"), sub("2") }, open("200"), Db.Use(), out msg), msg);

            tbl_OpBal head;
            List<tbl_OpBlSub> bills;
            Assert.True(service.getdetails(Db.Use(), ac, "01", out head, out bills, out msg));
            Assert.Equal("200", head.cl_amt);
            // The date saved as 01/01/2024 comes back reformatted as 2024/01/01.
            Assert.Equal("2024/01/01", head.cl_TRDT);
            Assert.Equal(new[] { "1", "2" }, bills.Select(b => b.cl_trno));

            // The update lowers the balance to 100 with one bill, and afterwards exactly one
            // OpBlSub row and a 100 OPEN debit must remain, so bills are replaced rather than
            // added to.
            Assert.True(service.update(new tbl_OpBal { cl_accode = ac, cl_ccode = "01", cl_amt = "100" }, new List<tbl_OpBlSub> { sub("1") }, open("100"), Db.Use(), out msg), msg);
            Assert.Single(Db.Rows($"select * from OpBlSub where accode = '{ac}'").Rows);
            Assert.Equal(100m, Db.Rows($"select dramt from Mledger where trcd = 'OPEN' and accode = '{ac}'").Rows[0][0]);

            Db.Exec($"delete from OpBlSub where accode = '{ac}'");   // a balance without bills can be deleted
            // Delete must remove both the OPEN Mledger row and the OpBal row.
            Assert.True(service.delete(ac, "01", "2024", Db.Use(), out msg), msg);
            Assert.Empty(Db.Rows($"select accode from Mledger where trcd = 'OPEN' and accode = '{ac}' union all select accode from OpBal where accode = '{ac}'").Rows);
            // A blank account code must be refused with "Account No. Not Found".
            Assert.False(service.getdetails(Db.Use(), " ", "01", out head, out bills, out msg));
            Assert.Equal("Account No. Not Found", msg);
        }

        [Fact]
        public void JournalVoucherMatchesBillsKeepsThemOnEditAndFreesThemOnDelete()
        {
            string ac = Db.Key("A"), tc = Db.Key("A");
            // Two open bills, of 1000 and 400, both for the same account.
            Bill(tc + "S", "101", 1, ac, 1000);
            Bill(tc + "S", "102", 1, ac, 400);
            var jv = new FATranJV();
            // The 900 credit to the account, all of it adjusted, is balanced by a 900 cash debit.
            var lines = new List<tbl_Mledger> { Line(tc, 1, ac, "SDD01", 0, 900, 900), Line(tc, 2, "CASH", "CSH", 900, 0) };
            var due = new List<DueArray> { Match(tc + "S", "101", 1, 1, 600), Match(tc + "S", "102", 1, 1, 300) };
            string no, msg;
            // A 900 credit against an 800 debit does not balance and must fail with "Debit Credit
            // Tally Error".
            var bad = new List<tbl_Mledger> { Line(tc, 1, ac, "SDD01", 0, 900), Line(tc, 2, "CASH", "CSH", 800, 0) };
            Assert.False(jv.insert(Head(tc, "J1"), bad, due, new List<string>(), "01", Db.Use(), tc, "2024", "u1", out no, "R1", "10/03/2024", out msg));
            Assert.Equal("Debit Credit Tally Error", msg);
            // A header dated 01/01/2099, later than the 10/03/2024 passed in, must be refused with
            // "Billdate Higher".
            Assert.False(jv.insert(Head(tc, "J1", "01/01/2099"), lines, due, new List<string>(), "01", Db.Use(), tc, "2024", "u1", out no, "R1", "10/03/2024", out msg));
            Assert.Equal("Billdate Higher", msg);

            Assert.True(jv.insert(Head(tc, "J1"), lines, due, new List<string>(), "01", Db.Use(), tc, "2024", "u1", out no, "R1", "10/03/2024", out msg), msg);
            Assert.Equal(600m, Adjusted(tc + "S", "101"));
            Assert.Equal(300m, Adjusted(tc + "S", "102"));

            // The matching read back is tagged OB and keeps line serial 1 and each bill's amount.
            FATranData data = jv.getdetails(Db.Use(), tc, "", "J1", out msg);
            Assert.Equal(2, data.FATranFooter.Count);
            var loaded = data.FADue.Where(d => d.gdTRCD != "").ToList();
            Assert.Equal(new[] { "101:1:600:OB", "102:1:300:OB" }, loaded.Select(d => d.gdTRNO + ":" + d.gdxSLNO + ":" + d.gdADJAMT + ":" + d.gdRECTAG));

            // Saving again with the loaded OB entries must leave bill 101 at 600, not 1200, and
            // exactly two matching rows, so the earlier matching is not counted twice.
            Assert.True(jv.update(Head(tc, "J1"), new List<tbl_Mledger> { Line(tc, 1, ac, "SDD01", 0, 900, 900), Line(tc, 2, "CASH", "CSH", 900, 0) },
                loaded, new List<string>(), "01", Db.Use(), tc, "2024", "u1", out no, "R1", "10/03/2024", out msg), msg);
            Assert.Equal(600m, Adjusted(tc + "S", "101"));
            Assert.Equal(2, DueOf(tc, "J1").Count);

            // Deleting the voucher must return both bills to zero adjusted, remove every Due row
            // under the voucher code, and leave nothing for getdetails to return.
            Assert.True(jv.delete(Head(tc, "J1"), Db.Use(), tc, out msg));
            Assert.Equal(0m, Adjusted(tc + "S", "101"));
            Assert.Equal(0m, Adjusted(tc + "S", "102"));
            Assert.Empty(Db.Rows($"select * from Due where trcd = '{tc}'").Rows);
            Assert.Null(jv.getdetails(Db.Use(), tc, "", "J1", out msg));
        }

        [Fact]
        public void TransactionVoucherTakesTheNextFreeNumber()
        {
            string ac = Db.Key("A"), tc = Db.Key("A");
            var journal = new FATranJournal();
            var lines = new List<tbl_Mledger> { Line(tc, 1, ac, "SDD01", 0, 300), Line(tc, 2, "CASH", "CSH", 300, 0) };
            string no, msg;
            // The first save keeps the number 0007 it was given.
            Assert.True(journal.insert(Head(tc, "0007"), lines, new List<DueArray>(), new List<string>(), "01", Db.Use(), tc, "2024", out no, "", "", "u1", out msg), msg);
            Assert.Equal("0007", no);
            // Saving again with the same number must take the next free one, 0008, and store both
            // lines under it.
            Assert.True(journal.insert(Head(tc, "0007"), lines, new List<DueArray>(), new List<string>(), "01", Db.Use(), tc, "2024", out no, "", "", "u1", out msg), msg);
            Assert.Equal("0008", no);
            Assert.Equal(2, Db.Rows($"select * from Mledger where trcd = '{tc}' and trno = '0008'").Rows.Count);
            Assert.Equal(tc, journal.getdetails(Db.Use(), tc, "", "0008", out msg).FATranHeader.cl_trcd);
            // Delete must remove every Mledger line of voucher 0008.
            Assert.True(journal.delete(Head(tc, "0008"), Db.Use(), tc, "u1", out msg));
            Assert.Empty(Db.Rows($"select * from Mledger where trcd = '{tc}' and trno = '0008'").Rows);
        }

        [Fact]
        public void DeletedVoucherLineDropsOnlyItsOwnMatching()
        {
            // Line 1 matches serial 2 of one bill, line 2 serial 1 of another; line 2 is deleted.
            string ac = Db.Key("A"), tc = Db.Key("A");
            // The bill is placed at serial 2, so the matching has to pick out the bill serial and
            // not just the bill number.
            Bill(tc + "S", "103", 2, ac, 700);
            Bill(tc + "S", "101", 1, ac, 1000);
            var journal = new FATranJournal();
            string no, msg;
            // Two credits, 200 and 100, each fully adjusted, are balanced by a 300 cash debit.
            var lines = new List<tbl_Mledger> { Line(tc, 1, ac, "SDD01", 0, 200, 200), Line(tc, 2, ac, "SDD01", 0, 100, 100), Line(tc, 3, "CASH", "CSH", 300, 0) };
            Assert.True(journal.insert(Head(tc, "0001"), lines, new List<DueArray> { Match(tc + "S", "103", 2, 1, 200), Match(tc + "S", "101", 1, 2, 100) },
                new List<string>(), "01", Db.Use(), tc, "2024", out no, "R1", "10/03/2024", "u1", out msg), msg);

            var kept = new List<tbl_Mledger> { Line(tc, 1, ac, "SDD01", 0, 200, 200), Line(tc, 3, "CASH", "CSH", 200, 0) };
            var loaded = new List<DueArray> { Match(tc + "S", "103", 2, 1, 200, "OB"), Match(tc + "S", "101", 1, 2, 100, "OB") };
            Assert.True(journal.update(Head(tc, "0001"), kept, loaded, new List<string> { "2" }, "01", Db.Use(), tc, "2024", out no, "R1", "10/03/2024", "u1", out msg), msg);
            Assert.Equal(200m, Adjusted(tc + "S", "103"));
            Assert.Equal(0m, Adjusted(tc + "S", "101"));
            Assert.Single(DueOf(tc, "0001"));
        }

        [Fact]
        public void VoucherWithoutMatchingIsNumberedAndEdited()
        {
            string ac = Db.Key("A"), tc = Db.Key("A");
            var journal = new FATranJournal();
            string no, msg;
            var lines = new List<tbl_Mledger> { Line(tc, 1, ac, "SDD01", 0, 50, 50), Line(tc, 2, "CASH", "CSH", 50, 0) };
            // insertVoucher takes no matching list; the second save with 0100 must move on to
            // 0101.
            Assert.True(journal.insertVoucher(Head(tc, "0100"), lines, Db.Use(), tc, "2024", "u1", out no, out msg), msg);
            Assert.True(journal.insertVoucher(Head(tc, "0100"), lines, Db.Use(), tc, "2024", "u1", out no, out msg), msg);
            Assert.Equal("0101", no);
            var edited = new List<tbl_Mledger> { Line(tc, 1, ac, "SDD01", 0, 70), Line(tc, 2, "CASH", "CSH", 70, 0) };
            Assert.True(journal.updateVoucher(Head(tc, "0101"), edited, Db.Use(), tc, "2024", "u1", out no, out msg), msg);
            Assert.Equal(70m, Db.Rows($"select cramt from Mledger where trcd = '{tc}' and trno = '0101' and slno = 1").Rows[0][0]);
            Assert.Empty(Db.Rows($"select * from Due where trcd = '{tc}'").Rows);
            // A single credit line with no matching debit must be refused as unbalanced.
            Assert.False(journal.updateVoucher(Head(tc, "0101"), new List<tbl_Mledger> { Line(tc, 1, ac, "SDD01", 0, 70) }, Db.Use(), tc, "2024", "u1", out no, out msg));
            Assert.Equal("Debit Credit Tally Error", msg);
        }

        [Fact]
        public void ArrivalAndClearanceLinesComeFromTheTariff()
        {
            string ac = Db.Key("A"), sacc = Db.Key("A");
            // The service account's AccMst row supplies the INC01 group that the tariff lines must
            // carry.
            Db.Exec($"insert into AccMst (accode, name, grpcd) values ('{sacc}', 'Handling', 'INC01')");
            // Four ATA rows: 2.5 per kg with a minimum of 20 for any country; a fixed 50 for EK; a
            // fixed 70 for QR; and a heavy band from 100 to 900.
            Db.Exec("insert into TariffMastATA (AcCode, Descr, Wtfrom, wtto, RateType, amount, Sacc, MinAmount, FromCountry) values " +
                $"('{ac}', 'Per kg', 0, 100, 'KG', 2.5, '{sacc}', 20, ''), ('{ac}', 'Fixed', 0, 100, 'FIX', 50, '{sacc}', 0, 'EK'), ('{ac}', 'Other carrier', 0, 100, 'FIX', 70, '{sacc}', 0, 'QR'), ('{ac}', 'Heavy', 100, 900, 'KG', 2, '{sacc}', 0, '')");
            // Two service rows: an ADD rate of 3 with a minimum of 40, and 1.2 per kg with a
            // minimum of 45.
            Db.Exec("insert into TariffMastOthService (AcCode, Descr, FromCountry, ToCountry, Wtfrom, wtto, RateType, amount, Sacc, MinAmount) values " +
                $"('{ac}', 'Clearance', '', '10', 0, 100, 'ADD', 3, '{sacc}', 40), ('{ac}', 'Per kg', '', '', 0, 100, 'KG', 1.2, '{sacc}', 45)");
            var journal = new FATranJournal();
            string msg;
            // With 40 and "ek", the per-kg line gives 40 x 2.5 = 100, which is above the minimum
            // of 20. The EK fixed line matches despite the case difference, while the QR row and
            // the heavy band are left out. Lines are numbered from 1.
            var ata = journal.getTranATADetails(Db.Use(), ac, "40", "40", "ek", out msg).FATranFooter;
            Assert.Equal(new[] { "1:Per kg:100:INC01", "2:Fixed:50:INC01" }, ata.Select(l => l.cl_slno + ":" + l.cl_descr + ":" + l.cl_cramt + ":" + l.cl_grpcd));
            // Clearance must give 85. The per-kg line gives 25 x 1.2 = 30, which is below its
            // minimum, so it is raised to 45.
            var cla = journal.getTranCLADetails(Db.Use(), ac, "25", "25", "EK", out msg).FATranFooter;
            Assert.Equal(new[] { "Clearance:85", "Per kg:45" }, cla.Select(l => l.cl_descr + ":" + l.cl_cramt));
            // An account with no tariff rows yields a null footer rather than an empty list.
            Assert.Null(journal.getTranATADetails(Db.Use(), Db.Key("A"), "40", "40", "EK", out msg).FATranFooter);
        }

        [Fact]
        public void LedgerVoucherMatchesBillsAndKeepsEveryLinesCheques()
        {
            string ac = Db.Key("A"), bank = Db.Key("A"), tc = Db.Key("A");
            Bill(tc + "S", "101", 1, ac, 500);
            var ledger = new FaTranLedger();
            string no, msg;
            var lines = new List<tbl_Mledger> { Line(tc, 1, ac, "SDD01", 0, 300, 300), Line(tc, 2, "CASH", "CSH", 300, 0) };
            // A header dated 2099 must be refused with "Transcation Date is Post Dated" before any
            // matching is looked at.
            Assert.False(ledger.insert(Head(tc, "0001", "01/01/2099"), lines, new List<DueArray>(), new List<tbl_PDC>(), new List<string>(), "01", Db.Use(), tc, "2024", "u1", out no, "", "", out msg));
            Assert.Equal("Transcation Date is Post Dated", msg);
            Assert.True(ledger.insert(Head(tc, "0001"), lines, new List<DueArray> { Match(tc + "S", "101", 1, 1, 300) }, new List<tbl_PDC>(), new List<string>(), "01", Db.Use(), tc, "2024", "u1", out no, "R", "10/03/2024", out msg), msg);
            Assert.Equal(300m, Adjusted(tc + "S", "101"));
            // Reading the saved voucher must give back exactly one matching entry with a bill
            // code.
            Assert.Single(ledger.getdetails(Db.Use(), tc, "01", no, out msg).FADue, d => d.gdTRCD != "");

            // A bank deposit (RCBK) of two received cheques (RCPD), one a line.
            Db.Exec("insert into PDC (yrcd, trcd, trno, slno, accode, ccode, compcode, adjamt, dtrno, dslno) values " +
                $"('2024', 'RCPD', '{tc}1', 1, '{ac}', '01', '01', 0, '{tc}', 1), ('2024', 'RCPD', '{tc}2', 1, '{ac}', '01', '01', 0, '{tc}', 2)");
            // Debits of 100 and 50 to the bank, one per cheque, are balanced by a 150 credit to
            // the customer.
            var deposit = new List<tbl_Mledger> { Line("RCBK", 1, bank, "BNK01", 100, 0), Line("RCBK", 2, bank, "BNK01", 50, 0), Line("RCBK", 3, ac, "SDD01", 0, 150) };
            Assert.True(ledger.insert(Head("RCBK", tc), deposit, new List<DueArray>(), new List<tbl_PDC>(), new List<string>(), "01", Db.Use(), "RCBK", "2024", "u1", out no, "", "", out msg), msg);
            // Both cheques must come back with the deposit, in order of cheque number.
            Assert.Equal(new[] { tc + "1", tc + "2" }, ledger.getdetails(Db.Use(), "RCBK", "01", tc, out msg).FAPDC.Select(p => p.cl_trno));

            deposit = new List<tbl_Mledger> { Line("RCBK", 1, bank, "BNK01", 100, 0), Line("RCBK", 3, ac, "SDD01", 0, 100) };
            Assert.True(ledger.update(Head("RCBK", tc), deposit, new List<DueArray>(), new List<tbl_PDC>(), new List<string> { "2" }, "01", Db.Use(), "RCBK", "2024", "u1", out no, "", "", out msg), msg);
            Assert.Equal(tc + "1", Db.Rows($"select trno from PDC where dtrno = '{tc}'").Rows.Cast<DataRow>().Single()[0]);
            Assert.True(ledger.delete(Head("RCBK", tc), Db.Use(), "RCBK", "u1", out msg));
        }

        [Fact]
        public void OpenBillsAreListedWithWhatADocumentMatched()
        {
            string ac = Db.Key("A"), tc = Db.Key("A");
            Bill(tc + "S", "101", 1, ac, 1000);
            Bill(tc + "S", "102", 1, ac, 400);
            // Bill 101 already has 250 adjusted against it.
            Db.Exec($"update Due set adjamt = 250, adjamtf = 250 where trcd = '{tc}S' and trno = '101'");
            Db.Exec($"insert into Due (yrcd,trcd,trno,slno,accode,dramt,cramt,fdamt,fcamt,adjamt,adjamtf,yrcd1,trcd1,trno1,slno1) values ('2024','{tc}','1',1,'{ac}',0,0,0,0,250,250,'2024','{tc}S','101',1)");
            var bills = new BillAdjustment();
            string msg;
            var open = bills.GetBillDetails(Db.Use(), ac, "SDD01", out msg);
            // Open balances are bill amount minus adjusted amount: 1000 - 250 = 750 for 101, and
            // 400 for 102.
            Assert.Equal(new[] { "101:750", "102:400" }, open.OrderBy(b => b.trno).Select(b => b.trno + ":" + b.balamt));
            // The stored date 2024-02-01 is returned day first, as 01/02/2024.
            Assert.Equal("01/02/2024", open[0].trdate);
            // Asking under group CRD01 for this SDD01 customer must give null.
            Assert.Null(bills.GetBillDetails(Db.Use(), ac, "CRD01", out msg));

            var single = bills.GetSingleBillDetails(Db.Use(), ac, "2024", tc, "1", "1", "SDD01", out msg);
            Assert.Equal(new[] { "101:250:1000", "102:0:400" }, single.Select(b => b.trno + ":" + b.matched + ":" + b.balamt));
        }

        [Fact]
        public void ExternalMatchIsSavedRedoneAndUndone()
        {
            string ac = Db.Key("A"), tc = Db.Key("A");
            Bill(tc + "S", "101", 1, ac, 1000);
            Bill(tc + "S", "102", 1, ac, 400);
            Db.Exec($"insert into AccMst (accode, name, grpcd) values ('{ac}', 'Customer', 'SDD01')");
            // The document being matched is a 500 credit line of the customer.
            Db.Exec($"insert into Mledger (yrcd, trcd, trno, slno, accode, trdt, curcode, dramt, cramt, fdamt, fcamt, fcrte) values ('2024', '{tc}', '1', 1, '{ac}', '2024-03-10', 'AED', 0, 500, 0, 500, 1)");
            var bills = new BillAdjustment();
            string msg;
            // An empty matching list must be refused with "Invalid Matching".
            Assert.False(bills.SaveExternalMatch(new List<DueArray>(), ac, "SDD01", "2024", "", "1", "1", Db.Use(), out msg));
            Assert.Equal("Invalid Matching", msg);
            // Document number 9 has no ledger line, so the match is refused.
            Assert.False(bills.SaveExternalMatch(new List<DueArray> { Match(tc + "S", "101", 1, 1, 10) }, ac, "SDD01", "2024", tc, "9", "1", Db.Use(), out msg));
            Assert.Equal("Details not found for this document", msg);

            // Matching 300 + 150 = 450 must adjust bill 101 by 300, put 450 into the ledger line's
            // adjamt, and leave 500 - 450 = 50 on the document's own Due row.
            Assert.True(bills.SaveExternalMatch(new List<DueArray> { Match(tc + "S", "101", 1, 1, 300), Match(tc + "S", "102", 1, 1, 150) }, ac, "SDD01", "2024", tc, "1", "1", Db.Use(), out msg), msg);
            Assert.Equal(300m, Adjusted(tc + "S", "101"));
            Assert.Equal(450m, Db.Rows($"select adjamt from Mledger where trcd = '{tc}'").Rows[0][0]);
            Assert.Equal(new object[] { 50m, 50m }, Db.Rows($"select cramt, fcamt from Due where trcd = '{tc}' and coalesce(trcd1,'') = ''").Rows[0].ItemArray);

            // Matching again from the loaded entries (tag OB) first undoes the earlier matching.
            Assert.True(bills.SaveExternalMatch(new List<DueArray> { Match(tc + "S", "101", 1, 1, 250, "OB"), Match(tc + "S", "102", 1, 1, 150, "OB") }, ac, "SDD01", "2024", tc, "1", "1", Db.Use(), out msg), msg);
            // Bills must read 250 and 150, not 550 and 300, and the Due rows under tc must be
            // three: the document's own row plus one per matched bill.
            Assert.Equal(250m, Adjusted(tc + "S", "101"));
            Assert.Equal(150m, Adjusted(tc + "S", "102"));
            Assert.Equal(3, Db.Rows($"select * from Due where trcd = '{tc}'").Rows.Count);

            // An account code that does not exist must be refused with "Invalid A/C Code".
            Assert.False(bills.UnMatch(new List<DueArray>(), "NOAC" + ac, "SDD01", "2024", tc, "1", "1", Db.Use(), out msg));
            Assert.Equal("Invalid A/C Code", msg);
            // Unmatching must return both bills to zero and leave the document's single Due row
            // showing its full 500 credit.
            Assert.True(bills.UnMatch(new List<DueArray>(), ac, "SDD01", "2024", tc, "1", "1", Db.Use(), out msg), msg);
            Assert.Equal(0m, Adjusted(tc + "S", "101"));
            Assert.Equal(0m, Adjusted(tc + "S", "102"));
            Assert.Equal(500m, Db.Rows($"select cramt from Due where trcd = '{tc}'").Rows.Cast<DataRow>().Single()[0]);
        }

        [Fact]
        public void FooterDetailsGiveLinesChequesAndFilledDueEntries()
        {
            string ac = Db.Key("A"), tc = Db.Key("A");
            // The account master has ccode 99, while the ledger line below uses 01.
            Db.Exec($"insert into AccMst (accode, name, grpcd, ccode, dramt) values ('{ac}', 'Bank {ac}', 'BNK01', '99', 1)");
            Db.Exec($"insert into Mledger (yrcd, trcd, trno, slno, accode, grpcd, ccode, compcode, dramt, fdamt, descr) values ('2024', 'RCBK', '{tc}', 1, '{ac}', 'BNK01', '01', '01', 100, 100, 'Deposit')");
            Db.Exec("insert into PDC (yrcd, trcd, trno, slno, ccode, compcode, adjamt, dtrno, dslno) values " +
                $"('2024', 'RCPD', '{tc}1', 1, '01', '01', 60, '{tc}', 1), ('2024', 'RCPD', '{tc}2', 1, '01', '01', 40, '{tc}', 1)");
            Db.Exec($"insert into Due (yrcd, trcd, trno, slno, ccode, compcode, adjamt, adjamtf, yrcd1, trcd1, trno1, slno1) values ('2024', 'RCBK', '{tc}', 1, '01', '01', 70, 70, '2024', 'SAIN', '9', 2)");
            Db.Use();
            List<CheqDisArray> cheques;
            List<DueArray> due;
            string msg;
            var lines = new BillAdjustment().GetFooterDetails(null, "2024", "RCBK", tc, true, true, "01", "01", out cheques, out due, out msg);
            Assert.Equal("", msg);
            // The line's ccode must come from the ledger line (01), not the account master (99),
            // while the name comes from AccMst.
            Assert.Equal("01", lines.Single().ccode);
            Assert.Equal("Bank " + ac, lines[0].acName);
            Assert.Equal(new[] { tc + "1:60", tc + "2:40" }, cheques.Select(c => c.trno + ":" + c.adjamt));
            // The matching entry must carry bill serial 2, line serial 1, amount 70 and tag OB.
            Assert.Equal("SAIN:9:2:1:70:OB", string.Join(":", due[0].gdTRCD, due[0].gdTRNO, due[0].gdSLNO, due[0].gdxSLNO, due[0].gdADJAMT, due[0].gdRECTAG));
        }
    }
}
