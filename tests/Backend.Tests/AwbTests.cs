/*
 * Exercises the waybill services against the test schema. Each test creates its own customer and
 * waybill rows under random keys from Db.Key, calls AWBServices, AWBPackageService or
 * AWBSpecialRateService, and then reads the tables back with plain SQL to check what was written.
 * The helpers Customer, Master, Detail and Packages together describe a valid two-package waybill,
 * and NewAwb saves one through insert and asserts that the save succeeded, so most tests begin
 * from a stored record. Every service call receives Db.Use(), which also sets the en-GB culture
 * that the day-first date strings rely on. Tests that need a transaction open their own connection
 * through ConnectionDAL and commit before reading back.
 */
extern alias backend;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SeldaRix;
using Xunit;
using SqlConnection = backend::System.Data.SqlClient.SqlConnection;
using SqlTransaction = backend::System.Data.SqlClient.SqlTransaction;

namespace Backend.Tests
{
    /// <summary>Waybills, their packages, charges and lists.</summary>
    public class AwbTests
    {
        /// <summary>
        /// Shared caller for every service call; its UserID "u1" is the value later expected in
        /// CrUser and in the audit row.
        /// </summary>
        static readonly GlobalClass.UserCredentials User = new GlobalClass.UserCredentials { UserID = "u1" };

        /// <summary>
        /// Inserts a customer under a fresh key and returns that key; blocked and alert let a test
        /// create an account that insert refuses, or one that updatePay puts on hold.
        /// </summary>
        static string Customer(int blocked = 0, string alert = "")
        {
            string code = Db.Key("C");
            Db.Exec($"insert into CustomerMast (CustCode, CustName, Blocked, CustAlert) values ('{code}', 'Acme', {blocked}, '{alert}')");
            return code;
        }

        /// <summary>
        /// Baseline master that passes every insert check: two pieces, 3.2 kg, cash 150, payment
        /// method CA, and bill date 1 March 2024 written day-first. Tests change one field of it to
        /// reach one rule at a time.
        /// </summary>
        static tbl_AWBMaster Master(string awb, string acc) => new tbl_AWBMaster
        {
            cl_AWBNo = awb, cl_AccountNo = acc, cl_BillDate = "01/03/2024", cl_PickupDate = "01/03/2024", cl_Origin = "DXB",
            cl_Destination = "GB", cl_ProductType = "NDX", cl_ServiceType = "COD", cl_NoofPieces = "2", cl_Weight = "3.2",
            cl_CustomerCash = "150", cl_PaymentMethod = "CA", cl_AgentCode = "UPS", cl_Sector = "UPS"
        };

        /// <summary>
        /// Consignee Cara at 1 High St, London is what later reads expect; awb may stay null at
        /// insert, and the first test still finds the detail row under the master's number.
        /// </summary>
        static tbl_AWBDetail Detail(string awb = null) => new tbl_AWBDetail
        {
            cl_AWBNo = awb, cl_Shipper = "Sam", cl_Consignee = "Cara", cl_ConsigneeAddress1 = "1 High St",
            cl_ConsigneeCountry = "GB", cl_ConsigneeCity = "London", cl_ConsigneeTel1 = "0207"
        };

        /// <summary>
        /// One package per weight, numbered from one: Packages("1.7", "1.5") gives P1 with slno 1
        /// and P2 with slno 2, one piece each.
        /// </summary>
        static List<tbl_AWBPkgDetail> Packages(params string[] weights) =>
            weights.Select((w, i) => new tbl_AWBPkgDetail { cl_PkgId = "P" + (i + 1), cl_PCs = "1", cl_Weight = w, cl_Slno = (i + 1).ToString() }).ToList();

        /// <summary>
        /// Saves a waybill under a fresh number and returns it. A given master is reused but its
        /// number is overwritten, so callers can pass Master("", acc); without one, a master is
        /// built for acc or for a new customer.
        /// </summary>
        static string NewAwb(string acc = null, tbl_AWBMaster master = null)
        {
            string awb = Db.Key("A"), no, msg;
            master = master ?? Master(awb, acc ?? Customer());
            master.cl_AWBNo = awb;
            // msg is passed as the assertion text, so a failed insert shows the service's own
            // reason.
            Assert.True(new AWBServices().insert(master, Detail(), false, Packages("1.7", "1.5"), User, Db.Use(), out no, out msg), msg);
            return awb;
        }

