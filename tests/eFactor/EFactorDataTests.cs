/*
 * Runs data-layer tests of the eFactor classes against a live database server process. A shared
 * fixture starts that server with the eFactor script and points the global connection string at
 * it. It then reads the stored-procedure parameters and logs the admin in, so every test in the
 * "eFactor" collection runs with that session and company 1 in global state. Tests add, edit and
 * delete units and customers, save, read, confirm and export an invoice, and query the dashboard,
 * checking error numbers and the shared base-data tables. Saved invoices stay in the shared
 * database, so tests find theirs by number and serial.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using alrato.DeskTop.eFactor;
using Xunit;
using static alrato.DeskTop.Global.cFunctions;

namespace Enterprise.Tests.eFactor
{
    /// <summary>
    /// The SQL Server stand-in loaded with eFactor's database script (as tests/DataLayer's fixture
    /// starts it), the parameter catalogue read, and the seeded admin's session in company 1.
    /// </summary>
    public class EFactorDatabaseFixture : IDisposable
    {
        /// <summary>
        /// Kept so Dispose can stop the server when the collection finishes.
        /// </summary>
        readonly Process server;
        /// <summary>
        /// A fresh folder under the temp directory for each fixture, passed to the server as
        /// --data, so runs never share database files; Dispose deletes it recursively.
        /// </summary>
        readonly string dataDir = Path.Combine(Path.GetTempPath(), "ef-" + Guid.NewGuid().ToString("N"));

        public EFactorDatabaseFixture()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory, root = bin;
            while (!File.Exists(Path.Combine(root, "Enterprise.sln"))) root = Path.GetDirectoryName(root);
            // Picks the Debug or Release build of the server to match the test build, judged only
            // by whether the binary path contains "Debug".
            string dll = Path.Combine(root, "stubs", "SqlServer", "bin", bin.Contains("Debug") ? "Debug" : "Release", "net10.0", "SqlServer.dll");
            // Binding port 0 makes the OS assign a free loopback port; the port is read and the
            // listener stopped so the server can bind it.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            // The server gets the port, data folder, sa password, database name and the
            // eFactor.sql script to load; stdout is redirected so the fixture can wait on its
            // first line.
            server = Process.Start(new ProcessStartInfo("dotnet",
                $"\"{dll}\" --port {port} --data \"{dataDir}\" --password Test-1 --db eFactor --script \"{Path.Combine(root, "alrato.DeskTop.eFactor", "Database", "eFactor.sql")}\"")
            { UseShellExecute = false, RedirectStandardOutput = true });
            // Blocks until the server prints its first line, which must start with "listening"
            // before any connection is tried; otherwise the whole collection fails here.
            Assert.StartsWith("listening", server.StandardOutput.ReadLine());
            // Clear then Append rewrites the shared global StringBuilder in place instead of
            // replacing it; pooling is off.
            alrato.Global.cVariable.ConnectionString.Clear().Append($"Data Source=127.0.0.1,{port};Initial Catalog=eFactor;User ID=sa;Password=Test-1;Pooling=false");
            // Reading the parameter catalogue needs the connection string above, so this order
            // can't be swapped.
            var (isError, sError, sDetail) = alrato.DeskTop.DataLayer.cVariable.FillParameterSP();
            Assert.False(isError, sError + " " + sDetail);
            // These globals are set before the login call below runs.
            alrato.Global.cVariable.IDSystem = 23;
            alrato.Global.cVariable.sVersion = "1.0.0";
            alrato.Global.cVariable.MAC = "00-11-22";
            var login = new cLogin();
            // The password is passed through EncryptString before GetData, as every login in these
            // tests does.
            login.GetData("admin", alrato.Global.cFunctions.EncryptString("admin"), 0);
            Assert.Equal(0, login.ErrorNumber);
            // Copies the session out of the login object into globals so later data calls run as
            // this user in company 1; RunAfterLogin is called only after all of them are set.
            alrato.Global.cVariable.SnUser = login.SnUser;
            alrato.Global.cVariable.iBitUser = login.iBitUser;
            alrato.Global.cVariable.SnLogin = login.SnLogin;
            alrato.Global.cVariable.IDCompany = 1;
            alrato.DeskTop.Global.cFunctions.RunAfterLogin();
        }

        public void Dispose()
        {
            // WaitForExit after Kill makes sure the process has ended before its data folder is
            // deleted.
            server.Kill();
            server.WaitForExit();
            Directory.Delete(dataDir, true);
        }
    }

    /// <summary>
    /// One fixture instance is created for every test class marked with this collection, and xUnit
    /// runs those classes one after another rather than in parallel.
    /// </summary>
    [CollectionDefinition("eFactor")]
    public class EFactorCollection : ICollectionFixture<EFactorDatabaseFixture> { }

    [Collection("eFactor")]
    public class EFactorDataTests
    {
        [Fact]
        public void LoginTakesTheRightPasswordAndRefusesAWrongOne()
        {
            var login = new cLogin();
            login.GetData("admin", alrato.Global.cFunctions.EncryptString("admin"), 0);
            Assert.Equal(0, login.ErrorNumber);
            // The seeded admin is user 1, gets a positive login serial, and has at least one of
            // the three low bits of iBitUser set.
            Assert.Equal((short)1, login.SnUser);
            Assert.True(login.SnLogin > 0);
            Assert.NotEqual(0, login.iBitUser & 7);

            var wrong = new cLogin();
            // The same password with a changed first letter must fail: a positive ErrorNumber, a
            // message, and a user serial of 0.
            wrong.GetData("admin", alrato.Global.cFunctions.EncryptString("Admin"), 0);
            Assert.True(wrong.ErrorNumber > 0);
            Assert.NotEqual(string.Empty, wrong.ErrorMessage);
            Assert.Equal((short)0, wrong.SnUser);
        }

        [Fact]
        public void UnitIsAddedEditedAndDeletedInTheSharedTable()
        {
            var units = new cEntityUnits();
            // dtTarget and the table GetData fills are the same shared table, so each UpdateData
            // can be checked through cSetRef.
            units.dtTarget = cVariable.dsBaseData.dtEntityUnits;
            units.GetData(cVariable.dsBaseData.dtEntityUnits);
            // Row count before the test, compared after the delete to show the table is back to
            // its size.
            int n = cVariable.dsBaseData.dtEntityUnits.Rows.Count;

            // The first argument selects the operation: 1 adds with serial 0, 2 edits and 3
            // deletes the given serial; the name is sent padded with spaces and read back trimmed.
            units.UpdateData(1, 0, 9001, " جعبه ");
            Assert.Equal(0, units.ErrorNumber);
            // Sn holds a boxed int, so it is unboxed to int before narrowing to short.
            short sn = (short)(int)units.Sn;
            Assert.Equal("جعبه", cSetRef.GetEntityUnitName(sn));

            units.UpdateData(2, sn, 9001, "کارتن");
            Assert.Equal("کارتن", cSetRef.GetEntityUnitName(sn));

            // A second unit with code 9001 must be refused, and ActiveControl names the code box.
            units.UpdateData(1, 0, 9001, "تکراری");
            Assert.True(units.ErrorNumber > 0);
            Assert.Equal("textBoxCode", units.ActiveControl);

            units.UpdateData(3, sn, 9001, "کارتن");
            Assert.Equal(0, units.ErrorNumber);
            Assert.Equal(n, cVariable.dsBaseData.dtEntityUnits.Rows.Count);
            // After the delete the unit name lookup gives an empty string.
            Assert.Equal(string.Empty, cSetRef.GetEntityUnitName(sn));
        }

        [Fact]
        public void CustomerIsAddedEditedAndDeletedInTheSharedTable()
        {
            var customer = new cCustomer();
            customer.dtTarget = cVariable.dsBaseData.dtCustomer;
            customer.GetData(cVariable.dsBaseData.dtCustomer);
            // mData is changed in place and reused, so the add (1), the edit (2) after setting the
            // new Sn, and the delete (3) all send its current fields.
            var m = customer.mData;
            m.Sn = 0; m.SnRefType = 1; m.sCode = "C-9"; m.sName = "مریم"; m.sFamily = "کاظمی"; m.NationalCode = "0012345679";
            m.EconomicCode = ""; m.Tel = ""; m.Mobile = "09120000000"; m.SnCity = 1; m.sAddress = "تهران"; m.PostalCode = "1234567890"; m.sCodeBranch = "";

            customer.UpdateData(1);
            Assert.Equal(0, customer.ErrorNumber);
            int sn = (int)customer.Sn;
            // The customer name comes back as first name and family joined by a space.
            Assert.Equal("مریم کاظمی", cSetRef.GetCustomerName(sn));

            m.Sn = sn; m.sFamily = "احمدی";
            customer.UpdateData(2);
            Assert.Equal("مریم احمدی", cSetRef.GetCustomerName(sn));

            customer.UpdateData(3);
            Assert.Equal(0, customer.ErrorNumber);
            // After the delete the lookup gives "Sn->" followed by the serial, unlike units, which
            // give an empty string.
            Assert.Equal("Sn->" + sn, cSetRef.GetCustomerName(sn));
        }

        /// <summary>Lines as fmFactorUpdate sends them (iStatus 1 = added), in its table tFactor.</summary>
        internal static DataTable Lines(params (int SnEntity, double Few, double UnitPrice)[] lines)
        {
            // Each line's total is Few × UnitPrice, tax a tenth of it and net 1.1 times it; for
            // example (1, 2, 1000) gives 2000, 200 and 2200. The other amounts are zero, the
            // description is empty and every line has iStatus 1.
            DataTable t = lines.Select(l => new
            {
                Sn = 0, l.SnEntity, l.Few, l.UnitPrice, TotalPrice = (decimal)(l.Few * l.UnitPrice), FractPrice = 0m,
                Tax = (decimal)(l.Few * l.UnitPrice) / 10, LegalInc = 0m, LegalDec = 0m, NetPrice = (decimal)(l.Few * l.UnitPrice) * 1.1m,
                sscv = 0d, nw = 0d, odr = 0d, odam = 0m, olr = 0d, olam = 0m, iStatus = (byte)1, sDescription = "", AmountPaid = 0m
            }).LINQResultToDataTable();
            t.TableName = "tFactor";
            return t;
        }

        [Fact]
        public void InvoiceIsSavedReadBackConfirmedAndBuiltForTheTaxSystem()
        {
            // Loads customers into the shared table first; the invoice below is for customer 1.
            new cCustomer().GetData(cVariable.dsBaseData.dtCustomer);
            var factor = new cFactor();
            var h = factor.HeaderData;
            h.iPattern = 1; h.inty = 1; h.iTypeFactor = 1; h.iStatus = 5; h.iTypePay = 1; h.SnCust = 1; h.sNumber = "T-100";
            h.iDate = alrato.Global.cFunctions.ConvertsDateToiDate(alrato.Global.cVariable.sCurrDay.ToString());
            // Two lines: 2×1000 + 3×500 = 3500 total, and with the tenth Lines adds as tax, 3850
            // net.
            factor.UpdateData(1, 0, 0, Lines((1, 2, 1000), (2, 3, 500)));
            Assert.True(factor.ErrorNumber == 0, factor.ErrorMessage + factor.ErrorMessageBase);
            int sn = (int)factor.Sn;

            var ds = new dsFactor();
            // Mode 2 reads the saved invoice back: it fills the detail table and refreshes
            // HeaderData, which the asserts check.
            factor.GetDataFactor(2, sn, ds.dtDetail);
            Assert.Equal(2, ds.dtDetail.Rows.Count);
            Assert.Equal("T-100", factor.HeaderData.sNumber);
            Assert.Equal(1, factor.HeaderData.SnCust);

            // The number range T-100 to T-100 and dates 0 to 99999999 list this invoice; Single
            // then picks it by serial.
            factor.GetData(0, ds.dt, "T-100", "T-100", 0, 99999999, 0, 0, 0);
            var row = ds.dt.Rows.Cast<DataRow>().Single(r => (int)r["Sn"] == sn);
            Assert.Equal(3500m, row["TotalPrice"]);
            Assert.Equal(3850m, row["NetPrice"]);
            Assert.Equal("علی رضایی", row["sName"]);
            Assert.Equal("ثبت اولیه", row["sStatus"]);

            // Operation 4 confirms the invoice and takes the iDateLastOp just read; the next test
            // shows a mismatched value is refused.
            factor.UpdateData(4, sn, (long)row["iDateLastOp"], null);
            Assert.Equal(0, factor.ErrorNumber);
            factor.GetData(0, ds.dt, "T-100", "T-100", 0, 99999999, 0, 0, 0);
            row = ds.dt.Rows.Cast<DataRow>().Single(r => (int)r["Sn"] == sn);
            Assert.Equal("تایید شده", row["sStatus"]);

            DataTable master = new DataTable(), detail = new DataTable(), pay = new DataTable(), goods = new DataTable();
            // Builds the master, detail, payment and goods tables for the tax system, passing the
            // iDateLastOp re-read after the confirmation.
            factor.FillDataeFactor(0, sn, (long)row["iDateLastOp"], master, detail, pay, goods);
            Assert.Equal(0, factor.ErrorNumber);
            Assert.Equal(1, master.Rows.Count);
            Assert.Equal(2, detail.Rows.Count);
        }

        [Fact]
        public void StaleLastOperationTimeIsRefusedWithTheProcedureMessage()
        {
            var factor = new cFactor();
            var h = factor.HeaderData;
            h.iPattern = 1; h.inty = 1; h.iTypeFactor = 1; h.iStatus = 5; h.iTypePay = 1; h.SnCust = 1; h.sNumber = "T-200";
            h.iDate = alrato.Global.cFunctions.ConvertsDateToiDate(alrato.Global.cVariable.sCurrDay.ToString());
            factor.UpdateData(1, 0, 0, Lines((1, 1, 100)));
            int sn = (int)factor.Sn;

            // A last-operation time of 1 can't match the stored one, so the confirmation must fail
            // with a message.
            factor.UpdateData(4, sn, 1, null);
            Assert.True(factor.ErrorNumber > 0);
            Assert.NotEqual(string.Empty, factor.ErrorMessage);
        }

        [Fact]
        public void DashboardReturnsItsFourResultSets()
        {
            var ds = new DataSet();
            var dashboard = new cDashboard();
            // The range 0 to 99999999 covers every eight-digit iDate.
            dashboard.SetParam("@iDateMin", 0);
            dashboard.SetParam("@iDateMax", 99999999);
            dashboard.GetData(ds);
            Assert.Equal(0, dashboard.ErrorNumber);
            Assert.Equal(4, ds.Tables.Count);
            Assert.Contains("iCount", ds.Tables[0].Columns.Cast<DataColumn>().Select(c => c.ColumnName));
        }
    }
}
