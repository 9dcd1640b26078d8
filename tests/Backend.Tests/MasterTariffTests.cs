/*
 * Integration tests that drive the backend's client, master-data, tariff, rate-upload and
 * portal-user services against a live database. Each test builds codes with Db.Key, writes through
 * a service and checks the result two ways: through the service's own read methods and with raw
 * SQL counts via Count. The tests pin down the rules those services keep, such as which input
 * lines are dropped, how codes and dates are re-cased or reformatted, and whether a save replaces
 * or adds rows. SqlConnection is bound through the backend alias so it is the exact type that
 * ConnectionDAL.openConnection takes by ref.
 */
extern alias backend;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SeldaRix;
using Xunit;
using SqlConnection = backend::System.Data.SqlClient.SqlConnection;

namespace Backend.Tests
{
    /// <summary>Client, master, tariff and user jobs.</summary>
    public class MasterTariffTests
    {
        /// <summary>
        /// Counts the rows of the table returned for the query, so a test can check what a service
        /// wrote without trusting that service's own read method.
        /// </summary>
        static int Count(string strSql)
        {
            return Db.Rows(strSql).Rows.Count;
        }

        /// <summary>
        /// Creates an enabled portal user with password "pw" under the given account and returns
        /// its id. The location test relies on that fixed password, and the lookup and user-list
        /// tests rely on the account link. A failed insert fails the calling test with the
        /// service's message.
        /// </summary>
        static string User(string strAcCode)
        {
            string strUser = Db.Key("U"), msg;
            Db.Use();
            Assert.True(new IConnectUserService().insert(new tbl_IConnectUsermast { cl_UserId = strUser, cl_PassWord = "pw", cl_AcCode = strAcCode, cl_IsEnable = "1" }, out msg), msg);
            return strUser;
        }

        [Fact]
        public void ClientsTakeTheNextCodeAndAreReadBackByAccount()
        {
            // code1 and code2 receive the customer codes the two inserts assign.
            string acc = Db.Key("A"), code1, code2, msg;
            var user = new GlobalClass.UserCredentials { UserID = "tester" };
            var cm = new ClientMast();
            Db.Use();
            Assert.True(cm.insert(new tbl_CustomerMast { cl_AccCode = acc, cl_CustName = "One " + acc, cl_CPerson = "P1", cl_SignDate = "01/02/2024", cl_PayMode = "CASH" }, user, out code1, out msg), msg);
            Assert.True(cm.insert(new tbl_CustomerMast { cl_AccCode = acc, cl_CustName = "Two " + acc, cl_CPerson = "P2", cl_SignDate = "01/02/2024" }, user, out code2, out msg), msg);
            // Both customers share one account, and the second code must be the first plus one: if
            // code1 comes back as "0041", code2 must parse to 42.
            Assert.Equal(int.Parse(code1) + 1, int.Parse(code2));

            // The update passes code2 in and receives the code back in the same variable, so later
            // checks use whatever the update reports.
            Assert.True(cm.update(new tbl_CustomerMast { cl_CustCode = code2, cl_CustName = "Two B " + acc, cl_Blocked = "1" }, user, Db.Name, out code2, out msg), msg);
            tbl_CustomerMast c = cm.selectDetails(code2, Db.Name, out msg);
            Assert.Equal("Two B " + acc, c.cl_CustName);
            // The sign date was sent as "01/02/2024" and is read back as "2024/02/01". Input is
            // therefore read day first, and output is year/month/day.
            Assert.Equal("2024/02/01", c.cl_SignDate);
            // Names are sorted before comparing, so the order selectAll returns does not matter.
            // The account filter must return both customers and nothing else.
            Assert.Equal(new[] { "One " + acc, "Two B " + acc }, cm.selectAll("", acc, out msg).customerList.Select(x => x.cl_CustName).OrderBy(x => x));
            Assert.Equal(acc, cm.selectAccountDetails(acc, out msg).cl_AccCode);
            Assert.Contains(acc, cm.selectAccount(out msg).clientAccountList);
            // An update must log exactly one UserWork row with trcd 'CLI' and optag 'E' against
            // the customer code.
            Assert.Equal(1, Count("select * from UserWork where trcd='CLI' and trno='" + code2 + "' and optag='E'"));

            // The remaining calls need an open connection from ConnectionDAL. The third argument
            // to these calls is null throughout.
            SqlConnection con = null;
            ConnectionDAL.openConnection(ref con);
            Assert.Equal("CASH", cm.GetPaymentMethod(code1, con, null));
            // A match ignores case on both name and contact person ("one …" and "p1" find "One …"
            // and "P1"). Both fields must match, so the same name with contact "P2" is not found.
            Assert.True(cm.IsCustomerExists(new tbl_CustomerMast { cl_CustName = "one " + acc.ToLower(), cl_CPerson = "p1" }, con, null));
            Assert.False(cm.IsCustomerExists(new tbl_CustomerMast { cl_CustName = "One " + acc, cl_CPerson = "P2" }, con, null));
            // The next number is the last code plus one, written as four digits: after code2
            // "0042", the result is "0043".
            Assert.Equal((int.Parse(code2) + 1).ToString("0000"), cm.getNextCustNo(con));
            ConnectionDAL.closeConnection(ref con);
        }