        static DataRowCollection Rows(string sql) => Db.Rows(sql).Rows;

        [Fact]
        public void CreateWritesTheAwbItsPackagesAndAnAuditRow()
        {
            string awb = NewAwb();
            // CustomerCash went in as the string "150" and BillDate as "01/03/2024"; the checks
            // below expect them stored as decimal 150 and as 1 March, with the day read first.
            var m = Rows($"select NoofPieces, CustomerCash, CODAmt, CrUser, BillDate from AWBMaster where AWBNo = '{awb}'")[0];
            Assert.Equal(150m, m["CustomerCash"]);
            Assert.Equal("u1", m["CrUser"]);
            Assert.Equal(new DateTime(2024, 3, 1), m["BillDate"]);
            Assert.Equal("Cara", Rows($"select ConsigneeName from AWBDetail where AWBNo = '{awb}'")[0][0]);
            Assert.Equal(2, Rows($"select * from AWBPkgDetail where AWBNo = '{awb}'").Count);

            string msg;
            // The new waybill's audit trail must hold exactly one row, by u1 with tag A.
            var audit = new AddNotesService().selectAudit("AWB", awb, "", Db.Use(), out msg);
            Assert.Equal("u1", Assert.Single(audit).cl_userid);
            Assert.Equal("A", audit[0].cl_tag);
        }

        [Fact]
        public void CreateRefusesBlockedAccountsUnservedDestinationsAndFutureDates()
        {
            // Exception row for agent DHL to IR; case 2 below uses lower-case "dhl" to IR and
            // still expects the agent refusal.
            Db.Exec("insert into AgentCountryException (Agent, CN) values ('DHL', 'IR')");
            string no, msg, good = Customer();
            // Each case differs from a valid master in one point: a blocked account, an unknown
            // account, an excluded destination, a bill date in the future, or an empty number.
            var cases = new (tbl_AWBMaster master, string message)[] // null: no message to check
            {
                (Master(Db.Key("A"), Customer(blocked: 1)), "Account Not Valid"),
                (Master(Db.Key("A"), "NOSUCH"), "Account Not Valid"),
                (Master(Db.Key("A"), good), "Agent Service Not Available  "),
                (Master(Db.Key("A"), good), "Bill Date is Post Dated"),
                (Master("", good), null),
            };
            cases[2].master.cl_AgentCode = "dhl";
            cases[2].master.cl_Destination = "IR";
            // Two days ahead, in the dd/MM/yyyy form the service reads, so that only the
            // post-dated rule fails.
            cases[3].master.cl_BillDate = DateTime.Today.AddDays(2).ToString("dd/MM/yyyy");
            foreach (var c in cases)
            {
                Assert.False(new AWBServices().insert(c.master, Detail(), false, Packages("1"), User, Db.Use(), out no, out msg));
                if (c.message != null) Assert.Equal(c.message, msg);
                // A refused insert must write nothing, not even a partial master row.
                Assert.Empty(Rows($"select * from AWBMaster where AWBNo = '{c.master.cl_AWBNo}'"));
            }
        }

