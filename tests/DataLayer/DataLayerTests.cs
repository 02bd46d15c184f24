/*
 * Runs data classes built on clDataModule against a real SQL Server process. The fixture starts
 * SqlServer.dll on a free loopback port with DataLayer.sql, then writes the shared connection
 * string. Each DataModuleTests instance fills the stored-procedure parameters and sets the session
 * globals before its test runs. Units picks a procedure by name, sets its parameters and reads the
 * returned row through dicCurrData. The tests check the saved row, the outputs and the session
 * values the procedure stores, and how procedure errors and server exceptions reach ErrorNumber,
 * ErrorMessage and ErrorMessageBase.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.IO;
using System.Net;
using System.Net.Sockets;
using alrato.DeskTop.DataLayer;
using Xunit;

namespace Enterprise.Tests.DataLayer
{
    /// <summary>Starts the SQL Server stand-in on a free port with DataLayer.sql and points the session's connection at it.</summary>
    public class SqlServerFixture : IDisposable
    {
        readonly Process server;
        readonly string dataDir = Path.Combine(Path.GetTempPath(), "dl-" + Guid.NewGuid().ToString("N"));

        public SqlServerFixture()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory, root = bin;
            while (!File.Exists(Path.Combine(root, "Enterprise.sln"))) root = Path.GetDirectoryName(root);
            // Matches the server build to the test build: a path containing "Debug" picks Debug
            // output, any other picks Release.
            string config = bin.Contains("Debug") ? "Debug" : "Release";
            string dll = Path.Combine(root, "stubs", "SqlServer", "bin", config, "net10.0", "SqlServer.dll");
            // Port 0 lets the OS choose a free loopback port; the listener is stopped at once so
            // the server process can bind that number.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            server = Process.Start(new ProcessStartInfo("dotnet",
                $"\"{dll}\" --port {port} --data \"{dataDir}\" --password Test-1 --db eFactor --script \"{Path.Combine(root, "tests", "DataLayer", "DataLayer.sql")}\"")
            { UseShellExecute = false, RedirectStandardOutput = true });
            // Blocks until the server writes its first line; a server that did not report
            // "listening" fails the fixture before any test runs.
            string line = server.StandardOutput.ReadLine();
            Assert.StartsWith("listening", line);
            // ConnectionString is cleared and refilled in place; Pooling=false keeps no pooled
            // connection to a server that Dispose kills.
            alrato.Global.cVariable.ConnectionString.Clear().Append($"Data Source=127.0.0.1,{port};Initial Catalog=eFactor;User ID=sa;Password=Test-1;Pooling=false");
        }

        public void Dispose()
        {
            // The server is killed and awaited before its data directory is deleted.
            server.Kill();
            server.WaitForExit();
            Directory.Delete(dataDir, true);
        }
    }

    /// <summary>A data class as eFactor's are written (cEntityUnits).</summary>
    class Units : clDataModule
    {
        /// <summary>
        /// Exposes the row the last procedure call returned, by column name.
        /// </summary>
        public object this[string column] => dicCurrData[column];

        public void GetData(DataTable Table)
        {
            ActiveProcedure = "EntityUnitsTbl";
            CallStoreProcedure(Table);
        }

        public void UpdateData(byte _TypeCall, object Sn, int iCode, string sName)
        {
            ActiveProcedure = "EntityUnitsUpdate";
            SetParam("@TypeCall", _TypeCall);
            SetParam("@Sn", Sn);
            SetParam("@iCode", iCode);
            // Trimming here is why " Box " is stored and read back as "Box".
            SetParam("@sName", sName.Trim());
            CallStoreProcedure(null, false, true);
        }
    }

    public class DataModuleTests : IClassFixture<SqlServerFixture>
    {
        public DataModuleTests(SqlServerFixture f)
        {
            // xUnit builds a new instance per test, so this runs before every test and resets
            // IDSystem to 23 after the second test sets it to 1.
            var (isError, sError, sDetail) = cVariable.FillParameterSP();
            Assert.False(isError, sError + " " + sDetail);
            alrato.Global.cVariable.IDSystem = 23;
            alrato.Global.cVariable.SnUser = 3;
            alrato.Global.cVariable.IDCompany = 7;
            alrato.Global.cVariable.MAC = "00-11-22 ";
            alrato.Global.cVariable.SnLogin = 9;
        }

        [Fact]
        public void ProcedureSavesWithSessionParametersAndReturnsRowAndOutputs()
        {
            var units = new Units();
            // With Sn 0 the procedure inserts and returns a positive Sn; Sn comes back as int but
            // the row column is short, hence the (short)(int) casts. IDCompany 7, SnUser 3 and the
            // MAC, trimmed, are the values set in the constructor.
            units.UpdateData(1, 0, 5, " Box ");
            Assert.Equal(0, units.ErrorNumber);
            Assert.Equal(string.Empty, units.ErrorMessage);
            Assert.True((int)units.Sn > 0);
            Assert.Equal((short)(int)units.Sn, units["Sn"]);
            Assert.Equal("Box", units["sName"]);
            Assert.Equal((short)7, units["IDCompany"]);
            Assert.Equal((short)3, units["SnUser"]);
            Assert.Equal("00-11-22", units["sMAC"]);
            // The same instant as sDateNow, 1402/05/12 10:30, written as the digits 1402 05 12 10
            // 30; the call also refreshes sDateNow and sCurrDay.
            Assert.Equal(140205121030L, units.iDateRunQuery);
            Assert.Equal("1402/05/12 10:30", alrato.Global.cVariable.sDateNow.ToString());
            Assert.Equal("1402/05/12", alrato.Global.cVariable.sCurrDay.ToString());

            var dt = new DataTable();
            // Reads the table through the common data path, so the row is confirmed in the
            // database and not just in the module's row dictionary.
            cVariable.obCmn.GetCmnData("EntityUnitsTbl", dt);
            Assert.Contains(dt.Rows.Cast<DataRow>(), r => (short)r["Sn"] == (short)(int)units.Sn && (string)r["sName"] == "Box");
        }

        [Fact]
        public void ProcedureErrorsReachErrorNumberAndMessage()
        {
            var units = new Units();
            units.UpdateData(1, 0, 8, "Kg");
            // A second save with iCode 8 is refused by the procedure: error 1, its message text,
            // and ActiveControl naming the iCode field.
            units.UpdateData(1, 0, 8, "Kilo");
            Assert.Equal(1, units.ErrorNumber);
            Assert.Equal("کد 8 تکراری است", units.ErrorMessage);
            Assert.Equal("iCode", units.ActiveControl);

            // A RAISERROR comes back as a SqlException, which clDataModule turns into 1000000.
            alrato.Global.cVariable.IDSystem = 1;
            // IDSystem 1 makes the server raise an error containing "session not set";
            // ErrorMessageBase keeps that text and ErrorMessage gets the module's fixed message.
            units.UpdateData(1, 0, 9, "Box");
            Assert.Equal(1000000, units.ErrorNumber);
            Assert.Equal("خطا در اجرای دستورات", units.ErrorMessage);
            Assert.Contains("session not set", units.ErrorMessageBase);
        }
    }
}