        [Fact]
        public void LocationMasterNeedsAValidLogin()
        {
            // The user belongs to account "X". The location code comes from its own key, so the
            // row counts below see only this test's row.
            string user = User("X"), code = Db.Key("L");
            var m = new Masters();
            // Every request from this helper uses area "AR", and only the password and name vary.
            Func<string, string, LocationMastersResponse> req = (pw, name) => m.insertLocation(new LocationMastersRequest
            { UserID = user, Password = pw, RequestData = new tbl_LocMaster { cl_CodeType = "CITY", cl_CodeID = code, cl_CodeName = name, cl_AreaCode = "AR" } });
            // A wrong password is rejected before the name is checked. An empty name is refused
            // with its own message, and neither request writes a row.
            Assert.Equal("Invalid Password", req("bad", "Town").Message);
            Assert.Equal("Code Name Cannot be Empty", req("pw", "").Message);
            Assert.Equal(0, Count("select * from LocMaster where CodeID='" + code + "'"));

            Assert.Equal("1", req("pw", "Town").Code);
            // This update request carries no area code, yet AreaCode must still read "AR"
            // afterwards. A blank field in the update does not clear the stored value.
            var upd = new LocationMastersRequest { UserID = user, Password = "pw", RequestData = new tbl_LocMaster { cl_CodeType = "CITY", cl_CodeID = code, cl_CodeName = "City" } };
            Assert.Equal("SUCCESS", m.updateLocation(upd).Message);
            DataTable dt = Db.Rows("select CodeName, AreaCode from LocMaster where CodeID='" + code + "'");
            Assert.Equal("City", dt.Rows[0]["CodeName"]);
            Assert.Equal("AR", dt.Rows[0]["AreaCode"]);
            Assert.Equal("1", m.deleteLocation(upd).Code);
            Assert.Equal(0, Count("select * from LocMaster where CodeID='" + code + "'"));
            // A user id that was never created gives "Invalid User" rather than a password
            // message.
            Assert.Equal("Invalid User", m.deleteLocation(new LocationMastersRequest { UserID = Db.Key("N"), Password = "pw", RequestData = upd.RequestData }).Message);
        }

        [Fact]
        public void CodeAndLocationLookUps()
        {
            string type = Db.Key("T"), acc = Db.Key("A"), msg;
            // A1 has Amt3 1 and an ISO effect date; B1 has Amt3 0 and a null date. The sector list
            // below depends on that difference.
            Db.Exec("insert into CodeMast (CodeType, CodeID, CodeName, Amt3, EffectDate) values ('" + type + "', 'A1', 'Alpha', 1, '2024-03-31'), ('" + type + "', 'B1', 'Beta', 0, null)");
            Db.Exec("insert into LocMaster (CodeType, CodeID, CodeName, AreaCode) values ('" + type + "', 'Z9', 'Zeta', 'N'), ('" + type + "', 'E5', 'Eta', 'S')");
            Db.Exec("insert into Iconnectawb (AccountNo, GoodsDesc, SpecialInstruct) values ('" + acc + "', 'Books', ''), ('" + acc + "', 'Books', 'Fragile'), ('" + acc + "', 'Shoes', null)");
            var m = new Masters();
            // The code is looked up in lower case ("a1") and still finds A1. The date stored as
            // 2024-03-31 comes back month first as "03/31/2024".
            tbl_CodeMast a = m.selectDetails(type, "a1").codeMastList.Single();
            Assert.Equal("Alpha", a.cl_CodeName);
            Assert.Equal("03/31/2024", a.cl_EffectDate);
            // The third argument is raw SQL appended to the query, so it starts with " and". A
            // null effect date stays null rather than becoming an empty string.
            tbl_CodeMast b = m.selectDetailsFilter(type, "", " and CodeID='B1'").Single();
            Assert.Null(b.cl_EffectDate);
            Assert.Equal(new[] { "Alpha", "Beta" }, m.selectList(type, Db.Name).Select(x => x.cl_CodeName));
            // Of the two codes, only A1, the one with Amt3 1 and an effect date, appears in the
            // sector list.
            Assert.Equal("A1", m.selectSectorList(type, Db.Name).Single().cl_CodeID);
            // Zeta was inserted before Eta, but the list comes back sorted by name.
            Assert.Equal(new[] { "Eta", "Zeta" }, m.selectLocationList(type, Db.Name).Select(x => x.cl_CodeName));
            Assert.Equal("N", m.selectLocationDetails(type, "Z9").codeMastList.Single().cl_AreaCode);

            // The portal user links selectDistinctValues to this test's account, whose three AWB
            // rows were inserted above.
            string user = User(acc);
            // With "G", goods descriptions are returned once each: the two Books rows collapse
            // into one entry.
            Assert.Equal(new[] { "Books", "Shoes" }, m.selectDistinctValues(user, "G", out msg).codeMastList.Select(x => x.cl_CodeName).OrderBy(x => x));
            // With "S", special instructions are returned, but the empty and null ones are
            // dropped, leaving only Fragile.
            Assert.Equal("Fragile", m.selectDistinctValues(user, "S", out msg).codeMastList.Single().cl_CodeName);
        }