        [Fact]
        public void EditSavesDocumentsAsDoxAndHoldsAwbsWithAlerts()
        {
            string awb = NewAwb(), msg, notes;
            var svc = new AWBServices();
            // This account carries an alert, which the later updatePay turns into a hold.
            var edit = Master(awb, Customer(alert: "Call first"));
            edit.cl_ProductType = "DOX";
            edit.cl_NoofPieces = "3";
            Assert.True(svc.update(edit, Detail(awb), Packages("0.5", "0.5", "0.5"), User, Db.Use(), out msg, out notes), msg);
            // After update with product DOX, every package row is expected to carry ETAG "Y".
            Assert.Equal(new[] { "Y", "Y", "Y" }, Rows($"select ETAG from AWBPkgDetail where AWBNo = '{awb}'").Cast<DataRow>().Select(r => r[0]));

            // updatePay with 4 pieces against 3 packages: the returned notes join the customer
            // alert and the mismatch with "; ", and the waybill goes on hold with type ALERT.
            edit = Master(awb, edit.cl_AccountNo);
            edit.cl_NoofPieces = "4";
            Assert.True(svc.updatePay(edit, Detail(awb), Packages("1", "1", "1"), User, Db.Use(), out msg, out notes), msg);
            Assert.Equal("Call first; Pieces 4 but Packages 3", notes);
            var m = Rows($"select Hold, HoldTyp from AWBMaster where AWBNo = '{awb}'")[0];
            Assert.Equal(1, m["Hold"]);
            Assert.Equal("ALERT", m["HoldTyp"]);

            // An account without an alert, and two packages matching the baseline's two pieces,
            // give empty notes and clear Hold back to 0.
            Assert.True(svc.updatePay(Master(awb, Customer()), Detail(awb), Packages("1", "2"), User, Db.Use(), out msg, out notes), msg);
            Assert.Equal("", notes);
            Assert.Equal(0, Rows($"select Hold from AWBMaster where AWBNo = '{awb}'")[0][0]);

            // Only shipper and consignee are set here; the consignee is expected on both master
            // and detail, while the unset city stays London.
            Assert.True(svc.updateAWBDetail(new tbl_AWBDetail { cl_AWBNo = awb, cl_Shipper = "Sue", cl_Consignee = "Carl" }, User, Db.Use(), out msg, out notes));
            var d = Rows($"select m.Consignee, d.Consignee, d.ConsigneeCity from AWBMaster m join AWBDetail d using (AWBNo) where AWBNo = '{awb}'")[0];
            Assert.Equal(new object[] { "Carl", "Carl", "London" }, d.ItemArray);

            // Once InvoiceNo is filled in, updatePay is refused with "Already Verified  " before
            // the null package list matters.
            Db.Exec($"update AWBMaster set InvoiceNo = 'INV1' where AWBNo = '{awb}'");
            Assert.False(svc.updatePay(Master(awb, Customer()), Detail(awb), null, User, Db.Use(), out msg, out notes));
            Assert.Equal("Already Verified  ", msg);
        }

        [Fact]
        public void DeleteIsAlwaysRefused()
        {
            string awb = NewAwb(), msg;
            // delete refuses with "Access Denied" even for an existing waybill, and the row stays.
            Assert.False(new AWBServices().delete(awb, User, Db.Use(), out msg));
            Assert.Equal("Access Denied", msg);
            Assert.Single(Rows($"select * from AWBMaster where AWBNo = '{awb}'"));
        }

        [Fact]
        public void ReadGivesTheAwbAndCopyGivesATemplate()
        {
            string awb = NewAwb(), msg;
            var svc = new AWBServices();
            // The number is passed in lower case and still found. Dates come back as yyyy/MM/dd
            // and amounts as plain strings such as "150".
            AWBDetails read = svc.selectAWB(awb.ToLower(), Db.Use(), out msg);
            Assert.Equal("2024/03/01", read.AWBMasterData.cl_BillDate);
            Assert.Equal("150", read.AWBMasterData.cl_CustomerCash);
            Assert.Equal("Cara", read.AWBDetailData.cl_Consignee);
            Assert.Equal(new[] { "P1", "P2" }, read.AWBPackageData.Select(p => p.cl_PkgId));
            Assert.Equal(2, svc.selectAWBTest(awb, Db.Use(), out msg).AWBPackageData.Count);

            // The copy is a template for the new number NEW1: today's bill date in yyyy-MM-dd,
            // cash reset to "0", and no packages.
            AWBDetails copy = svc.selectAWBCopy(awb, "NEW1", Db.Use(), out msg);
            Assert.Equal("NEW1", copy.AWBMasterData.cl_AWBNo);
            Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd"), copy.AWBMasterData.cl_BillDate);
            Assert.Equal("0", copy.AWBMasterData.cl_CustomerCash);
            Assert.Equal("NEW1", copy.AWBDetailData.cl_AWBNo);
            Assert.Null(copy.AWBPackageData);

            // An unknown number gives null from both reads, but with different messages.
            Assert.Null(svc.selectAWB("NOSUCH", Db.Use(), out msg));
            Assert.StartsWith("AWB Master Data Error", msg);
            Assert.Null(svc.selectAWBCopy("NOSUCH", "NEW1", Db.Use(), out msg));
            Assert.Equal("AWB Not Found", msg);
        }

