/*
 * Runs privileged work through a separate helper program that this class starts elevated and talks
 * to only through files under the data folder. Each instance picks one file name (the construction
 * time in ticks) and one request id. A command method first calls PreparationHelper, then writes a
 * multi-line request into the req folder and polls the res folder for a reply file with the same
 * name. A reply is accepted only when it echoes this instance's REQID and PID and says OK;
 * resHelper carries the outcome back. An instance therefore serves one request, since a second
 * call would reuse the same file name and id.
 */
namespace BrariTia.myClass;

using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
public class GalvolinHelper
{
    /// <summary>
    /// Used for the helper's executable folder, its data folder and the process-name lookup in
    /// IsHelperRunning.
    /// </summary>
    private static string GalvolinHelperName = "GalvolinHelper";
    /// <summary>
    /// A folder beside the program; the executable GalvolinHelper.exe is looked up inside it.
    /// </summary>
    private static string ExePath = Path.Combine(
        System.Windows.Forms.Application.StartupPath,
        GalvolinHelperName
    );
    /// <summary>
    /// Holds the req and res folders that this program and the helper share.
    /// </summary>
    private static string DataPath = Path.Combine(Program.pathFile, GalvolinHelperName);
    private string reqFolder;
    private string resFolder;

    /// <summary>
    /// The same name is used for the request and the response file, so a reply is matched to its
    /// request by file name.
    /// </summary>
    private string fileReqName;

    /// <summary>
    /// "N" format gives 32 hex digits without dashes; the helper must echo it back as REQID=.
    /// </summary>
    private string reqId;

    /// <summary>
    /// Sent in each command and passed to the helper as its start argument; IsOkRes also requires
    /// it in the reply.
    /// </summary>
    private int myPid;
    private string resFile;
    private string reqFile;
    /// <summary>
    /// Returned by every public method; only IsOkRes sets status true, and PreparationHelper sets
    /// it false with a message.
    /// </summary>
    private Model.ResFromHelper resHelper = new Model.ResFromHelper();
    // The helper this run started: Mono lists another managed program under the runtime's name, not its own.
    private static Process helperProcess;

    /// <summary>
    /// Only builds paths; the folders themselves are created by deleteAllFileAtStartApp.
    /// </summary>
    public GalvolinHelper()
    {
        reqFolder = Path.Combine(DataPath, "req");
        resFolder = Path.Combine(DataPath, "res");

        fileReqName = DateTime.Now.Ticks.ToString();
        reqId = Guid.NewGuid().ToString("N");
        myPid = Process.GetCurrentProcess().Id;

        resFile = Path.Combine(resFolder, fileReqName);
        reqFile = Path.Combine(reqFolder, fileReqName);
    }