        [Fact]
        public void AreaCourierAssignmentIsReadBackWithNames()
        {
            // Only r1 and c1 get CodeMast names. r2 stays unnamed, to show a route without a code
            // entry is still saved.
            string r1 = Db.Key("R"), r2 = Db.Key("R"), c1 = Db.Key("C"), msg;
            Db.Exec("insert into CodeMast (CodeType, CodeID, CodeName) values ('ROUT', '" + r1 + "', 'North'), ('COUR', '" + c1 + "', 'Sam')");
            var m = new Masters();
            var rows = new List<tbl_AreaCourierMaster> {
                new tbl_AreaCourierMaster { cl_Route = r1, cl_Courier = c1 },
                new tbl_AreaCourierMaster { cl_Route = r2, cl_Courier = c1 },
                new tbl_AreaCourierMaster { cl_Route = "", cl_Courier = c1 } };
            // Three rows are sent and the one with an empty route is not saved, so two rows come
            // back.
            Assert.True(m.SaveAreaCourier(rows, "CUST", Db.Name, "tester", out msg), msg);
            List<tbl_AreaCourierMaster> got = m.GetAreaCourierDetails("", Db.Name, "", "", out msg);
            Assert.Equal(2, got.Count);
            tbl_AreaCourierMaster north = got.Single(x => x.cl_Route == r1);
            Assert.Equal(c1, north.cl_Courier);
            // The route and courier names are filled from CodeMast ROUT and COUR entries matching
            // the saved codes.
            Assert.Equal("North", north.RouteName);
            Assert.Equal("Sam", north.CourierName);

            // nothing complete to save: refused, the assignment stays
            Assert.False(m.SaveAreaCourier(new List<tbl_AreaCourierMaster> { new tbl_AreaCourierMaster { cl_Route = r1 } }, "CUST", Db.Name, "tester", out msg));
            // The count covers the whole table, so the test expects AreaCourierMaster to hold only
            // the two saved assignments.
            Assert.Equal(2, Count("select * from AreaCourierMaster"));

            // no connection: refused, not reported saved
            Db.WithWrongPassword(() => Assert.False(m.SaveAreaCourier(rows, "CUST", Db.Name, "tester", out msg)));
            Assert.Equal("Error in DB Connection", msg);
        }

        [Fact]
        public void CityAndCountryLookUps()
        {
            string city = Db.Key("C"), ctry = Db.Key("K");
            // One CITY and one CTRY row. The city carries area "AR" and zip start "12" so the
            // lookups below can be told apart.
            Db.Exec("insert into LocMaster (CodeType, CodeID, CodeName, AreaCode, ZipStart, CName) values ('CITY', '" + city + "', 'Town " + city + "', 'AR', '12', 'Land'), ('CTRY', '" + ctry + "', 'Land " + ctry + "', '', '', '')");
            var loc = new Location();
            Db.Use();
            Assert.Contains(loc.selectAll(), x => x.cl_CodeID == city && x.cl_AreaCode == "AR");
            Assert.Contains(loc.getCountryList(), x => x.cl_CodeID == ctry);
            // Country and city lists are split by CodeType: the country list holds the CTRY code
            // and never the CITY code.
            Assert.DoesNotContain(loc.getCountryList(), x => x.cl_CodeID == city);
            Assert.Equal("12", loc.selectDetails(city).cl_ZipStart);
            // The argument is a raw where-clause fragment applied to the city list.
            Assert.Equal("Town " + city, loc.GetCityListFilterWise("CodeID='" + city + "'").Single().cl_CodeName);
        }

