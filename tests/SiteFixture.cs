/*
 * Runs one instance of the site for the whole test collection. It copies Web/ to a temporary
 * folder without its database, picks a free port, launches start.sh with bash, and waits until the
 * login page answers. Tests reach the site through BaseUrl and its database through Sql, which
 * pipes statements to the sqlite3 CLI; Admin and AddAccount build on these two. Dispose stops the
 * process tree and removes both folders.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace Program.Tests;

/// <summary>
/// Starts the site once for all tests: a copy of Web/ with a fresh database, run by start.sh on a
/// free port of its own.
/// </summary>
public sealed class SiteFixture : IDisposable
{
    private readonly Process process;
    private readonly string siteDir;

    public string BaseUrl { get; }

    public SiteFixture()
    {
        string root = AppContext.BaseDirectory;
        // Walks up from the test output folder to the nearest one holding start.sh.
        while (!File.Exists(Path.Combine(root, "start.sh")))
        {
            root = Path.GetDirectoryName(root);
        }
        siteDir = Path.Combine(Path.GetTempPath(), "program-site-" + Guid.NewGuid().ToString("N"));
        CopyDir(Path.Combine(root, "Web"), siteDir);
        File.Delete(Path.Combine(siteDir, "App_Data", "personal.db"));

        // Binding to port 0 lets the OS pick a free port. The listener is stopped before start.sh
        // starts, so the site can bind that port.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        BaseUrl = "http://127.0.0.1:" + port;

        var start = new ProcessStartInfo("bash", $"\"{Path.Combine(root, "start.sh")}\" {port}")
        {
            RedirectStandardOutput = true,
            RedirectStandardError = true,
        };
        start.Environment["SITE_DIR"] = siteDir;
        start.Environment["RUN_DIR"] = siteDir + "-run";
        process = Process.Start(start);
        // Both redirected streams are read and dropped, so a full pipe buffer cannot stall the
        // site.
        process.OutputDataReceived += (s, e) => { };
        process.ErrorDataReceived += (s, e) => { };
        process.BeginOutputReadLine();
        process.BeginErrorReadLine();

        using var client = new HttpClient();
        var deadline = DateTime.Now.AddMinutes(3);
        while (true)
        {
            try
            {
                // While the site starts, refused connections surface from .Result as
                // AggregateException and are retried every 500 ms.
                if (client.GetAsync(BaseUrl + "/Admin/SysLogin.aspx").Result.StatusCode == HttpStatusCode.OK)
                {
                    break;
                }
            }
            catch (AggregateException)
            {
            }
            // Gives up after three minutes, or at once if start.sh has exited.
            if (DateTime.Now > deadline || process.HasExited)
            {
                throw new InvalidOperationException("the site did not start");
            }
            Thread.Sleep(500);
        }
    }

    /// <summary>A browser logged in as the seeded admin, on the given page.</summary>
    public Browser Admin(string path)
    {
        var b = new Browser(BaseUrl);
        b.Login();
        b.Get(path);
        return b;
    }

    /// <summary>Runs SQL on the site's database with the sqlite3 CLI and returns its output.</summary>
    public string Sql(string sql)
    {
        // The SQL goes in on stdin, and closing stdin lets sqlite3 reach end of input and exit.
        // Output comes in list mode, with fields joined by '|' and rows split by newlines. It is
        // trimmed and is empty when nothing is selected.
        var run = new ProcessStartInfo("sqlite3", $"\"{Path.Combine(siteDir, "App_Data", "personal.db")}\"")
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
        };
        using var p = Process.Start(run);
        p.StandardInput.Write(sql);
        p.StandardInput.Close();
        string output = p.StandardOutput.ReadToEnd().Trim();
        p.WaitForExit();
        return output;
    }

    /// <summary>Adds, once, an account of the seeded person with admin's passwords, in the given role.</summary>
    public void AddAccount(string name, int roleId, int isValid = 1)
    {
        // Both inserts are guarded by not exists, so repeated calls change nothing, not even the
        // role of an account that already has one. Passwords are copied from account 1, so the
        // admin's passwords log the new account in.
        Sql($"insert into SysAccount(SysPerId,AccountName,AccountLoginPwd,AccountEnPwd,IsValid) select 1,'{name}',AccountLoginPwd,AccountEnPwd,{isValid} " +
            $"from SysAccount where SysAccountId=1 and not exists (select 1 from SysAccount where AccountName='{name}');" +
            $"insert into SysRoleOper(RoleId,AccountId) select {roleId},SysAccountId from SysAccount a where AccountName='{name}' " +
            "and not exists (select 1 from SysRoleOper o where o.AccountId=a.SysAccountId);");
    }

    public void Dispose()
    {
        // Kills start.sh together with its children before the folders they use are deleted.
        process.Kill(true);
        process.WaitForExit();
        Directory.Delete(siteDir, true);
        Directory.Delete(siteDir + "-run", true);
    }

    private static void CopyDir(string from, string to)
    {
        Directory.CreateDirectory(to);
        foreach (string file in Directory.GetFiles(from))
        {
            File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
        }
        foreach (string dir in Directory.GetDirectories(from))
        {
            CopyDir(dir, Path.Combine(to, Path.GetFileName(dir)));
        }
    }
}

/// <summary>
/// One SiteFixture serves every class marked [Collection("site")], and xUnit runs those classes one
/// after another, never in parallel.
/// </summary>
[CollectionDefinition("site")]
public class SiteCollection : ICollectionFixture<SiteFixture>
{
}