        /// <summary>
        /// Charge record with freight 80; cl_VerifiedBy acc1 is what the save is expected to write
        /// into the master's CrUser.
        /// </summary>
        static tbl_AWBChargeMaster Charges(string awb, string pay, string amount) =>
            new tbl_AWBChargeMaster { cl_AWBNo = awb, cl_Pay = pay, cl_Amount = amount, cl_Freight = "80", cl_VerifiedBy = "acc1" };

        [Fact]
        public void ChargeVerificationIsSavedAndReplacesPackageCharges()
        {
            string awb = NewAwb(), no, msg;
            var svc = new AWBServices();
            // One accounting package row; saving twice still leaves a single row, so each save
            // replaces the earlier package charges.
            var pkgs = new List<tbl_AwbPkgDetailAcc> { new tbl_AwbPkgDetailAcc { cl_AWBNo = awb, cl_PkgId = "P1", cl_Slno = "1", cl_OSC = "5" } };
            Assert.True(svc.insertAWBAcDtls(Charges(awb, "CR", "95.5"), pkgs, User, Db.Use(), out no, out msg), msg);
            // The second save, with freight 130, must overwrite the first, as selectAWBFinancial
            // then reads 130.
            var again = Charges(awb, "CR", "95.5");
            again.cl_Freight = "130";
            Assert.True(svc.insertAWBAcDtls(again, pkgs, User, Db.Use(), out no, out msg), msg);
            Assert.Equal("130", svc.selectAWBFinancial(awb, Db.Use(), out msg).AWBMasterData.cl_Freight);
            Assert.Single(Rows($"select * from AwbPkgDetailAcc where AWBNo = '{awb}'"));
            // The save also copies the charge's Pay value CR into the master's PaymentMethod.
            var m = Rows($"select PaymentMethod, CrUser from AWBMaster where AWBNo = '{awb}'")[0];
            Assert.Equal(new object[] { "CR", "acc1" }, m.ItemArray);
            Assert.Equal(95.5m, Rows($"select Amount from AWBChargeMaster where AWBNo = '{awb}'")[0][0]);
        }

        [Fact]
        public void ChargeVerificationNeedsPaymentAmountAndAnUnverifiedAwb()
        {
            string awb = NewAwb(), no, msg;
            var svc = new AWBServices();
            // Refusals come in order: empty payment method, then a zero amount. Each leaves no
            // charge row and PaymentMethod still CA.
            Assert.False(svc.insertAWBAcDtls(Charges(awb, "", "10"), null, User, Db.Use(), out no, out msg));
            Assert.Equal("Payment Method Missing", msg);
            Assert.False(svc.insertAWBAcDtls(Charges(awb, "CR", "0"), null, User, Db.Use(), out no, out msg));
            Assert.Equal("Enter Amount", msg);
            Db.Exec($"update AWBMaster set Verified = 1 where AWBNo = '{awb}'");
            // Amount 0 here yields the verified message rather than "Enter Amount", so the
            // Verified check comes before the amount check.
            Assert.False(svc.insertAWBAcDtls(Charges(awb, "FC", "0"), null, User, Db.Use(), out no, out msg));
            Assert.StartsWith("Already Verified", msg);
            Assert.Empty(Rows($"select * from AWBChargeMaster where AWBNo = '{awb}'"));
            Assert.Equal("CA", Rows($"select PaymentMethod from AWBMaster where AWBNo = '{awb}'")[0][0]);
            string none = Db.Key("W");   // no AWB master row to update: the charges are not kept
            Assert.False(svc.insertAWBAcDtls(Charges(none, "CR", "10"), null, User, Db.Use(), out no, out msg));
            Assert.Empty(Rows($"select * from AWBChargeMaster where AWBNo = '{none}'"));
        }