        [Fact]
        public void SellTariffIsSavedPerDateSkippingZeroAmountsAndDeleted()
        {
            string acc = Db.Key("A"), msg;
            var t = new TariffMaster();
            // Every line is DXB to AUH, EXP service, up to weight 10. Only the from-weight and
            // amount vary.
            Func<string, string, tbl_TariffMast> line = (wt, amt) => new tbl_TariffMast { cl_Origin = "DXB", cl_Destination = "AUH", cl_ServiceType = "EXP", cl_WtFrom = wt, cl_WtTo = "10", cl_Amount = amt, cl_TariffType = "DOM" };
            // Of the three lines, the one with amount "0" is skipped, so this date keeps the 12.5
            // and 20 lines.
            Assert.True(t.SaveTariffMast(new List<tbl_TariffMast> { line("5", "20"), line("0", "12.5"), line("7", "0") }, acc, Db.Name, "01/03/2024", "31/12/2024", "DOM", "tester", out msg), msg);
            Assert.True(t.SaveTariffMast(new List<tbl_TariffMast> { line("0", "9") }, acc, Db.Name, "01/04/2024", "31/12/2024", "DOM", "tester", out msg), msg);
            // The date is passed with dots ("01.03.2024") and still matches lines saved as
            // "01/03/2024". Lines saved for 01/04 are not returned.
            List<tbl_TariffMast> got = t.GetTariffMastDetails(acc, Db.Name, "01.03.2024", "DOM", out msg);
            Assert.Equal(new[] { "12.5", "20" }, got.Select(x => x.cl_Amount));
            // Two TRF/'A' log rows match the two save calls, not the three lines sent. The log is
            // written once per save.
            Assert.Equal(2, Count("select * from UserWork where trcd='TRF' and trno='" + acc + "' and optag='A'"));

            // saving a date again replaces only that date's lines
            Assert.True(t.SaveTariffMast(new List<tbl_TariffMast> { line("1", "30") }, acc, Db.Name, "01/03/2024", "31/12/2024", "DOM", "tester", out msg), msg);
            // After the re-save, 01/03 holds only the new 30 line, while 01/04 is left as it was.
            Assert.Equal("30", t.GetTariffMastDetails(acc, Db.Name, "01/03/2024", "DOM", out msg).Single().cl_Amount);
            // Delete takes a null line list and works on the whole date.
            Assert.True(t.DeleteTariffMast(null, acc, Db.Name, "01/04/2024", "", "DOM", "tester", out msg), msg);
            // The deleted date still returns one line, marked status "N".
            Assert.Equal("N", t.GetTariffMastDetails(acc, Db.Name, "01/04/2024", "DOM", out msg).Single().cl_Status);
            // After the delete, only one TariffMast row remains for the account.
            Assert.Equal(1, Count("select * from TariffMast where AcCode='" + acc + "'"));
        }

        [Fact]
        public void InternationalSellTariffIsKeptPerTariffType()
        {
            string acc = Db.Key("A"), msg;
            var t = new TariffMaster();
            Func<string, tbl_TariffMastInt> line = amt => new tbl_TariffMastInt { cl_Zone2 = "Z1", cl_ToCountry = "GB", cl_WtFrom = "0", cl_WtTo = "5", cl_Amount = amt };
            // The tariff type is sent in lower case ("exp") and must be stored as "EXP". ECO lines
            // for the same date are kept apart.
            Assert.True(t.SaveTariffMastInt(new List<tbl_TariffMastInt> { line("40"), line("50") }, acc, Db.Name, "01/03/2024", "", "exp", "tester", out msg), msg);
            Assert.True(t.SaveTariffMastInt(new List<tbl_TariffMastInt> { line("60") }, acc, Db.Name, "01/03/2024", "", "ECO", "tester", out msg), msg);
            List<tbl_TariffMastInt> got = t.GetTariffMastIntDetails(acc, Db.Name, "01/03/2024", "EXP", out msg);
            Assert.Equal(new[] { "40", "50" }, got.Select(x => x.cl_Amount).OrderBy(x => x));
            Assert.All(got, x => Assert.Equal("EXP", x.cl_TariffType));
            // Deleting EXP for the date removes only those lines. The ECO line for 60 remains, and
            // it is the account's only row.
            Assert.True(t.DeleteTariffMastInt(null, acc, Db.Name, "01/03/2024", "", "EXP", "tester", out msg), msg);
            Assert.Equal("60", t.GetTariffMastIntDetails(acc, Db.Name, "01/03/2024", "ECO", out msg).Single().cl_Amount);
            Assert.Equal(1, Count("select * from TariffMastInt where AcCode='" + acc + "'"));
        }

