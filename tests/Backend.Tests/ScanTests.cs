/*
 * Covers station scanning from end to end. Agent sorting groups waybills into an export batch;
 * pre-alert and sorting put packages in bags; out-scan sends the bags; and in-scan at the
 * destination closes the out-scan. Further tests cover the manifest, log, check-in, tracking and
 * rating services. Awb resets and reseeds fixed keys so that tests can rerun, and the wrappers
 * Sorting, OutScan and StationSave fill StationScan's long positional argument lists with fixed
 * values, exposing only what each test varies. Steps depend on one another: AgentSorting's batch
 * is the reference for sorting, and the sorting batch is what OutScan checks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SeldaRix;
using Xunit;

namespace Backend.Tests
{
    public class ScanTests
    {
        /// <summary>A fresh (unbagged) AWB to LHR, agent AWB "AG-" + no, with one package per weight: no-1, no-2...</summary>
        static void Awb(string strAwb, params double[] weights)
        {
            // Removes packages, master and bagging rows left by an earlier run before seeding
            // again.
            Db.Exec("delete from AWBPkgDetail where AWBNo = '" + strAwb + "'; delete from AWBMaster where AWBNo = '" + strAwb + "'; delete from BaggingAWBDetails where mawbno = '" + strAwb + "'");
            // Pieces and weight are the count and sum of the weights; Awb("SC2A", 4, 4) gives 2
            // pieces and 8 kg.
            Db.Exec("insert into AWBMaster (AWBNo, Origin, Destination, NoofPieces, Weight, AgentAWB) values ('" + strAwb + "', 'DXB', 'LHR', "
                + weights.Length + ", " + weights.Sum() + ", 'AG-" + strAwb + "')");
            for (int i = 0; i < weights.Length; i++)
                Db.Exec("insert into AWBPkgDetail (AWBNo, PkgId, PCs, ActWeight, Slno) values ('" + strAwb + "', '" + strAwb + "-" + (i + 1) + "', 1, " + weights[i] + ", " + (i + 1) + ")");
        }

        /// <summary>
        /// As these tests use it, Remrks and BrCode both carry the bag, and Origin carries the
        /// waybill a package belongs to.
        /// </summary>
        static cl_ManifestData Line(string strAwb, string strSlNo, string strBag = "", string strMawb = "")
        {
            return new cl_ManifestData { AWB_No = strAwb, SlNumb = strSlNo, Remrks = strBag, BrCode = strBag, Origin = strMawb };
        }

        /// <summary>
        /// Agent sorting to DHL, with lines numbered 1, 2 and so on; an empty strRef starts a new
        /// batch, while an existing batch number re-saves that batch.
        /// </summary>
        static string AgentSorting(string strRef, out string msg, params string[] awbs)
        {
            string strBatch;
            Assert.True(new StationScan().SaveStationScanAgentSorting(awbs.Select((a, i) => Line(a, (i + 1).ToString(), "")).ToList(), Db.Use(), strRef,
                "01/03/2024", "10:00", "N", "DHL", "u1", "DXB", "", out strBatch, out msg), msg);
            return strBatch;
        }

        /// <summary>
        /// strMode "N" makes a new sorting and "E" edits one; "MOB" remarks mark a mobile scan.
        /// </summary>
        static bool Sorting(List<cl_ManifestData> lines, string strRef, string strMode, string strRemarks, out string strBatch, out string msg)
        {
            return new StationScan().SaveSortingScan(lines, Db.Use(), strRef, "M1", "B1", "CR", "V1", "10", "PC", "02/03/2024", "11:00", "1", "EK", "DHL",
                "03/03/2024", "23:00", strMode, "DXB", "LHR", strRemarks, "DXB", "2", "30", "1", "30", "", "", "SORT", "3", "S1", "C1", "", "1", out strBatch, out msg);
        }

        /// <summary>
        /// strSortNo ties the out-scan to the sorting batch whose bags it sends.
        /// </summary>
        static bool OutScan(List<cl_ManifestData> lines, string strRef, string strAgent, string strSortNo, out string strBatch, out string msg)
        {
            return new StationScan().SaveOutScan(lines, Db.Use(), strRef, "M1", "B1", "CR", "V1", "12.5", "PC", "04/03/2024", "09:00", "1", "EK", strAgent,
                "05/03/2024", "23:00", "N", "DXB", "LHR", "", "DXB", "1", "30", "1", "30", "", "", "OSCAN", "3", "S1", "C1", strSortNo, "1", out strBatch, out msg);
        }

        /// <summary>
        /// strTrnType picks out-scan (OSCAN) or in-scan (ISCAN); the departure date 06/03/2024
        /// comes back as 2024/03/06.
        /// </summary>
        static bool StationSave(List<cl_ManifestData> lines, string strRef, string strMode, string strTrnType, out string strBatch, out string msg)
        {
            return new StationScan().Save(lines, Db.Use(), strRef, "M1", "B1", "CR", "V9", "8", "PC", "06/03/2024", "08:15", "1", "EK", "DHL",
                "", "", strMode, "DXB", "LHR", "", "LHR", "1", "30", "1", "30", "", "", strTrnType, out strBatch, out msg);
        }

        [Fact]
        public void AgentSortingPutsTheAwbsInOneExportBatch()
        {
            Awb("SC4A", 5); Awb("SC4B", 5);
            string msg, strBatch = AgentSorting("", out msg, "SC4A", "SC4B");
            var rows = Db.Rows("select AWBNo, EBatch, AgentCode from AWBMaster where AWBNo like 'SC4%' order by 1").Rows;
            // Both waybills get the batch in EBatch and DHL as agent.
            Assert.All(rows.Cast<DataRow>(), r => { Assert.Equal(strBatch, r["EBatch"]); Assert.Equal("DHL", r["AgentCode"]); });

            // Re-saving the batch with only SC4B keeps its number and clears SC4A's EBatch, so an
            // edit replaces the batch's list.
            Assert.Equal(strBatch, AgentSorting(strBatch, out msg, "SC4B"));
            Assert.Equal("", Db.Rows("select EBatch from AWBMaster where AWBNo = 'SC4A'").Rows[0][0]);
        }

        [Fact]
        public void PreAlertTagsBagsPer30KgAndSortingBagsThem()
        {
            Awb("SC3A", 10, 10, 10);
            string msg, strBatch = AgentSorting("", out msg, "SC3A");
            List<cl_ManifestData> lines = new StationScan().GetPrealertBagDetails(strBatch, "", "", "", out msg);
            // Three 10 kg packages: the pre-alert puts the first two in bag 1 and the third in bag
            // 2.
            Assert.Equal(new[] { "1", "1", "2" }, lines.Select(l => l.BrCode).ToArray());
            Assert.Equal("SC3A", lines[0].Origin);

            string strRef;
            // Sorting the first two lines returns the agent batch as its own reference.
            Assert.True(Sorting(lines.Take(2).ToList(), strBatch, "N", "", out strRef, out msg), msg);
            Assert.Equal(strBatch, strRef);
            StationScanData bags = new StationScan().GetSortingBagDetails(strBatch, "", "", "", out msg);
            Assert.Equal(new[] { "SC3A-1", "SC3A-2" }, bags.ScanDataDtls.Select(l => l.AWB_No).OrderBy(a => a).ToArray());
            Assert.Equal("2024/03/02", bags.DptDate);

            // the mobile scan numbers the lines itself; bagged packages come back with their bag
            lines.ForEach(l => l.SlNumb = "9");
            Assert.True(Sorting(lines, strBatch, "E", "MOB", out strRef, out msg), msg);
            // The mobile save renumbers the three bagged rows 1, 2, 3, although every line carries
            // 9.
            Assert.Equal(new object[] { 1m, 2m, 3m }, Db.Rows("select Slno from BaggingAWBDetails where MRef = '" + strBatch + "' order by Slno").Rows.Cast<DataRow>().Select(r => r[0]).ToArray());
            Assert.Equal("2", new StationScan().GetPrealertBagDetails(strBatch, "", "", "", out msg).Last().BrCode);
            // GetMPSDetails lists the waybill, not its packages.
            Assert.Equal(new[] { "SC3A" }, new StationScan().GetMPSDetails(strBatch, "", "", "", out msg).Select(l => l.AWB_No).ToArray());
        }

        [Fact]
        public void SortedBagsGoOutOnceAndOnlyWhenAllPiecesAreBagged()
        {
            Awb("SC2A", 4, 4);
            string msg, strBatch = AgentSorting("", out msg, "SC2A"), strRef, strOut;
            Assert.True(Sorting(new List<cl_ManifestData> { Line("SC2A-1", "1", "1", "SC2A") }, strBatch, "N", "", out strRef, out msg), msg);
            List<cl_ManifestData> awbs = new StationScan().GetMPSDetails(strBatch, "", "", "", out msg);

            // Only SC2A-1 is bagged, so out-scan is refused with the mismatch message.
            Assert.False(OutScan(awbs, "", "DHL", strBatch, out strOut, out msg));
            Assert.Equal("Alert Sorting Pacakges and awbno not matching", msg);
            Assert.True(Sorting(new List<cl_ManifestData> { Line("SC2A-1", "1", "1", "SC2A"), Line("SC2A-2", "2", "1", "SC2A") }, strBatch, "E", "", out strRef, out msg), msg);
            // With all pieces bagged, an empty agent code is the next refusal.
            Assert.False(OutScan(awbs, "", "", strBatch, out strOut, out msg));
            Assert.Equal("Agent Code Missing", msg);

            Assert.True(OutScan(awbs, "", "DHL", strBatch, out strOut, out msg), msg);
            StationScanData sent = new StationScan().GetOutScanBagDetails(strOut, "", "", "", out msg);
            // The out-scan keeps the route, the sort batch, and the agent waybill AG-SC2A in
            // Remrks.
            Assert.Equal(new[] { "DXB", "LHR", strBatch, "AG-SC2A" }, new[] { sent.FromLoc, sent.ToLoc, sent.SortNo, sent.ScanDataDtls[0].Remrks });

            // A second out-scan of the same batch is refused with the first out-scan's number
            // appended, and the sorting can no longer be edited.
            Assert.False(OutScan(awbs, "", "DHL", strBatch, out strRef, out msg));
            Assert.Equal("Already Out Scan Done" + strOut, msg);
            Assert.False(Sorting(new List<cl_ManifestData>(), strBatch, "E", "", out strRef, out msg));
            Assert.Equal("OUTSCAN", msg);
        }

        [Fact]
        public void InScanAtTheDestinationClosesTheOutScan()
        {
            Awb("SC1A", 3); Awb("SC1B", 2);
            string msg, strOut, strIn;
            // The line with an empty number is skipped; SC1A and SC1B go together in group G1.
            Assert.True(StationSave(new List<cl_ManifestData> { Line("SC1A", "1", "G1"), Line("SC1B", "2", "G1"), Line("", "3") }, "", "N", "OSCAN", out strOut, out msg), msg);
            // Out-scan details are found from the destination LHR only, not from DXB.
            Assert.Null(new StationScan().GetOutScanDetails(strOut, "", "DXB", "", out msg));
            List<cl_ManifestData> arrived = new StationScan().GetOutScanDetails(strOut, "", "LHR", "", out msg);
            Assert.Equal(new[] { "SC1A", "SC1B" }, arrived.Select(l => l.AWB_No).ToArray());

            Assert.True(StationSave(arrived, "", "N", "ISCAN", out strIn, out msg), msg);
            StationScanData inScan = new StationScan().GetInScanDetails(strIn, "", "", "", out msg);
            Assert.Equal(new[] { "SC1A", "SC1B" }, inScan.ScanDataDtls.Select(l => l.AWB_No).ToArray());
            Assert.Equal("2024/03/06", inScan.DptDate);
            // The in-scan flags both out-scan rows with InScan = 1, and editing the out-scan
            // afterwards is refused.
            Assert.Equal(2, Db.Rows("select * from ManifestedAwbOutScan where MRef = '" + strOut + "' and InScan = 1").Rows.Count);

            Assert.False(StationSave(arrived, strOut, "E", "OSCAN", out strIn, out msg));
            Assert.Equal("Already In Scan Done", msg);
        }

        [Theory]
        [InlineData("AgentScan", "AGENT")]
        [InlineData("HubScan", "HUB")]
        [InlineData("GroupingSorting", "GROUP")]
        public void ScanWritesManifestAndTrackingRows(string strClass, string strType)
        {
            // Each scan type uses its own waybill, whose manifest and log rows are cleared first.
            string strAwb = "SC6" + strType;
            Db.Exec("delete from LogFile where AWBNo = '" + strAwb + "'; delete from ManifestedAWB where AWBNo = '" + strAwb + "'");
            Db.Use();
            ManifestDataList list = new ManifestDataList { ManifestData = new List<cl_ManifestData> {
                new cl_ManifestData { AWB_No = strAwb, TrDate = "07/03/2024", TrTime = "10:30", TrStts = "HI", TrnPCs = "2", CrtdBy = "u1" }, new cl_ManifestData { AWB_No = "" } } };
            ManifestDataList none = new ManifestDataList { ManifestData = new List<cl_ManifestData>() };
            // Picks the class under test; HubScan takes an extra "IN" argument.
            Func<ManifestDataList, string> save = l => strClass == "AgentScan" ? new AgentScan().Save(l, "R1", "V1", "PC").ErrorCode
                : strClass == "HubScan" ? new HubScan().Save(l, "R1", "V1", "PC", "IN").ErrorCode : new GroupingSorting().Save(l, "R1", "V1", "PC").ErrorCode;
            // Error codes end in .000 on success, even with a blank-number line present, and in
            // .303 for an empty list.
            Assert.EndsWith(".000", save(list));
            Assert.EndsWith(".303", save(none));
            DataRow row = Db.Rows("select MType, MREF, Pieces, Vehicle from ManifestedAWB where AWBNo = '" + strAwb + "'").Rows[0];
            // The manifest row records type, reference, pieces and vehicle; the log row gets TRCD
            // U and the scan date read day-first.
            Assert.Equal(new object[] { strType, "R1", 2m, "V1" }, row.ItemArray);
            row = Db.Rows("select TRCD, Status, TransDate from LogFile where AWBNo = '" + strAwb + "'").Rows[0];
            Assert.Equal(new object[] { "U", "HI", new DateTime(2024, 3, 7) }, row.ItemArray);
        }

        [Fact]
        public void LogUpdateWritesTodaysStatusRows()
        {
            Db.Exec("delete from LogFile where AWBNo like 'SC9%'");
            Db.Use();
            // No date is given, so each row gets today's date; the success code is 50.000.
            LogUpdateResponse resp = new LogUpdate().Save(new LogDataList { Log_Data = new List<cl_LogData> {
                new cl_LogData { AWB_No = "SC9A", TrStts = "DL", RcvdBy = "Mr X", BrCode = "LHR" }, new cl_LogData { AWB_No = "SC9B", TrStts = "OD" } } });
            Assert.Equal("50.000", resp.ErrorCode);
            var rows = Db.Rows("select AWBNo, TRCD, Status, ReceivedBy, TransDate from LogFile where AWBNo like 'SC9%' order by AWBNo").Rows;
            Assert.Equal(new object[] { "SC9A", "U", "DL", "Mr X", DateTime.Today }, rows[0].ItemArray);
            Assert.Equal(2, rows.Count);
            // An empty list gives "Log Update Failure".
            Assert.Equal("Log Update Failure", new LogUpdate().Save(new LogDataList { Log_Data = new List<cl_LogData>() }).ErrorMessage);
        }

        [Fact]
        public void CheckInWritesArrivedRows()
        {
            Db.Exec("delete from LogFile where AWBNo like 'SC10%'");
            string msg;
            // SC10A's given status XX is not kept: each row is stored with TRCD C, status AF, and
            // the branch and user passed to Save.
            Assert.True(new AWBCheckIn().Save(new List<cl_CheckInData> { new cl_CheckInData { AWB_No = "SC10A", TrDate = "08/03/2024", TrTime = "14:00", TrStts = "XX" },
                new cl_CheckInData { AWB_No = "SC10B", TrDate = "08/03/2024" } }, Db.Use(), "08/03/2024 14:10", "DXB", "u3", out msg), msg);
            var rows = Db.Rows("select TRCD, Status, BranchCode, CreatedBy, TransDate from LogFile where AWBNo like 'SC10%' order by AWBNo").Rows;
            Assert.Equal(new object[] { "C", "AF", "DXB", "u3", new DateTime(2024, 3, 8) }, rows[0].ItemArray);
            Assert.Equal(2, rows.Count);
            // An empty list is refused with "CheckIn Creation Failure".
            Assert.False(new AWBCheckIn().Save(new List<cl_CheckInData>(), Db.Use(), "", "DXB", "u3", out msg));
            Assert.Equal("CheckIn Creation Failure", msg);
        }

        // Its own database, schema ixverenontrack (db/start.sh loads it)
        [Fact]
        public void TrackingListsTheStatusRowsOfTheShipment()
        {
            // Seeds one shipment with two status rows in reverse date order, plus names for only
            // SCDL and SCLHR.
            Db.Exec("delete from ixverenontrack.LogFile where AWBNo = 'SCT1'; delete from ixverenontrack.AWBMaster where AWBNo = 'SCT1'; "
                + "delete from ixverenontrack.CodeMast where CodeID = 'SCDL'; delete from ixverenontrack.LocMaster where CodeID = 'SCLHR'");
            Db.Exec("insert into ixverenontrack.AWBMaster (AWBNo, Origin, Destination, NoofPieces, Weight, BillDate) values ('SCT1', 'DXB', 'LHR', 2, 7.5, '2024-03-01')");
            Db.Exec("insert into ixverenontrack.LogFile (AWBNo, TransDate, TransTime, Status, BranchCode) values ('SCT1', '2024-03-03', '18:30', 'SCDL', 'SCLHR'), ('SCT1', '2024-03-02', '09:00', 'SCPU', 'SCDXB')");
            Db.Exec("insert into ixverenontrack.CodeMast (CodeType, CodeID, CodeName) values ('STTS', 'SCDL', 'Delivered'); insert into ixverenontrack.LocMaster (CodeType, CodeID, CodeName) values ('CITY', 'SCLHR', 'London')");
            string msg;
            // Steps come back oldest first with day-first dates, and LastStts carries the latest
            // status. SCPU and SCDXB have no name rows and are shown by code.
            cl_TrackDtls[] steps = new Tracking().GetTrackDetails("SCT1", out msg).TrackDtls;
            Assert.Equal(new[] { "02/03/2024", "03/03/2024" }, steps.Select(s => s.TranDate).ToArray());
            Assert.Equal(new[] { "SCT1", "01/03/2024", "SCDL", "SCPU", "SCDXB" }, new[] { steps[0].ShipNumb, steps[0].ShipDate, steps[0].LastStts, steps[0].SttsDesc, steps[0].SttnDesc });
            Assert.Equal(new[] { "Delivered", "London" }, new[] { steps[1].SttsDesc, steps[1].SttnDesc });
            // An unknown shipment gives null.
            Assert.Null(new Tracking().GetTrackDetails("SCT-NONE", out msg));
        }

        [Fact]
        public void BulkTrackingUploadIsReadBackByBatch()
        {
            string msg;
            Tracking tracking = new Tracking();
            // Upload returns a batch number, which is read back by batch and user.
            string strBatch = tracking.UploadBulkTrackingData(new List<BultkTrackingImportFormat> { new BultkTrackingImportFormat { AwbNo = "SCB1", AgentCode = "DHL", PkgID = "SCB1-1" },
                new BultkTrackingImportFormat { AwbNo = "SCB2", AgentAwb = "U-2" } }, Db.Use(), "u4", out msg);
            Assert.NotEqual("", strBatch);
            var back = tracking.SelectBulkTrackingUploadBatchDetails(Db.Use(), strBatch, "u4", "", out msg).Where(b => b.AwbNo.StartsWith("SCB")).ToList();
            Assert.Equal(new[] { "SCB1", "DHL", "SCB1-1", "SCB2", "U-2" }, new[] { back[0].AwbNo, back[0].AgentCode, back[0].PkgID, back[1].AwbNo, back[1].AgentAwb });

            // A list with a blank number is refused as a whole: an empty batch, the message, and
            // SCB3 not stored.
            Assert.Equal("", tracking.UploadBulkTrackingData(new List<BultkTrackingImportFormat> { new BultkTrackingImportFormat { AwbNo = "SCB3" }, new BultkTrackingImportFormat { AwbNo = " " } }, Db.Use(), "u4", out msg));
            Assert.Equal("AWB Reference Not Found", msg);
            Assert.Empty(Db.Rows("select * from BulkUploadTrack where AwbNo = 'SCB3'").Rows);
        }

        // The rating API is the stand-in of stubs/UpsRateStandIn.cs
        [Fact]
        public void UpsRateCheckReplacesTheAwbsInitialCharges()
        {
            UpsRateStandIn.StartIfLocal(GlobalClass.UPSRateUrl);
            foreach (string strAwb in new[] { "SCU1", "SCU2" })
            {
                Awb(strAwb, 6.5);
                // Each waybill gets 6.5 kg, sector US and one "old" charge row.
                Db.Exec("delete from AWBDetail where AWBNo = '" + strAwb + "'; delete from AWBAgentOtherChargesInitial where AWBNo = '" + strAwb + "'");
                Db.Exec("update AWBMaster set Sector = 'US' where AWBNo = '" + strAwb + "'");
                Db.Exec("insert into AWBAgentOtherChargesInitial (AWBNo, OtherChargesDesc) values ('" + strAwb + "', 'old')");
            }
            // SCU1 has a full US address; SCU2 has neither country nor zip code.
            Db.Exec("insert into AWBDetail (AWBNo, Consignee, ConsigneeCity, ConsigneeCountry, ConsigneeZipCode) values ('SCU1', 'Cons Inc', 'New York', 'US', '10001'), ('SCU2', 'Cons', 'Paris', '', '')");
            string msg;
            // A successful rate replaces the old row with two rows: one with product short name
            // 110971, and a remote area charge of 130 on 10 kg charged weight, carrying the zip
            // and country.
            Assert.True(new UPSRateService().RequestRateForUPS("u1", "SCU1", out msg), msg);
            var rows = Db.Rows("select OtherChargesDesc, ProductShortName, OtherChargesAmt, ChargeWght, AgentCode, Zip, Cn from AWBAgentOtherChargesInitial where AWBNo = 'SCU1' order by OtherChargesAmt nulls first").Rows;
            Assert.Equal(2, rows.Count);
            Assert.Equal("110971", rows[0]["ProductShortName"]);
            Assert.Equal(new object[] { "REMOTE AREA DELIVERY", DBNull.Value, 130m, 10m, "US", "10001", "US" }, rows[1].ItemArray);

            // A rejected request puts the HTTP 400 text in msg and leaves the old charge row in
            // place.
            Assert.False(new UPSRateService().RequestRateForUPS("u1", "SCU2", out msg));
            Assert.Contains("(400) Bad Request", msg);
            Assert.Equal("old", Db.Rows("select OtherChargesDesc from AWBAgentOtherChargesInitial where AWBNo = 'SCU2'").Rows[0][0]);
        }
    }
}
