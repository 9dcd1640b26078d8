/*
 * Drives the Masters and CustomerMast services against the test schema, first deleting the fixed
 * keys they use so that reruns start clean. Masters checks the login carried in each request
 * before writing a code row. CustomerMast saves, searches, reads and edits a customer and logs
 * each change.
 */
using SeldaRix;
using Xunit;

namespace Backend.Tests
{
    public class MasterTests
    {
        [Fact]
        public void CodeMasterIsSavedBehindTheLogin()
        {
            Db.Exec("delete from IConnectUsermast where UserId = 'mst1'");
            Db.Exec("insert into IConnectUsermast (UserId, PassWord, UserType, IsEnable) values ('mst1', 'pw1', 'A', 1)");
            Db.Exec("delete from CodeMast where CodeType = 'TST'");
            Masters masters = new Masters();
            tbl_CodeMast code = new tbl_CodeMast { cl_CodeType = "TST", cl_CodeID = "T1", cl_CodeName = "First", cl_Amt1 = "2.5", cl_EffectDate = "31/01/2024" };

            // A wrong password and an unknown user get different messages, and neither writes a
            // row.
            Assert.Equal("Invalid Password", masters.insert(new MastersRequest { UserID = "mst1", Password = "bad", RequestData = code }).Message);
            Assert.Equal("Invalid User", masters.insert(new MastersRequest { UserID = "nobody", Password = "pw1", RequestData = code }).Message);
            Assert.Empty(Db.Rows("select * from CodeMast where CodeType = 'TST'").Rows);

            // The user ID is given as MST1 here and still logs in as mst1.
            Assert.Equal("SUCCESS", masters.insert(new MastersRequest { UserID = "MST1", Password = "pw1", RequestData = code }).Message);
            code.cl_CodeName = "Second";
            Assert.Equal("SUCCESS", masters.update(new MastersRequest { UserID = "mst1", Password = "pw1", RequestData = code }).Message);
            var row = Db.Rows("select CodeName, Amt1, EffectDate from CodeMast where CodeType = 'TST' and CodeID = 'T1'").Rows[0];
            Assert.Equal("Second", row["CodeName"]);
            // The strings "2.5" and "31/01/2024" are stored as decimal 2.5 and 31 January, with
            // the day read first.
            Assert.Equal(2.5m, row["Amt1"]);
            Assert.Equal(new System.DateTime(2024, 1, 31), row["EffectDate"]);

            Assert.Equal("SUCCESS", masters.delete(new MastersRequest { UserID = "mst1", Password = "pw1", RequestData = code }).Message);
            Assert.Empty(Db.Rows("select * from CodeMast where CodeType = 'TST'").Rows);
        }

        [Fact]
        public void CustomerIsCreatedFoundAndEdited()
        {
            Db.Exec("delete from CustomerMast where CustCode = '9001'");
            Db.Exec("delete from UserWork where trcd = 'CLI' and trno = '9001'");
            CustomerMast customers = new CustomerMast();
            CustomerCreationResponse resp;
            string msg;
            Assert.True(customers.insert(new tbl_CustomerMast { cl_CustCode = "9001", cl_CustName = "O'Neil Cargo", cl_CPerson = "Ann", cl_SignDate = "01/02/2024", cl_Active = "1" }, Db.Use(), "u1", out resp));

            // The filter is raw SQL, so its apostrophe is doubled, while the saved name keeps a
            // single quote.
            Assert.Single(customers.selectAll("CustName like 'o''neil%'", "9001", out msg).customerList);
            Assert.Empty(customers.selectAll("CustName like 'Zz%'", "9001", out msg).customerList);
            tbl_CustomerMast found = customers.selectDetails("9001", "", out msg);
            Assert.Equal("O'Neil Cargo", found.cl_CustName);
            Assert.Equal("2024/02/01", found.cl_SignDate);

            // The update gives only the name, yet the contact person read back afterwards is still
            // Ann.
            Assert.True(customers.update(new tbl_CustomerMast { cl_CustCode = "9001", cl_CustName = "O'Neil Ltd" }, Db.Use(), "u1", out resp));
            Assert.Equal("O'Neil Ltd", customers.selectDetails("9001", "", out msg).cl_CustName);
            Assert.Equal("Ann", customers.selectDetails("9001", "", out msg).cl_CPerson);
            // Insert and update each log one UserWork row under CLI with the customer code.
            Assert.Equal(2, Db.Rows("select * from UserWork where trcd = 'CLI' and trno = '9001'").Rows.Count);
            Assert.Null(customers.selectDetails("NO-SUCH", "", out msg));
            // An unknown code gives null and this message.
            Assert.Equal("Account information not found", msg);
        }
    }
}