        [Fact]
        public void UnverifiedChargesAreComputedFromTheTariffs()
        {
            // Fresh sector and currency keys keep this test's tariff, rate and fuel rows apart
            // from rows of other runs.
            string sector = Db.Key("S"), currency = Db.Key("X"), acc = Customer(), msg;
            var master = Master("", acc);
            master.cl_Sector = sector;
            master.cl_ValueOfShipment = "500";
            master.cl_ValueCurrency = currency;
            // The master carries the sector, a 500 shipment value and the currency, which the
            // tariff lookups below match on.
            string awb = NewAwb(master: master);
            // Worked results expected below: ERS gives 25, because the 99 row starts in 2025,
            // after the bill date. BOE gives 30, because 500 × 3.6725 = 1836.25 falls within
            // 1000–5000. INS gives 5 per piece × 2 = 10. Fuel is 15, from the account's own later
            // row rather than the general 12.5. The ledger rows give other invoices of 40 + 10 =
            // 50. The last note wins.
            Db.Exec($@"insert into TariffMastOtherCharges (AcCode, ServiceType, ToCountry, WtFrom, WtTo, RateType, Amount, EffectiveDateFrom, EffectiveDateTo) values
                ('{sector}', 'ERS', 'GB', 0, 9, 'FIX', 25, '2024-01-01', '2024-12-31'), ('{sector}', 'ERS', 'GB', 0, 9, 'FIX', 99, '2025-01-01', null),
                ('{sector}', 'BOE', 'GB', 1000, 5000, 'FIX', 30, null, null), ('{sector}', 'OGC', '', 100, 999, 'FIX', 40, null, null),
                ('{sector}', 'OWC', '', 0, 99, 'KG', 2, null, null), ('{acc}', 'INS', '', 1, 9, 'PCS', 5, null, null);
              insert into CurrExRate (TrDate, AgCode, ExRate) values ('2024-01-01', '{currency}', 3.6725);
              insert into FSCMaster (TrDate, TrType, AcCode, AgCode, FSCRate) values ('2024-01-01', 'J', '', '{sector}', 12.5), ('2024-02-01', 'J', '{acc}', '{sector}', 15);
              insert into TariffMastInt (AcCode, ProductType, Destination, WtFrom, WtTo, RateType, Amount, AddWtTo, AddWtSlab, AddWtAmt) values ('{acc}', 'NDX', 'GB', 2.5, 3, 'KG', 20, 20, 0.5, 8);
              insert into AWBAgentOtherChargesInitial (AWBNo, OtherChargesDesc, OtherChargesAmt) values ('{awb}', 'REMOTE AREA DELIVERY', 33), ('{awb}', 'extended area destination', 12);
              insert into docnotesacc (NoteCode, NoteDetail) values ('{awb}', 'first'), ('{awb}', 'last');
              insert into AWBPkgCustomerDimension values ('{awb}', 1, 'P1', 60, 40, 30, 150, 1.7, 1.6, 14.4, 'V');
              insert into Mledger (trcd, AWBRef, cramt, dramt) values ('SAIN', '{awb}', 40, 0), ('SCEI', '{awb}', 10, 0)");
            var svc = new AWBServices();
            // Before verification, selectAWBFinancial computes the charges from the tariffs; the
            // remote and extended-area amounts 33 and 12 come from the initial agent charge rows,
            // one of them described in lower case.
            AWBFinancialDetails fin = svc.selectAWBFinancial(awb, Db.Use(), out msg);
            var c = fin.AWBMasterData;
            Assert.Equal(new[] { "68.00", "3.50", "25", "30", "10", "33", "12", "15", "last" },
                new[] { c.cl_Freight, c.cl_AcWeight, c.cl_EleDestCharges, c.cl_BOECharges, c.cl_Insurance, c.cl_RemoteCharges, c.cl_AdAreaCharges, c.cl_AFSCPer, c.cl_ANotes });
            Assert.Equal(50d, c.OthInv);
            var p = Assert.Single(fin.AWBPackageData);
            Assert.Equal(new[] { "14.50", "40", "3.2", "72.00", "Y" }, new[] { p.cl_Weight, p.cl_OGC, p.cl_OWC, p.cl_LT, p.cl_ETAG });

            string no;
            // Once charges are saved, the stored freight 80 from Charges replaces the computed
            // 68.00.
            Assert.True(svc.insertAWBAcDtls(Charges(awb, "CR", "95.5"), null, User, Db.Use(), out no, out msg), msg);
            Assert.Equal("80", svc.selectAWBFinancial(awb, Db.Use(), out msg).AWBMasterData.cl_Freight);

            // getAWBCharges reads the cash charge row, and returns null for an unknown number.
            Db.Exec($"insert into Awbcashchargedetails (AWBNo, Freight, Pay) values ('{awb}', 60, 'CA')");
            Assert.Equal("60", svc.getAWBCharges(awb, Db.Use(), out msg).cl_Freight);
            Assert.Null(svc.getAWBCharges("NOSUCH", Db.Use(), out msg));
        }

        [Fact]
        public void NumbersComeFromTheCustomersOwnSeriesUnderALock()
        {
            string cust = Db.Key("C"), msg;
            // Series for the new customer with 7000000005 in its third column; the next number
            // handed out is 7000000006.
            Db.Exec($"insert into awb_series values (7000000000, 7999999999, 7000000005, '', 'Y', 'Ixveren', '', '{cust}')");
            var svc = new AWBServices();
            SqlConnection con = null;
            ConnectionDAL.openConnection(ref con);
            try
            {
                SqlTransaction tran = con.BeginTransaction();
                // The lower-case customer code still finds the series.
                string first = svc.getNewAWBNo(cust.ToLower(), con, tran, "");
                Assert.Equal("7000000006", first);
                // updateNextAWBNO records the number as used inside the transaction, so the next
                // call within it gives 7000000007.
                Assert.True(svc.updateNextAWBNO(cust, first, con, tran, out msg), msg);
                Assert.Equal("7000000007", svc.getNewAWBNo(cust, con, tran, ""));
                tran.Commit();
                // The reserved number has no waybill yet, so IsAwbNoExists is false for it and
                // true for a saved one.
                Assert.False(svc.IsAwbNoExists(first, con));
                Assert.True(svc.IsAwbNoExists(NewAwb(), con));
            }
            finally { ConnectionDAL.closeConnection(ref con); }
            // After commit, a call without connection or transaction again gives 7000000007, so
            // getNewAWBNo itself does not advance the series.
            Assert.Equal("7000000007", svc.getNewAWBNo(cust, null, null, ""));
        }

        [Fact]
        public void ImportedListsAreCheckedAgainstTheAwbs()
        {
            string open = NewAwb(), delivered = NewAwb(), msg;
            Db.Exec($"update AWBMaster set DTAG = 'Y' where AWBNo = '{delivered}'");
            var svc = new AWBServices();
            // The blank entry yields no status, so three statuses come back for four inputs; the
            // lower-case number still matches.
            string scans = svc.validateExcelImportAWBScans(new List<string> { open.ToLower(), "NOSUCH", delivered, "" }, Db.Use(), out msg);
            Assert.Equal(new[] { "OK", "Not Found", "Delivered" }, Statuses(scans));
            Assert.Contains("\"NoofPieces\":2", scans);
            // For COD lists the sense is reversed: an undelivered waybill is reported Not
            // Delivered and a delivered one OK.
            string cods = svc.validateExcelImportCODAWBs(new List<string> { open, delivered }, Db.Use(), out msg);
            Assert.Equal(new[] { "Not Delivered", "OK" }, Statuses(cods));
            Assert.Contains("\"CODAmt\":150", cods);
            // validateExcelImportAWBs returns only the numbers that exist.
            Assert.Equal(new[] { open }, svc.validateExcelImportAWBs(new List<string> { open, "NO'SUCH" }, Db.Use(), out msg));
        }

        /// <summary>
        /// Reads the Status field from each object of the JSON array that the validators return.
        /// </summary>
        static IEnumerable<object> Statuses(string json) =>
            new System.Web.Script.Serialization.JavaScriptSerializer().Deserialize<List<Dictionary<string, object>>>(json).Select(r => r["Status"]);

        [Fact]
        public void ManifestListsHoldUndeliveredAwbsAndReturns()
        {
            string open = NewAwb(), delivered = NewAwb(), returned = NewAwb(), cancelled = NewAwb(), msg;
            // Four waybills: one open, one delivered, one delivered with service RTS, and one
            // cancelled.
            Db.Exec($@"update AWBMaster set DTAG = 'Y' where AWBNo in ('{delivered}', '{returned}');
                update AWBMaster set ServiceType = 'RTS' where AWBNo = '{returned}';
                update AWBMaster set Cancelled = 'Y' where AWBNo = '{cancelled}'");
            string list = string.Join("\n", open, delivered, returned.ToLower(), cancelled);
            // Only the open waybill and the RTS one come back, in input order, the latter matched
            // though given in lower case.
            var rows = new AWBServices().GetAwbManifestDtlsList(list, Db.Use(), out msg);
            Assert.Equal(new[] { open, returned }, rows.Select(r => r.AWB_No));
            // OtRmks carries the cash amount, and ConDtl joins consignee, address and city with
            // commas.
            Assert.Equal(new[] { "150", "2", "3.2", "Cara,1 High St,London" }, new[] { rows[0].OtRmks, rows[0].TrnPCs, rows[0].TrWght, rows[0].ConDtl });
            // The delivery-update list returns the same first waybill with OtRmks empty.
            Assert.Equal("", new AWBServices().GetAwbManifestDtlsListDeliveryUpdate(list, Db.Use(), out msg)[0].OtRmks);
        }

        [Fact]
        public void PackagesAreReplacedInTheCallersTransaction()
        {
            string awb = NewAwb(), msg;
            var svc = new AWBPackageService();
            AWBPackageCreateResponse resp;
            SqlConnection con = null;
            ConnectionDAL.openConnection(ref con);
            try
            {
                SqlTransaction tran = con.BeginTransaction();
                // insertDox stores three packages in the caller's transaction. The following
                // insert with a null list is still expected to succeed, and the three remain after
                // commit with ETAG "Y".
                Assert.True(svc.insertDox(Packages("0.2", "0.3", "0.4"), awb, 3, con, tran, out resp));
                Assert.True(svc.insert(null, awb, 3, con, tran, out resp));
                tran.Commit();
            }
            finally { ConnectionDAL.closeConnection(ref con); }
            Db.Use();
            var pkgs = svc.select(awb, out msg);
            Assert.Equal(new[] { "0.2", "0.3", "0.4" }, pkgs.Select(p => p.cl_Weight));
            Assert.All(Rows($"select ETAG from AWBPkgDetail where AWBNo = '{awb}'").Cast<DataRow>(), r => Assert.Equal("Y", r[0]));
            // An unknown number gives null and "AWBNO. not Found".
            Assert.Null(svc.select("NOSUCH", out msg));
            Assert.Equal("AWBNO. not Found", msg);
        }

        /// <summary>
        /// Each description carries its weight, so the test can tell which save's items survived.
        /// </summary>
        static List<tbl_AwbPackageItemDetail> Items(params string[] weights) =>
            weights.Select(w => new tbl_AwbPackageItemDetail { cl_GoodsDesc = "Books " + w, cl_PCs = "1", cl_Weight = w }).ToList();

        [Fact]
        public void PackageItemsAreReplacedAndAudited()
        {
            string awb = NewAwb(), msg;
            var svc = new AWBPackageService();
            // The first save has three items, one weighing 0; the second save of two replaces
            // them, leaving Books 0.8 and Books 0.4.
            Assert.True(svc.insertPackageItemDetails(Items("1.2", "0", "0.5"), awb, "P1", "u7", null, null, out msg), msg);
            Assert.True(svc.insertPackageItemDetails(Items("0.8", "0.4"), awb, "P1", "u7", null, null, out msg), msg);
            Db.Use();
            var items = new AWBServices().selectPackageItemDetails(awb, "P1", out msg);
            Assert.Equal(new[] { "Books 0.8", "Books 0.4" }, items.Select(i => i.cl_GoodsDesc).OrderByDescending(d => d));
            // A package with no items yields one blank item rather than an empty list.
            Assert.Equal("", Assert.Single(new AWBServices().selectPackageItemDetails(awb, "P9", out msg)).cl_GoodsDesc);
            // Each save writes one UserWork row with code PAW, the package as trno and the waybill
            // as description.
            Assert.Equal(2, Rows($"select * from UserWork where trcd = 'PAW' and trno = 'P1' and Description = '{awb}' and userid = 'u7'").Count);
        }

        [Fact]
        public void PackageItemsOfOneAwbLeaveTheSamePackageIdOfAnotherAlone()
        {
            string first = NewAwb(), second = NewAwb(), msg;
            var svc = new AWBPackageService();
            Assert.True(svc.insertPackageItemDetails(Items("1"), first, "P1", "u7", null, null, out msg));
            Assert.True(svc.insertPackageItemDetails(Items("2"), second, "P1", "u7", null, null, out msg));
            // Saving P1 items for the second waybill leaves the first waybill's P1 item in place,
            // so replacement is keyed by waybill and package together.
            Assert.Single(Rows($"select * from AwbPackageItemDetail where AWBNo = '{first}'"));
        }

        [Fact]
        public void SpecialRateBatchesAreSavedReadAndEdited()
        {
            string acc = Customer(), first = NewAwb(acc), second = NewAwb(acc), batch, msg;
            // Amount 95 on the second waybill is what the lookup returns as that line's amount.
            Db.Exec($"update AWBMaster set Amount = 95 where AWBNo = '{second}'");
            var svc = new AWBSpecialRateService();
            // The lookup fills each line from its waybill, matching the second number though it is
            // given in lower case, and returns the bill date as yyyy/MM/dd and the account.
            var rows = svc.GetAwbManifestDtlsList(new List<tbl_AWBSplRate> {
                new tbl_AWBSplRate { cl_AWBNo = first, cl_SplRate = "10", cl_SplNote = "promo" },
                new tbl_AWBSplRate { cl_AWBNo = second.ToLower(), cl_SplRate = "12.5" },
                new tbl_AWBSplRate { cl_AWBNo = "NOSUCH" } }, Db.Use(), out msg);
            Assert.Equal(new[] { "95", "12.5", "2024/03/01", acc }, new[] { rows[1].cl_AWBAmt, rows[1].cl_SplRate, rows[1].cl_AWBDate, rows[1].cl_AcCode });
            // Every line gets a transaction date before saving. A blank-number line is added, and
            // the save still succeeds, storing only the rates 10 and 12.5.
            rows.ForEach(r => r.cl_TrnDt = "14/12/2026");
            rows.Add(new tbl_AWBSplRate { cl_AWBNo = "" });

            Assert.True(svc.save(rows, false, Db.Use(), out batch, out msg), msg);
            Assert.Equal(new[] { "10", "12.5" }, svc.GetSpecialRateDtls(Db.Use(), batch, out msg).Select(r => r.cl_SplRate).OrderBy(r => r));

            // Editing with the batch number as cl_TrnNo keeps the same batch and replaces its
            // lines: one line remains, with rate 11 and the date read back as 2026/12/15.
            var edit = new List<tbl_AWBSplRate> { new tbl_AWBSplRate { cl_TrnNo = batch, cl_AWBNo = first, cl_TrnDt = "15/12/2026", cl_SplRate = "11" } };
            string edited;
            Assert.True(svc.save(edit, true, Db.Use(), out edited, out msg), msg);
            Assert.Equal(batch, edited);
            var saved = Assert.Single(svc.GetSpecialRateDtls(Db.Use(), batch, out msg));
            Assert.Equal(new[] { "11", "2026/12/15" }, new[] { saved.cl_SplRate, saved.cl_TrnDt });
            // A list holding only a blank line is refused.
            Assert.False(svc.save(new List<tbl_AWBSplRate> { new tbl_AWBSplRate { cl_AWBNo = "" } }, false, Db.Use(), out batch, out msg));
        }
    }
}