    private async Task<bool> CheckExistsResFile()
    {
        // Each poll waits, also once the file is there but the helper has not yet written OK or FAIL in it.
        await Task.Delay(500);
        // The file counts as present even while still empty, so callers read it and simply poll
        // again when it holds neither OK nor FAIL.
        if (!File.Exists(resFile))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Deletes both folders with all their files and recreates them empty, so any request or reply
    /// still in them is lost.
    /// </summary>
    public static void deleteAllFileAtStartApp()
    {
        string reqFolder = Path.Combine(DataPath, "req");
        string resFolder = Path.Combine(DataPath, "res");
        if (Directory.Exists(resFolder))
        {
            Directory.Delete(resFolder, true);
        }
        if (Directory.Exists(reqFolder))
        {
            Directory.Delete(reqFolder, true);
        }
        if (!Directory.Exists(resFolder))
        {
            Directory.CreateDirectory(resFolder);
        }
        if (!Directory.Exists(reqFolder))
        {
            Directory.CreateDirectory(reqFolder);
        }
    }

    /// <summary>
    /// Returns null when the helper is started or already runs, and callers go on with their
    /// command; a non-null result means failure, with notOkAdminAccess as its message.
    /// </summary>
    public async Task<Model.ResFromHelper> PreparationHelper(string notOkAdminAccess)
    {
        bool isRunning = await StartHelperIfNotRunningAsync();

        if (!isRunning)
        {
            resHelper.status = false;
            resHelper.message = notOkAdminAccess;
            return resHelper;
        }
        // Waits at most 20 × 300 ms = 6 s for the helper process to appear, stopping early once it
        // does.
        for (int i = 0; i < 20; i++)
        {
            await Task.Delay(300);
            bool isHelperRunning = IsHelperRunning();
            if (isHelperRunning) break;
        }

        return null;
    }

    /// <summary>
    /// All three substrings must be present, anywhere in the text. For example, a reply holding
    /// "REQID=" plus this reqId, "PID=" plus myPid, and "OK" passes; the reply file is then
    /// deleted.
    /// </summary>
    private bool IsOkRes(string resp)
    {
        if (resp.Contains("REQID=" + reqId) &&
            resp.Contains($"PID={myPid}") &&
            resp.Contains("OK"))
        {
            TryDeleteFile(resFile);
            resHelper.status = true;
            return true;
        }
        return false;
    }

    /// <summary>
    /// Checks only for FAIL, not for this request's id; status is left unchanged.
    /// </summary>
    private bool IsFailRes(string resp)
    {
        if (resp.Contains("FAIL"))
        {
            TryDeleteFile(resFile);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Opens with ReadWrite and Delete sharing so the helper may still hold or remove the file. An
    /// IOException is retried up to 5 times, 200 ms apart, then rethrown for the caller's catch.
    /// </summary>
    private string SafeReadFile(string filePath, int maxRetries = 5)
    {
        for (int retries = 0; retries < maxRetries; retries++)
        {
            try
            {
                using (var fileStream = new FileStream(
                    filePath,
                    FileMode.Open,
                    FileAccess.Read,
                    FileShare.ReadWrite | FileShare.Delete))
                using (var reader = new StreamReader(fileStream))
                {
                    return reader.ReadToEnd();
                }
            }
            catch (IOException)
            {
                if (retries < maxRetries - 1)
                {
                    System.Threading.Thread.Sleep(200);
                    continue;
                }
                throw;
            }
        }
        // Reached only when maxRetries is zero or less.
        return null;
    }

    /// <summary>
    /// Blocks the calling thread between tries: up to 10 tries, 200 ms apart. A lasting IOException
    /// is logged, and any other exception is logged and ends the attempts.
    /// </summary>
    private void TryDeleteFile(string filePath, int maxRetries = 10)
    {
        for (int retries = 0; retries < maxRetries; retries++)
        {
            try
            {
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
                break;
            }
            catch (IOException)
            {
                if (retries < maxRetries - 1)
                {
                    System.Threading.Thread.Sleep(200);
                    continue;
                }
                Helper.saveLog(
                    $"Failed to delete response file after {maxRetries} retries: {filePath}",
                    TypeExceptionless.LOG);
            }
            catch (Exception ex)
            {
                Helper.saveLog(
                    $"Unexpected error deleting file: {filePath}",
                    TypeExceptionless.EXCEPTION, ex);
                break;
            }
        }
    }


    public bool IsHelperRunning()
    {
        // helperProcess is null before any start here, and null == false is false, so only the
        // name lookup counts then.
        return Process.GetProcessesByName(GalvolinHelperName).Any() || helperProcess?.HasExited == false;
    }

    /// <summary>
    /// Returns true at once when a helper already runs. The runas verb with shell execute makes
    /// Windows ask for elevation; native error 1223 is that prompt being cancelled.
    /// </summary>
    public async Task<bool> StartHelperIfNotRunningAsync()
    {
        // Shadows the field of the same name; both hold this process's id.
        int myPid = Process.GetCurrentProcess().Id;
        if (IsHelperRunning()) return true;

        // The executable sits inside the folder ExePath points to.
        string helperPath = Path.Combine(ExePath, GalvolinHelperName + ".exe");
        if (!File.Exists(helperPath))
        {
            Helper.saveLog($"GalvolinHelper.exe not found at: {helperPath}", TypeExceptionless.EXCEPTION);
            return false;
        }
        // No helper runs: no request is pending, and the new helper finds empty folders to watch.
        deleteAllFileAtStartApp();

        try
        {
            var startInfo = new ProcessStartInfo
            {
                FileName = helperPath,
                Arguments = myPid.ToString(),
                UseShellExecute = true,
                Verb = "runas",
                CreateNoWindow = true,
                WindowStyle = ProcessWindowStyle.Hidden
            };

            helperProcess = Process.Start(startInfo);
            return true;
        }
        catch (System.ComponentModel.Win32Exception ex) when (ex.NativeErrorCode == 1223)
        {
            Helper.saveLog("UAC was canceled by user", TypeExceptionless.LOG);
            return false;
        }
        catch (Exception ex)
        {
            Helper.saveLog($"Failed to start GalvolinHelper: {ex.Message}", TypeExceptionless.EXCEPTION, ex);
            return false;
        }
    }


    public async Task<Model.ResFromHelper> ChangeDnsAsync(int DNSProviderID)
    {

        Model.DNSProvider dns = Program.allDns[DNSProviderID];
        var prepare = await PreparationHelper(brarifen.GlobalString.net_des_for_not_admin_access);
        if (prepare != null) return resHelper;

        string dns1 = dns.DnsAddresses.Count >= 1
                ? dns.DnsAddresses[0]
                : "";

        string dns2 = dns.DnsAddresses.Count >= 2
            ? dns.DnsAddresses[1]
            : "";

        string command = $"DNS\nPID={myPid}\nID={DNSProviderID}\nREQID={reqId}\nCHANGE {dns1} {dns2}";
        System.IO.File.WriteAllText(reqFile, command);
        // At most 20 polls of at least 500 ms each; when they run out, resHelper is returned with
        // status not set true by this call.
        for (int i = 0; i < 20; i++)
        {
            if (await CheckExistsResFile())
            {
                try
                {
                    var resp = SafeReadFile(resFile);
                    if (IsOkRes(resp))
                    {
                        // An OK reply must also carry a line that is exactly "ID=" followed by
                        // digits; without it status is turned back to false. Digits too large for
                        // int leave index unchanged.
                        var match = System.Text.RegularExpressions.Regex.Match(
                                    resp,
                                    @"^ID=(\d+)$",
                                    System.Text.RegularExpressions.RegexOptions.Multiline);
                        if (match.Success)
                        {
                            if (int.TryParse(match.Groups[1].Value, out int provider))
                            {
                                resHelper.index = provider;
                            }
                        }
                        else
                        {
                            resHelper.status = false;
                        }
                        return resHelper;
                    }
                    if (IsFailRes(resp))
                    {
                        return resHelper;
                    }
                }
                catch (IOException)
                {
                    // The read failed even after SafeReadFile's retries; a short pause is followed
                    // by the next poll.
                    await Task.Delay(100);
                }
            }
        }
        return resHelper;
    }

    /// <summary>
    /// Same request and poll cycle as ChangeDnsAsync, with the host name sent as SET= and no ID
    /// line to parse.
    /// </summary>
    public async Task<Model.ResFromHelper> SetHostNameAsync(string hostName)
    {
        var prepare = await PreparationHelper(brarifen.GlobalString.net_des_for_not_admin_access);
        if (prepare != null) return resHelper;
        string command = $"HOSTS\nPID={myPid}\nREQID={reqId}\nSET={hostName}";

        System.IO.File.WriteAllText(reqFile, command);

        for (int i = 0; i < 20; i++)
        {
            if (await CheckExistsResFile())
            {
                try
                {
                    var resp = SafeReadFile(resFile);
                    if (IsOkRes(resp))
                    {
                        return resHelper;
                    }
                    if (IsFailRes(resp))
                    {
                        return resHelper;
                    }
                }
                catch (IOException)
                {
                    await Task.Delay(100);
                }
            }
        }
        return resHelper;
    }


    /// <summary>
    /// The netsh argument text travels under ISETI=; the reply is handled like SetHostNameAsync's.
    /// </summary>
    public async Task<Model.ResFromHelper> SetNETSHAsync(string command)
    {
        var prepare = await PreparationHelper(brarifen.GlobalString.net_des_for_not_admin_access);
        if (prepare != null) return resHelper;
        string _command = $"NETSH\nPID={myPid}\nREQID={reqId}\nISETI={command}";

        System.IO.File.WriteAllText(reqFile, _command);

        for (int i = 0; i < 20; i++)
        {
            if (await CheckExistsResFile())
            {
                try
                {
                    var resp = SafeReadFile(resFile);
                    if (IsOkRes(resp))
                    {
                        return resHelper;
                    }
                    if (IsFailRes(resp))
                    {
                        return resHelper;
                    }
                }
                catch (IOException)
                {
                    await Task.Delay(100);
                }
            }
        }
        return resHelper;
    }


    /// <summary>
    /// Sends both a file name (SFI=) and a command (ISETI=) in one CMD request.
    /// </summary>
    public async Task<Model.ResFromHelper> SetCommandAsync(string filename, string command)
    {
        var prepare = await PreparationHelper(brarifen.GlobalString.net_des_for_not_admin_access);
        if (prepare != null) return resHelper;
        string _command = $"CMD\nPID={myPid}\nREQID={reqId}\nSFI={filename}\nISETI={command}";

        System.IO.File.WriteAllText(reqFile, _command);

        for (int i = 0; i < 20; i++)
        {
            if (await CheckExistsResFile())
            {
                try
                {
                    var resp = SafeReadFile(resFile);
                    if (IsOkRes(resp))
                    {
                        return resHelper;
                    }
                    if (IsFailRes(resp))
                    {
                        return resHelper;
                    }
                }
                catch (IOException)
                {
                    await Task.Delay(100);
                }
            }
        }
        return resHelper;
    }

    /// <summary>
    /// The certificate path travels under ISETI= in a CERT request.
    /// </summary>
    public async Task<Model.ResFromHelper> SetupRnadCertificateAsync(string certPath)
    {
        var prepare = await PreparationHelper(brarifen.GlobalString.net_des_for_not_admin_access);
        if (prepare != null) return resHelper;
        string _command = $"CERT\nPID={myPid}\nREQID={reqId}\nISETI={certPath}";

        System.IO.File.WriteAllText(reqFile, _command);

        for (int i = 0; i < 20; i++)
        {
            if (await CheckExistsResFile())
            {
                try
                {
                    var resp = SafeReadFile(resFile);
                    if (IsOkRes(resp))
                    {
                        return resHelper;
                    }
                    if (IsFailRes(resp))
                    {
                        return resHelper;
                    }
                }
                catch (IOException)
                {
                    await Task.Delay(100);
                }
            }
        }
        return resHelper;
    }

    /// <summary>
    /// The time zone name is sent as TIMEZONE=; as in the other methods, success is known only from
    /// an OK reply carrying this REQID and PID.
    /// </summary>
    public async Task<Model.ResFromHelper> SetTimezoneAsync(string timezoneName)
    {
        var prepare = await PreparationHelper(brarifen.GlobalString.net_des_for_not_admin_access);
        if (prepare != null) return resHelper;
        string command = $"TIME\nPID={myPid}\nREQID={reqId}\nTIMEZONE={timezoneName}";

        System.IO.File.WriteAllText(reqFile, command);

        for (int i = 0; i < 20; i++)
        {
            if (await CheckExistsResFile())
            {
                try
                {
                    var resp = SafeReadFile(resFile);
                    if (IsOkRes(resp))
                    {
                        return resHelper;
                    }
                    if (IsFailRes(resp))
                    {
                        return resHelper;
                    }
                }
                catch (IOException)
                {
                    await Task.Delay(100);
                }
            }
        }
        return resHelper;
    }
}