        [Fact]
        public void AgentAndCarrierCostTariffs()
        {
            string ag = Db.Key("g"), msg;
            var t = new TariffMaster();
            Assert.True(t.SaveTariffMastAgentInt(new List<tbl_TariffMastAgentInt> { new tbl_TariffMastAgentInt { cl_Zone2 = "Z1", cl_WtFrom = "0", cl_WtTo = "1", cl_Amount = "7" } }, ag, Db.Name, "01/05/2024", "", "exp", "tester", out msg), msg);
            // The agent code is stored in upper case, so the read uses ag.ToUpper().
            Assert.Equal("7", t.GetTariffMastAgentIntDetails(ag.ToUpper(), Db.Name, "01/05/2024", "EXP", out msg).Single().cl_Amount);
            // The second condition holds only when the stored AcCode equals its own upper-cased
            // text.
            Assert.Equal(1, Count("select * from TariffMastAgentInt where AcCode='" + ag.ToUpper() + "' and AcCode::text = upper(AcCode::text)"));

            Assert.True(t.SaveTariffMastAgentCarrier(new List<tbl_TariffmastAgentCarrier> { new tbl_TariffmastAgentCarrier { cl_TariffType = "B", cl_Amount = "3" }, new tbl_TariffmastAgentCarrier { cl_TariffType = "A", cl_Amount = "4" } }, ag, Db.Name, "01/05/2024", "", "", "tester", out msg), msg);
            // Carrier lines saved as B then A come back sorted by tariff type: A, B.
            Assert.Equal(new[] { "A", "B" }, t.GetTariffMastAgentCarDetails(ag, Db.Name, "01/05/2024", "", out msg).Select(x => x.cl_TariffType));
            // The sixth argument picks the tariff type to delete, so only A goes and B stays.
            Assert.True(t.DeleteTariffMastAgentCarrier(null, ag, Db.Name, "01/05/2024", "", "A", "tester", out msg), msg);
            Assert.Equal("B", t.GetTariffMastAgentCarDetails(ag, Db.Name, "01/05/2024", "", out msg).Single().cl_TariffType);
            Assert.True(t.DeleteTariffMastAgentInt(null, ag, Db.Name, "01/05/2024", "", "EXP", "tester", out msg), msg);
            Assert.Equal(0, Count("select * from TariffMastAgentInt where AcCode='" + ag + "'"));
        }

        [Fact]
        public void AncillaryChargeTariffsReplaceTheAccountsLines()
        {
            string acc = Db.Key("A"), msg;
            var t = new TariffMaster();
            // The line with an empty description is dropped.
            Assert.True(t.SaveTariffMastATA(new List<tbl_TariffMastATA> { new tbl_TariffMastATA { cl_Descr = "Handling", cl_amount = "5", cl_MinAmount = "2" }, new tbl_TariffMastATA { cl_Descr = "" } }, acc, Db.Name, "", "", "", "tester", out msg), msg);
            Assert.True(t.SaveTariffMastATA(new List<tbl_TariffMastATA> { new tbl_TariffMastATA { cl_Descr = "Storage", cl_amount = "6" } }, acc, Db.Name, "", "", "", "tester", out msg), msg);
            // The second save replaces the account's ancillary lines, so only Storage is left, not
            // Handling.
            Assert.Equal("Storage", t.GetTariffMastATADetails(acc, Db.Name, "", "", out msg).Single().cl_Descr);
            Assert.True(t.SaveTariffMastAgentATA(new List<tbl_TariffMastAgentATA> { new tbl_TariffMastAgentATA { cl_Descr = "Bag", cl_Carrier = "EK", cl_amount = "1" } }, acc, Db.Name, "", "", "", "tester", out msg), msg);
            Assert.Equal("EK", t.GetTariffMastAgentATADetails(acc, Db.Name, "", "", out msg).Single().cl_Carrier);
            Assert.True(t.SaveTariffMastOtherService(new List<tbl_TariffMastOthService> { new tbl_TariffMastOthService { cl_Descr = "Packing", cl_amount = "2" } }, acc, Db.Name, "", "", "", "tester", out msg), msg);
            Assert.Equal("Packing", t.GetTariffMastOthServiceDetails(acc, Db.Name, "", "", out msg).Single().cl_Descr);
            // The zero-amount line is dropped, and "rem" is stored as "REM". The read below passes
            // an empty date yet still finds the line saved for 01/01/2024.
            Assert.True(t.SaveTariffMastOtherCharges(new List<tbl_TariffMastOtherCharges> { new tbl_TariffMastOtherCharges { cl_Zone2 = "Z", cl_Amount = "8" }, new tbl_TariffMastOtherCharges { cl_Amount = "0" } }, acc, Db.Name, "01/01/2024", "", "rem", "tester", out msg), msg);
            Assert.Equal("8", t.GetTariffMastOtherDetails(acc, Db.Name, "", "REM", out msg).Single().cl_Amount);
        }

