/*
 * Checks that BookingServices.insertComplaint refuses a complaint whose date is empty, reporting
 * "Invalid Complaint Date" in the response.
 */
using SeldaRix;
using Xunit;

namespace Backend.Tests
{
    public class BookingTests
    {
        [Fact]
        public void ComplaintWithoutDateIsRefused()
        {
            BookingResponse resp;
            bool ok = new BookingServices().insertComplaint(new tbl_CoReg { cl_CoDate = "", cl_ClientCode = "C1" },
                new GlobalClass.UserCredentials { UserID = "u1" }, Db.Use(), out resp);
            Assert.False(ok);
            Assert.Equal("Invalid Complaint Date", resp.ErrorMessage);
        }
    }
}
