/*
 * Runs the booking, pickup-scan, complaint and numbering jobs of BookingServices against a live
 * database, seeding rows with raw SQL and checking what was written with SQL queries. Customer
 * seeds a customer and the PROD, SERV and CMPL code-master entries the checks look up. Booking
 * builds a request that passes the checks, and Insert saves it and returns its reference number.
 * Each test then changes a fresh copy of that request to trigger one rule, and asserts on the
 * error message or on the rows written. Db.Use is called before each service call that takes it,
 * and GlobalClass.AC_DATABASE is a static that one test deliberately points at a wrong database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SeldaRix;
using Xunit;

namespace Backend.Tests
{
    public class BookingJobTests
    {
        /// <summary>
        /// UserID "bkgu" is the value the tests expect in CreatedBy and in the complaint log's user
        /// column. Some calls pass null here instead, to make an edit fail partway through.
        /// </summary>
        static readonly GlobalClass.UserCredentials User = new GlobalClass.UserCredentials { UserID = "bkgu", MachineID = "m1" };

        /// <summary>A new unblocked (or blocked) customer code, and the code masters the checks read.</summary>
        static string Customer(int blocked = 0)
        {
            // With blocked at 0 the customer goes through the same insert the application uses;
            // any other value is written straight into the Blocked column.
            string code = Db.Key("K");
            CustomerCreationResponse created;
            if (blocked == 0)   // made as CustomerMast.insert makes it, without a Blocked flag
                Assert.True(new CustomerMast().insert(new tbl_CustomerMast { cl_CustCode = code, cl_CustName = "Acme" }, Db.Use(), "bkgu", out created), created.ErrorMessage);
            else
                Db.Exec("insert into CustomerMast (CustCode, Blocked) values ('" + code + "', " + blocked + ")");
            // The not-exists guard makes this seed idempotent, so each call can run it again
            // without duplicating codes. The bookings and complaints send lowercase bkd, bkx and
            // bkl, and are expected to match these uppercase IDs.
            Db.Exec("insert into CodeMast (CodeType, CodeID, CodeName) select t, i, n from (values ('PROD','BKD','Documents'), ('SERV','BKX','Express'), ('CMPL','BKL','Late delivery')) v(t, i, n)"
                + " where not exists (select from CodeMast where CodeType = t and CodeID = i)");
            return code;
        }

        /// <summary>
        /// Dates are day/month/year, and origin, city and codes are lowercase, so the tests can see
        /// the conversion to dates and uppercase on save. PType CR is the case that needs neither a
        /// COP nor a COD amount.
        /// </summary>
        static tbl_BookingRegister Booking(string cust)
        {
            return new tbl_BookingRegister
            {
                cl_BookingDate = "20/05/2025", cl_BookingTime = "10:30", cl_CustCode = cust, cl_CustName = "Acme", cl_Origin = "dxb",
                cl_Destination = "auh", cl_SendersName = "Sam", cl_SendersPhone1 = "0501", cl_SendersAddress1 = "Street 1",
                cl_BookingCity = "dubai", cl_ProductType = "bkd", cl_ServiceType = "bkx", cl_PickupReadyDate = "21/05/2025",
                cl_PickupReadyTime = "09:00", cl_PickupBeforeTime = "17:00", cl_NoofShipments = "2", cl_NoofPieces = "3", cl_ShipmentWeight = "4.5", cl_PType = "CR"
            };
        }

        static string Insert(tbl_BookingRegister booking)
        {
            BookingResponse resp;
            // The service's error message is the assertion text, so a refused seed booking shows
            // why it was refused.
            Assert.True(new BookingServices().insert(booking, User, Db.Use(), out resp), resp.ErrorMessage);
            return resp.ReturnReferenceNo;
        }

        static DataRowCollection Rows(string sql) => Db.Rows(sql).Rows;

        [Fact]
        public void BookingIsCreatedWithMasterRegisterAndLog()
        {
            string cust = Customer();
            string no = Insert(Booking(cust));

            // The number carries the same "B" that is stored in BookPrefix on the master row.
            Assert.StartsWith("B", no);
            Assert.Equal(cust, Rows("select AcCode from BookingMaster where BookingNo = '" + no + "' and BookPrefix = 'B'")[0][0]);
            // Origin, product type and city come back uppercased, the weight string becomes a
            // decimal, and the day/month/year text is stored as a real date.
            var reg = Rows("select Origin, ProductType, BookingCity, CreatedBy, ShipmentWeight, BookingDate from BookingRegister where BookingRefNo = '" + no + "'")[0];
            Assert.Equal("DXB", reg["Origin"]);
            Assert.Equal("BKD", reg["ProductType"]);
            Assert.Equal("DUBAI", reg["BookingCity"]);
            Assert.Equal("bkgu", reg["CreatedBy"]);
            Assert.Equal(4.5m, reg["ShipmentWeight"]);
            Assert.Equal(new DateTime(2025, 5, 20), reg["BookingDate"]);
            // Creation writes exactly one log row, with status CRD at the origin branch. BagNo
            // holds the customer code and CrSystem holds ONLINE.
            var log = Rows("select TRCD, Status, Remarks, BranchCode, BagNo, CrSystem from LogFileBooking where BOOKNo = '" + no + "'");
            Assert.Single(log);
            Assert.Equal(new object[] { "C", "CRD", "Booking Created", "DXB", cust, "ONLINE" }, log[0].ItemArray);

            // A second booking with no destination must still save.
            var b = Booking(cust);
            b.cl_Destination = null;    // not required
            Insert(b);
        }

        [Fact]
        public void BookingChecksRefuseAndWriteNothing()
        {
            // blocked is seeded with Blocked = 1; the other customer is valid, so each refusal
            // below comes from the single field that was changed.
            string blocked = Customer(1), cust = Customer();
            var cases = new List<KeyValuePair<tbl_BookingRegister, string>>();
            cases.Add(new KeyValuePair<tbl_BookingRegister, string>(Booking(blocked), "Invalid /Blocked Customer Code"));
            // "K-none" is never inserted, and it gets the same message as a blocked code.
            cases.Add(new KeyValuePair<tbl_BookingRegister, string>(Booking("K-none"), "Invalid /Blocked Customer Code"));
            var b = Booking(cust); b.cl_ProductType = "ZZZ";
            cases.Add(new KeyValuePair<tbl_BookingRegister, string>(b, "Invalid Product Code"));
            b = Booking(cust); b.cl_ServiceType = "ZZZ";
            cases.Add(new KeyValuePair<tbl_BookingRegister, string>(b, "Invalid Service Code"));
            // CH requires a cash-on-pickup amount, and none is set.
            b = Booking(cust); b.cl_PType = "CH";
            cases.Add(new KeyValuePair<tbl_BookingRegister, string>(b, "COP Amount to Mention"));
            // CD still fails even though a COP amount is given, because it needs the COD amount.
            b = Booking(cust); b.cl_PType = "CD"; b.cl_CashOnPickup = "5";
            cases.Add(new KeyValuePair<tbl_BookingRegister, string>(b, "COD Amount to Mention"));
            b = Booking(cust); b.cl_SendersPhone1 = "";
            cases.Add(new KeyValuePair<tbl_BookingRegister, string>(b, "Invalid Senders Phone"));
            // This last variant is not added to cases; it is the positive counterpart saved at the
            // end.
            b = Booking(cust); b.cl_SendersPhone1 = ""; b.cl_SendersMobile = "0555";
            foreach (var c in cases)
            {
                BookingResponse resp;
                Assert.False(new BookingServices().insert(c.Key, User, Db.Use(), out resp));
                Assert.Equal(c.Value, resp.ErrorMessage);
            }
            // None of the refused requests may leave a register row for either customer.
            Assert.Empty(Rows("select * from BookingRegister where CustCode in ('" + blocked + "', '" + cust + "')"));
            Insert(b); // a mobile number stands in for the phone
        }

        [Fact]
        public void BookingIsEditedUpdatedCancelledAndDeleted()
        {
            var svc = new BookingServices();
            BookingResponse resp;
            var b = Booking(Customer());
            string no = Insert(b);
            // A fresh request carrying the saved reference number, so the edit targets the
            // existing booking.
            b = Booking(b.cl_CustCode);
            b.cl_BookingRefNo = no;
            b.cl_ShipmentWeight = "7.25";
            Assert.True(svc.updateDetails(b, User, Db.Use(), out resp));
            // a failed edit or cancel leaves the booking unlocked for the next one
            string probe = "set lock_timeout = '2s'; update BookingRegister set PRemarks = PRemarks where BookingRefNo = '" + no + "'";
            // A null user makes the edit fail after it has reached the booking. The probe's
            // lock_timeout turns a lingering row lock into an error after two seconds instead of a
            // hang.
            Assert.False(svc.updateDetails(b, null, Db.Use(), out resp));
            // Db.Exec is expected to return the affected-row count, so 1 means the probe got the
            // row without waiting.
            Assert.Equal(1, Db.Exec(probe));
            Assert.False(svc.updateasDelete(b, null, Db.Use(), out resp));
            Assert.Equal(1, Db.Exec(probe));
            b.cl_ShipmentWeight = "8";
            // update takes no user, and it must still write the new weight.
            Assert.True(svc.update(b, Db.Use(), out resp));
            Assert.Equal(8m, Rows("select ShipmentWeight from BookingRegister where BookingRefNo = '" + no + "'")[0][0]);

            b.cl_Cancelled = "Y";
            b.cl_CancelReason = "not needed";
            Assert.True(svc.updateasDelete(b, User, Db.Use(), out resp));
            Assert.Equal("not needed", Rows("select CancelReason from BookingRegister where BookingRefNo = '" + no + "' and Cancelled = 'Y'")[0][0]);
            // The SQL string concatenation gives, for example, "C" + "CRD" + ":" + "Booking
            // Created" = "CCRD:Booking Created". Edits are logged under the same C/CRD codes, and
            // a cancel is logged as U/CAN. Ordering by ID keeps the creation row first.
            var log = Rows("select TRCD || Status || ':' || Remarks from LogFileBooking where BOOKNo = '" + no + "' order by ID");
            Assert.Equal(new[] { "CCRD:Booking Created", "CCRD:Booking Edited", "UCAN:Booking Cancelled" }, new[] { log[0][0], log[1][0], log[2][0] });

            // a cancelled booking can be neither edited nor cancelled again
            Assert.False(svc.updateDetails(b, User, Db.Use(), out resp));
            Assert.Equal("Cancelled /Pickup Done Against this Booking No", resp.ErrorMessage);
            // A second cancel of a cancelled booking is refused as well.
            Assert.False(svc.updateasDelete(b, User, Db.Use(), out resp));

            // delete needs only the reference number. A second delete of the same number returns
            // false.
            Assert.True(svc.delete(new tbl_BookingRegister { cl_BookingRefNo = no }, out resp));
            Assert.Empty(Rows("select * from BookingRegister where BookingRefNo = '" + no + "'"));
            Assert.False(svc.delete(new tbl_BookingRegister { cl_BookingRefNo = no }, out resp));
        }

        [Fact]
        public void PickedUpBookingCannotBeEdited()
        {
            var b = Booking(Customer());
            b.cl_BookingRefNo = Insert(b);
            // Setting PickupDone directly is enough to block edits, with the same message a cancel
            // produces.
            Db.Exec("update BookingRegister set PickupDone = 1 where BookingRefNo = '" + b.cl_BookingRefNo + "'");
            BookingResponse resp;
            Assert.False(new BookingServices().updateDetails(b, User, Db.Use(), out resp));
            Assert.Equal("Cancelled /Pickup Done Against this Booking No", resp.ErrorMessage);
        }

        [Fact]
        public void BookingIsRead()
        {
            var b = Booking(Customer());
            b.cl_ReceiversName = "Rob";
            string no = Insert(b);
            BookingResponse resp;
            tbl_BookingRegister found = new BookingServices().select(no, "", Db.Use(), out resp);
            // A found booking reports status 1 and ErrorCode "0". Its dates are read back as
            // year/month/day text, not in the day/month/year form they were sent in.
            Assert.Equal(1, resp.status);
            Assert.Equal("2025/05/20", found.cl_BookingDate);
            Assert.Equal("2025/05/21", found.cl_PickupReadyDate);
            Assert.Equal("Rob", found.cl_ReceiversName);
            Assert.Equal("3", found.cl_NoofPieces);

            // An empty pickup-ready date is stored as nothing, and it reads back as null rather
            // than as a date.
            b.cl_PickupReadyDate = "";
            found = new BookingServices().select(Insert(b), "", Db.Use(), out resp);
            Assert.Equal(new[] { "0", "2025/05/20", null }, new[] { resp.ErrorCode, found.cl_BookingDate, found.cl_PickupReadyDate });

            // An unknown reference returns null and ErrorCode "1".
            Assert.Null(new BookingServices().select("B-none", "", Db.Use(), out resp));
            Assert.Equal("1", resp.ErrorCode);
        }

        [Fact]
        public void PickupScansAreLoggedPerBooking()
        {
            // b2 extends b1, so the single LIKE query below finds both scans and nothing from
            // other runs.
            string b1 = Db.Key("TB"), b2 = b1 + "X", msg;
            var scans = new List<cl_ManifestData>
            {
                new cl_ManifestData { Tr_Cod = "C", AWB_No = b1, TrDate = "22/05/2025", TrTime = "11:15 ", TrStts = "PKD", Remrks = "picked", CrCode = "CR1", BrCode = "DXB", CrtdBy = "s1" },
                new cl_ManifestData { Tr_Cod = "C", AWB_No = " ", TrStts = "PKD" },
                new cl_ManifestData { Tr_Cod = "C", AWB_No = b2, TrDate = "22/05/2025", TrTime = "11:20", TrStts = "PKA", CrCode = "CR2", BrCode = "SHJ" }
            };
            // The middle scan has a blank AWB and is expected to be skipped, so only two rows are
            // logged.
            Assert.True(new BookingServices().BookingStatusUpdation(scans, Db.Use(), "hub1", out msg), msg);
            var rows = Rows("select BOOKNo, TransDate, TransTime, Status, Remarks, Courier, BranchCode, CreatedBy, Active from LogFileBooking where BOOKNo like '" + b1 + "%' order by BOOKNo");
            Assert.Equal(2, rows.Count);
            // The trailing space on the time is trimmed. CreatedBy takes the "hub1" argument
            // rather than the scan's CrtdBy, and Active is Y.
            Assert.Equal(new object[] { b1, new DateTime(2025, 5, 22), "11:15", "PKD", "picked", "CR1", "DXB", "hub1", "Y" }, rows[0].ItemArray);
            Assert.Equal("PKA", rows[1]["Status"]);

            // no usable row: nothing to save
            Assert.False(new BookingServices().BookingStatusUpdation(new List<cl_ManifestData> { new cl_ManifestData { AWB_No = "" } }, Db.Use(), "hub1", out msg));
            // When every row is skipped, the job returns false with "Error In Save".
            Assert.Equal("Error In Save", msg);
        }

        /// <summary>
        /// A complaint that passes the checks. Its lowercase root "bkl" must match the seeded CMPL
        /// code, and it is sent with status OP.
        /// </summary>
        static tbl_CoReg Complaint(string cust)
        {
            return new tbl_CoReg
            {
                cl_CoDate = "20/05/2025", cl_ClientCode = cust, cl_CType = "S", cl_Root = "bkl", cl_complaint = "Two days late", cl_CustName = "Acme",
                cl_cPerson = "Ann", cl_email = "ann@x.com", cl_AWBNO = "A1", cl_Status = "OP", cl_Lev = "1"
            };
        }

        [Fact]
        public void ComplaintIsRegisteredHandledAndRead()
        {
            var svc = new BookingServices();
            BookingResponse resp;
            string cust = Customer();
            var c = Complaint(cust);
            Assert.True(svc.insertComplaint(c, User, Db.Use(), out resp), resp.ErrorMessage);
            string no = resp.ReturnReferenceNo;
            // A new complaint is stored with status QR whatever status was sent, and with its root
            // uppercased.
            Assert.Equal(new object[] { "QR", "BKL" }, Rows("select Status, Root from CoReg where CoReg = '" + no + "' and ClientCode = '" + cust + "'")[0].ItemArray);

            c.cl_Remarks = "Chased";
            c.cl_Status = "QR";
            // An update may not leave the status at QR, and moving it to CC requires an action
            // text, so the two refusals come in this order.
            Assert.False(svc.updateComplaintDetails(c, User, Db.Use(), out resp));
            Assert.Equal("Please Mention Status", resp.ErrorMessage);
            c.cl_Status = "CC";
            Assert.False(svc.updateComplaintDetails(c, User, Db.Use(), out resp));
            Assert.Equal("Please mention the Action", resp.ErrorMessage);
            c.cl_Act = "Refunded";
            // a failed update leaves the complaint unlocked for the next one
            Assert.False(svc.updateComplaintDetails(c, null, Db.Use(), out resp));
            Assert.Equal(1, Db.Exec("set lock_timeout = '2s'; update CoReg set Remarks = Remarks where CoReg = '" + no + "' and ClientCode = '" + cust + "'"));
            Assert.True(svc.updateComplaintDetails(c, User, Db.Use(), out resp), resp.ErrorMessage);

            tbl_CoReg found = svc.selectComplaint(no, "", Db.Use(), out resp);
            Assert.Equal(new[] { "2025/05/20", "CC", "Refunded", "Chased" }, new[] { found.cl_CoDate, found.cl_Status, found.cl_Act, found.cl_Remarks });

            GlobalClass.AC_DATABASE = "nosuch"; // left by an earlier request for another database
            // selectAllLog is given the database name explicitly, and it must read from that
            // database even though AC_DATABASE now names one that does not exist.
            tbl_ComplaintLogView[] log = svc.selectAllLog(no, Db.Name);
            // The log lists the newest entry first. The registration entry comes last, with status
            // QR, the CMPL code's name as its description, and the creating user.
            Assert.Equal(3, log.Length);
            Assert.Equal(new[] { "Refunded", "Chased", "Two days late" }, new[] { log[0].cl_Remarks, log[1].cl_Remarks, log[2].cl_Remarks });
            Assert.Equal("QR", log[2].cl_Status);
            Assert.Equal("Late delivery", log[2].cl_Descr);
            Assert.Equal("bkgu", log[2].cl_Userid);

            c.cl_Root = "ZZZ";
            // An unknown root is refused on insert with its own message.
            Assert.False(svc.insertComplaint(c, User, Db.Use(), out resp));
            Assert.Equal("Invalid Complaint Code", resp.ErrorMessage);
        }

        [Fact]
        public void NumbersFollowTheHighestOfTheirSeries()
        {
            var svc = new BookingServices();
            // Substring(1) drops the "B" prefix. If the call returns B100, then book is 100 and
            // the rows inserted are B109, BX150 and Q160.
            long book = long.Parse(svc.getNewBookNo("x", Db.Use(), null, null).BookingNo.Substring(1));
            Db.Exec("insert into BookingMaster (BookingNo) values ('B" + (book + 9) + "'), ('BX" + (book + 50) + "'), ('Q" + (book + 60) + "')");
            // Only "B" followed by digits counts toward the series, so in the example the next
            // number is B110, not one past BX150 or Q160.
            Assert.Equal("B" + (book + 10), svc.getNewBookNo("x", Db.Use(), null, null).BookingNo);

            long duty = long.Parse(svc.getNewDutyInvoiceNo("ZQ1", "D", Db.Use(), null, null).BookingNo.Substring(2));
            Db.Exec("insert into DutyInvoiceMast (InvNo) values ('ZQ" + (duty + 4) + "'), ('ZR" + (duty + 50) + "'), ('ZQX" + (duty + 60) + "')");
            // "ZQ1" and "ZQ77" both lead to the ZQ series, so only the first two characters choose
            // it. ZR rows and ZQX rows do not raise the number: ZQ(duty + 4) is followed by
            // ZQ(duty + 5).
            Assert.Equal("ZQ" + (duty + 5), svc.getNewDutyInvoiceNo("ZQ77", "D", Db.Use(), null, null).BookingNo);
            // A prefix shorter than two characters gets Code "0" instead of a number.
            Assert.Equal("0", svc.getNewDutyInvoiceNo("Z", "D", Db.Use(), null, null).Code);

            long co = long.Parse(svc.getNewComplaintNo("x", Db.Use(), null, null).BookingNo);
            // Complaint numbers have no prefix, so "X" + co is ignored and the numeric row co + 2
            // makes the next one co + 3.
            Db.Exec("insert into CoReg (CoReg) values ('" + (co + 2) + "'), ('X" + co + "')");
            Assert.Equal((co + 3).ToString(), svc.getNewComplaintNo("x", Db.Use(), null, null).BookingNo);
        }

        [Fact]
        public void BookingSeriesAndLogRowsAreWritten()
        {
            var svc = new BookingServices();
            string own = Customer(), plain = Customer(), msg;
            // Only own has its own Booking_Series row. plain has none, so its number is expected
            // on the row with an empty custcode.
            Db.Exec("insert into Booking_Series (BOOKType, CustType, custcode) values ('IConnect', 'ICO', '" + own + "')");
            // A random seven-digit value, so the BOOKSrNoC lookups below match only this run's
            // rows.
            int n = new Random().Next(1000000, 9000000);
            Assert.True(svc.updateNextBookingNO(own, n.ToString(), null, null, out msg), msg);
            Assert.True(svc.updateNextBookingNO(plain, (n + 1).ToString(), null, null, out msg), msg);
            Assert.Single(Rows("select * from Booking_Series where BOOKSrNoC = " + n + " and custcode = '" + own + "' and active = 'Y'"));
            Assert.Single(Rows("select * from Booking_Series where BOOKSrNoC = " + (n + 1) + " and custcode = ''"));
            // A non-numeric serial such as "B14" is refused.
            Assert.False(svc.updateNextBookingNO(own, "B14", null, null, out msg));

            string no = Db.Key("TL");
            // The log update receives the day/month/year text and is expected to store it as a
            // date.
            Assert.True(svc.BookingLogUpdate(new tbl_BookingLogDetails { cl_BookingRefNo = no, cl_TransDate = "20/05/2025", cl_TransTime = "10:30", cl_StatusCode = "PRD", cl_CreatedBy = "bkgu" }, null, null));
            Assert.Equal(new object[] { new DateTime(2025, 5, 20), "PRD", "bkgu" }, Rows("select TransDate, StatusCode, CreatedBy from BookingLogDetails where BookingRefNo = '" + no + "'")[0].ItemArray);

            // TestDataByInsert takes no database argument, so the connection has to be chosen
            // first.
            Db.Use();
            Assert.True(svc.TestDataByInsert("it's " + no));
            // The apostrophe in the input is stored as a backtick.
            Assert.Single(Rows("select * from tempData where sqlstr = 'it`s " + no + "'"));
        }
    }
}