        [Fact]
        public void ZonesCarryTheCountryName()
        {
            string acc = Db.Key("a"), ctry = Db.Key("K"), msg;
            Db.Exec("insert into LocMaster (CodeType, CodeID, CodeName) values ('CTRY', '" + ctry + "', 'Kland')");
            var t = new TariffMaster();
            // Three zones: one with a known country, one with the unknown "XX" and one with no
            // country code.
            var zones = new List<tbl_ZoneMaster> { new tbl_ZoneMaster { cl_CountryCode = ctry, cl_ZoneCode = "2" }, new tbl_ZoneMaster { cl_CountryCode = "XX", cl_ZoneCode = "1" }, new tbl_ZoneMaster { cl_ZoneCode = "3" } };
            Assert.True(t.SaveTariffZone(zones, acc, Db.Name, "", "", "", "tester", out msg), msg);
            List<tbl_ZoneMaster> got = t.GetTariffZoneDetails(acc, Db.Name, "", "", out msg);
            // The zone with no country code is not saved. The other two come back sorted by zone
            // code.
            Assert.Equal(new[] { "1", "2" }, got.Select(x => x.cl_ZoneCode));
            // The country name comes from the CTRY row. "XX" has none, so its name is empty rather
            // than null.
            Assert.Equal(new[] { "", "Kland" }, got.Select(x => x.cl_CountryName));

            Assert.True(t.SaveAgentZone(new List<tbl_AgentZoneMaster> { new tbl_AgentZoneMaster { cl_CountryCode = ctry, cl_ZoneCode = "5" } }, acc, Db.Name, "", "", "", "tester", out msg), msg);
            Assert.Equal("Kland", t.GetAgentZoneDetails(acc, Db.Name, "", "", out msg).Single().cl_CountryName);
            // CustCode is compared as text against the upper-cased account, so the agent zone is
            // stored under that form.
            Assert.Equal(1, Count("select * from AgentZoneMaster where CustCode::text = '" + acc.ToUpper() + "'"));
        }

        [Fact]
        public void ChargeMastersAreKeptPerDocType()
        {
            string doc = Db.Key("d"), msg;
            var t = new TariffMaster();
            Assert.True(t.SaveBeldetraMaster(new List<tbl_BeldetraChargesMaster> { new tbl_BeldetraChargesMaster { cl_Descr = "Duty", cl_Typ = "P", cl_dvalue = "5", cl_slno = "2" }, new tbl_BeldetraChargesMaster { cl_Descr = "Fee", cl_Typ = "F", cl_AValue = "10", cl_slno = "1" } }, doc, Db.Name, "", "", "", "tester", out msg), msg);
            // Charges come back ordered by slno, so Fee (1) comes before Duty (2) even though Duty
            // was sent first.
            Assert.Equal(new[] { "Fee", "Duty" }, t.GetBeldetraDetails(doc, Db.Name, "", "", out msg).Select(x => x.cl_Descr));
            Assert.True(t.SaveAgentOtherChargesMaster(new List<tbl_AgentBagChargesMaster> { new tbl_AgentBagChargesMaster { cl_Descr = "Bag", cl_Accode = "ag1", cl_AValue = "3", cl_slno = "1" } }, doc, Db.Name, "", "", "", "tester", out msg), msg);
            // The agent account "ag1" is stored and returned as "AG1".
            Assert.Equal("AG1", t.GetAgentOtherChargesMasterDetails(doc, Db.Name, "", "", out msg).Single().cl_Accode);
        }

        [Fact]
        public void CurrencyAndFuelRatesAreKeptPerDate()
        {
            // A random date between 2000 and 2089, since Next(0, 90) returns 0 to 89, plus up to
            // 363 days. Single() below needs the date to hold only this test's rate.
            string date = new DateTime(2000 + new Random().Next(0, 90), 1, 1).AddDays(new Random().Next(0, 364)).ToString("dd/MM/yyyy"), msg;
            var t = new TariffMaster();
            // The UPS line with rate "0" is dropped, and agent code "dhl" is stored as "DHL".
            Assert.True(t.SaveCurrExRateDetails(new List<tbl_CurrExRate> { new tbl_CurrExRate { cl_AgCode = "dhl", cl_TrType = "USD", cl_ExRate = "3.67" }, new tbl_CurrExRate { cl_AgCode = "UPS", cl_ExRate = "0" } }, "", Db.Name, date, "", "", "tester", out msg), msg);
            tbl_CurrExRate cur = t.GetCurrExRateDetails("", Db.Name, date, "", out msg).Single();
            Assert.Equal("DHL", cur.cl_AgCode);
            Assert.Equal("3.67", cur.cl_ExRate);
            Assert.True(t.SaveFSCDetails(new List<tbl_FSCMaster> { new tbl_FSCMaster { cl_AgCode = "DHL", cl_FSCRate = "12" }, new tbl_FSCMaster { cl_AgCode = "ARX", cl_FSCRate = "9" } }, "", Db.Name, date, "", "", "tester", out msg), msg);
            // Fuel rates for the date come back sorted by agent code: ARX before DHL.
            Assert.Equal(new[] { "ARX", "DHL" }, t.GetFSCDetails("", Db.Name, date, "", out msg).Select(x => x.cl_AgCode));
        }

        [Fact]
        public void AgentStatusMapping()
        {
            string ag = Db.Key("G"), msg;
            var t = new TariffMaster();
            // The second mapping has an empty status code and must not be saved, so a single
            // mapping comes back.
            var map = new List<tbl_AgentSettings> { new tbl_AgentSettings { cl_StatusCode = "DL", cl_AgStatusCode = "OK", cl_AgStatusDesc = "Delivered" }, new tbl_AgentSettings { cl_StatusCode = "" } };
            Assert.True(t.SaveAgentStatus(map, ag, Db.Name, "", "", "", "tester", out msg), msg);
            tbl_AgentSettings got = t.GetAgentStatusDetails(ag, Db.Name, "", "", out msg).Single();
            Assert.Equal("OK", got.cl_AgStatusCode);
            Assert.Equal("Delivered", got.cl_AgStatusDesc);
        }

        [Fact]
        public void SpecialDimensionFactorsWithAccountNames()
        {
            string c1 = Db.Key("S"), c2 = Db.Key("S"), msg;
            // Both accounts exist in CustomerMast so the dimension list can show their names.
            Db.Exec("insert into CustomerMast (CustCode, CustName) values ('" + c1 + "', 'First'), ('" + c2 + "', 'Second')");
            var t = new TariffMaster();
            // c2's factor is "0", so only c1's line is kept.
            var dims = new List<tbl_AcSpecialDim> { new tbl_AcSpecialDim { cl_Acc = c1, cl_Dim = "4000", cl_Sector = "INT" }, new tbl_AcSpecialDim { cl_Acc = c2, cl_Dim = "0" } };
            Assert.True(t.SaveSpecialDim(dims, Db.Name, "tester", out msg), msg);
            // The list takes no account and Single() expects it to hold exactly c1's line, so the
            // save leaves no other rows.
            tbl_AcSpecialDim got = t.GetSplDimensionList(Db.Name, out msg).Single();
            Assert.Equal("First", got.cl_Acname);
            Assert.Equal("4000", got.cl_Dim);
        }

        [Fact]
        public void RateSheetsAreUploadedIntoTheirTablesAndABadSheetKeepsTheOldRates()
        {
            string acc = Db.Key("A"), msg, fmt;
            int spl;
            var t = new TariffMaster();
            // Each top-level key names a sheet. "DPD Uk" rows go to RateImportDUK, and SpecialRate
            // rows go to RateImportSpecial.
            string json = "{\"DPD Uk\":[{\"W\":\"0-1\",\"A\":\"10\",\"R\":\"flat\"},{\"W\":\"1-2\",\"A\":\"12\",\"R\":\"flat\"}],"
                + "\"SpecialRate\":[{\"S\":\"INT\",\"V\":\"EXP\",\"C\":\"GB\",\"Z\":\"1\",\"W\":\"0-1\",\"A\":\"15\"}]}";
            Assert.True(t.UploadRate(json, "01/06/2024", "30/06/2024", Db.Name, acc, "tester", out msg, out spl), msg);
            // spl reports the count of special-rate rows saved, here 1.
            Assert.Equal(1, spl);
            Assert.Equal(2, Count("select * from RateImportDUK where Acc='" + acc + "' and Dated='01/06/2024'"));
            // The special row carries the "to" date, zone and amount from the JSON fields D, Z and
            // A.
            Assert.Equal(1, Count("select * from RateImportSpecial where Acc='" + acc + "' and DateTo='30/06/2024' and Zone='1' and AmountDescr='15'"));

            // A sheet whose row lacks amount and rule fields fails. The count over all dates is
            // still 2, so nothing for 01/07 was added and the earlier rates stay.
            Assert.False(t.UploadRate("{\"DPD Uk\":[{\"W\":\"0-5\"}]}", "01/07/2024", "", Db.Name, acc, "tester", out msg, out spl));
            Assert.Equal(2, Count("select * from RateImportDUK where Acc='" + acc + "'"));

            // The cost sheet's columns a to l land in z1 to z12, so l=12 must appear in z12. fmt
            // returns the sheet name that was recognised.
            Assert.True(t.UploadCostRate("{\"UpsExpCost\":[{\"W\":\"0.5\",\"a\":1,\"b\":2,\"c\":3,\"d\":4,\"e\":5,\"f\":6,\"g\":7,\"h\":8,\"i\":9,\"j\":10,\"k\":11,\"l\":12}]}", "01/06/2024", "", Db.Name, acc, "tester", out msg, out spl, out fmt), msg);
            Assert.Equal("UpsExpCost", fmt);
            Assert.Equal(1, Count("select * from RateImportCostUEX where Acc='" + acc + "' and z12='12'"));
        }

        [Fact]
        public void PortalUsersAreCreatedChangedListedAndDeleted()
        {
            string acc = Db.Key("A"), msg;
            var svc = new IConnectUserService();
            // Both users belong to acc and have password "pw".
            string u1 = User(acc), u2 = User(acc);
            Assert.True(svc.update(new tbl_IConnectUsermast { cl_UserId = u1, cl_AcCode = acc, cl_PassWord = "new", cl_EmailID = "a@b.c" }, out msg), msg);
            tbl_IConnectUsermast got = svc.getIConnectUserDetails(u1, acc, out msg);
            Assert.Equal("new", got.cl_PassWord);
            // The update sets a new password and email, and IsEnable stays "1".
            Assert.Equal("1", got.cl_IsEnable);
            // A user id looked up under another account is not found: the method returns null and
            // sets the message.
            Assert.Null(svc.getIConnectUserDetails(u1, "OTHER", out msg));
            Assert.Equal("User Not Found", msg);
            Assert.Equal(new[] { u1, u2 }.OrderBy(x => x), svc.getIConnectUserList(acc, out msg).Users.OrderBy(x => x));
            Assert.True(svc.delete(new tbl_IConnectUsermast { cl_UserId = u2 }, out msg), msg);
            Assert.Equal(u1, svc.getIConnectUserList(acc, out msg).Users.Single());
            // Deleting a user that no longer exists returns false.
            Assert.False(svc.delete(new tbl_IConnectUsermast { cl_UserId = u2 }, out msg));
        }

        [Fact]
        public void OnlineRegistrationRefusesAnExistingUser()
        {
            string user = Db.Key("O"), msg;
            var svc = new OnlineUserMasterService();
            // Every registration from this helper has the same id and sends Active "0".
            Func<tbl_OnlineUserMaster> reg = () => new tbl_OnlineUserMaster { cl_UserID = user, cl_Accno = "A1", cl_UserName = "Ann", cl_PWDAC = "pw", cl_CustCity = "DXB", cl_Active = "0" };
            Db.Use();
            var noCity = reg();
            noCity.cl_CustCity = "";
            // An empty city is refused with its own message before the duplicate check.
            Assert.False(svc.SaveOnlineUserMast(noCity, Db.Name, out msg));
            Assert.Equal("Please Select City", msg);
            GlobalClass.AC_DATABASE = "nosuch"; // left by an earlier request for another database
            // The save succeeds with GlobalClass.AC_DATABASE pointing elsewhere, so it must use
            // the database name it is given.
            Assert.True(svc.SaveOnlineUserMast(reg(), Db.Name, out msg), msg);
            // A second registration with the same id is refused, and only one row exists.
            Assert.False(svc.SaveOnlineUserMast(reg(), Db.Name, out msg));
            Assert.Equal("User ID Already Exists", msg);
            Assert.Equal(1, Count("select * from OnlineUserMaster where UserID='" + user + "'"));

            var upd = reg();
            upd.cl_CustPhone = "555";
            GlobalClass.AC_DATABASE = "nosuch"; // left by an earlier request for another database
            Assert.True(svc.updateOnlineUser(upd, Db.Name, out msg), msg);
            // The id is looked up in lower case and still found.
            tbl_OnlineUserMaster got = svc.selectUserDetails(user.ToLower(), Db.Name, out msg);
            Assert.Equal("555", got.cl_CustPhone);
            // The row must have Active 1 even though every request sent cl_Active "0".
            Assert.Equal(1, Count("select * from OnlineUserMaster where UserID='" + user + "' and Active=1"));
            // The two trailing arguments are passed as null. A fresh key that was never registered
            // must not be reported as existing.
            Assert.True(svc.IsUserExists(new tbl_OnlineUserMaster { cl_UserID = user }, null, null));
            Assert.False(svc.IsUserExists(new tbl_OnlineUserMaster { cl_UserID = Db.Key("O") }, null, null));
        }
    }
}
