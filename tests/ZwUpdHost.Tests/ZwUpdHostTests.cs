/*
 * Tests the update host end to end against a local HTTP server. The test assembly also runs as a
 * console program whose Main parses keyword arguments and prints the parsed configuration. The
 * static constructor starts the server, writes the host's config beside the assembly and runs two
 * child processes, then reads back the product run's saved state so LocalConfig here holds that
 * configuration. The tests serve manifests and packages from a temp folder, check and download
 * update chains, and drive the check frequency, ignored versions and saved state through the
 * current user's registry. Singletons such as UpdateConfig.Instance are shared, so tests clear the
 * update dictionary before loading.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Microsoft.Win32;
using Xunit;
using ZwUpdateHost.Model;
using ZwUpdateHost.View;

namespace ZwUpdHost.Tests
{
    // Started by the tests as "mono ZwUpdHost.Tests.dll <keyword arguments>": LocalConfig reads the command line of
    // this process, a plug-in run checks its manifest as its window does, the state is saved as the download view
    // model saves it for a restart, and what was parsed is printed with the restart's arguments.
    public static class CommandLineHost
    {
        /// <summary>
        /// Fields are joined by "|" in a fixed order, and an unset field is left empty between
        /// bars. The tests compare these exact strings, so adding a field changes every expected
        /// output.
        /// </summary>
        public static void Main()
        {
            LocalConfig c = LocalConfig.Instance;
            if (!string.IsNullOrEmpty(c.PlugIn))
                Service.Instance.CheckConnection();
            // SaveRestartState returns the arguments for a restart run, such as "mode restart",
            // and they end the printed line.
            string restart = DownloadControlViewModel.SaveRestartState();
            Console.Write(string.Join("|", c.Company, c.Product, c.Language, c.Year, c.Platform, c.Version, c.Vernum, c.Mode, c.PlugIn, c.XmlSourceUrl, restart));
        }
    }

    public class ZwUpdHostTests
    {
        /// <summary>
        /// The registry path that the product run's company, product, year and language lead to.
        /// The tests read and write settings beneath it under the current user.
        /// </summary>
        const string ProductKey = "SOFTWARE\\ZwUpdTest\\CadApp\\2024\\en-US";
        /// <summary>
        /// Folder of the assembly that holds Service; the host's ZwUpdateConfig.xml is written
        /// there.
        /// </summary>
        static readonly string BinDir = Path.GetDirectoryName(typeof(Service).Assembly.Location);
        static readonly string WorkDir = Path.Combine(Path.GetTempPath(), "ZwUpdHostTests");
        static readonly string WwwDir = Path.Combine(WorkDir, "www");
        /// <summary>
        /// Set once by the static constructor: the two outputs hold what the child processes
        /// printed, and Server holds the server address ending in "/".
        /// </summary>
        static readonly string PlugInOutput, ProductOutput, Server;

        // The update program's own config beside it, then two command lines parsed in a second process; the last
        // one's saved state is read back here as a restart run does, so this process holds that configuration.
        static ZwUpdHostTests()
        {
            // The server starts first because the config written next embeds its address. The
            // config is written before the child runs, which read it.
            Server = StartServer();
            File.WriteAllText(Path.Combine(BinDir, "ZwUpdateConfig.xml"),
                "<ZwUpdateConfig><LocalConfigs sourceUrl=\"" + Server + "ZwUpdate/\" xmlName=\"ZwServerUpdateConfig.xml\"/>" +
                "<PlugIn><ZwPlug version=\"1.0.0.1\" sourceUrl=\"" + Server + "plug/ZwPlugUpdateConfig.xml\"/></PlugIn></ZwUpdateConfig>");
            PlugInOutput = RunCommandLine("language en-US platform x64 mode auto plugIn ZwPlug");
            ProductOutput = RunCommandLine("company ZwUpdTest product CadApp language en-US year 2024 platform x86 version 24.0.1.0 vernum 2401_x64 mode hand");
            // The product run went last, so its saved state is what Deserialize reads back; true
            // means that state was found.
            Assert.True(LocalConfig.Instance.Deserialize());
        }

        // The update server on this machine: serves the files the tests put under WwwDir (held in a local, as the
        // static constructor's plug-in run asks this server while the class is still being initialised).
        static string StartServer()
        {
            string www = Directory.CreateDirectory(WwwDir).FullName;
            // A TcpListener bound to port 0 gets a free port from the system. It is stopped at
            // once so the HttpListener can take that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string prefix = "http://localhost:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            // Serves requests one at a time on a background task, in a loop with no exit.
            Task.Run(() =>
            {
                while (true)
                {
                    HttpListenerContext context = listener.GetContext();
                    string file = Path.Combine(www, context.Request.Url.AbsolutePath.TrimStart('/'));
                    byte[] body = File.Exists(file) ? File.ReadAllBytes(file) : new byte[0];
                    context.Response.StatusCode = File.Exists(file) ? 200 : 404;
                    context.Response.ContentLength64 = body.Length;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            });
            return prefix;
        }

        static void Serve(string name, string text)
        {
            // A name may hold folders, as in "pkg/p4.msp", so the parent folder is created first.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(WwwDir, name)));
            File.WriteAllText(Path.Combine(WwwDir, name), text);
        }

        static string Package(string version, string baseVersion, string file)
        {
            return "<?xml version=\"1.0\"?><ZwServerUpdateConfig><CadApp_X64><en-US version=\"" + version + "\" vernum=\"" +
                version.Replace(".", "") + "\" baseVersion=\"" + baseVersion + "\" SourceUrl=\"" + Server + "pkg/" + file + "\"/></CadApp_X64></ZwServerUpdateConfig>";
        }

        static string RunCommandLine(string args)
        {
            // Runs this test assembly under mono, with CommandLineHost.Main as its entry point.
            // The path is quoted so spaces in it do not split the arguments.
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + typeof(ZwUpdHostTests).Assembly.Location + "\" " + args);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            using (Process process = Process.Start(info))
            {
                // Output is read to its end before WaitForExit, so a child that fills the pipe
                // cannot block both processes.
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        static string WriteManifest(string name, string body)
        {
            string path = Path.Combine(WorkDir, name);
            File.WriteAllText(path, "<?xml version=\"1.0\"?><ZwServerUpdateConfig>" + body + "</ZwServerUpdateConfig>");
            return path;
        }

        static void LoadOnly(string manifestPath)
        {
            // Clearing first leaves only this manifest's entries, so the later Single and Keys
            // assertions hold.
            UpdateConfig.Instance.UpdataInfoDictionary.Clear();
            Assert.True(UpdateConfig.Instance.LoadUpdateConfig(manifestPath));
        }

        static RegistryKey OnlineUpdateKey()
        {
            // Creates the product key, then returns the writable OnlineUpdate key; each caller
            // disposes it.
            Registry.CurrentUser.CreateSubKey(ProductKey).Close();
            return Registry.CurrentUser.CreateSubKey(ProductKey + "\\Settings\\UserConfig\\OnlineUpdate");
        }

        [Fact]
        public void CommandLineIsParsedIntoLocalConfig()
        {
            // vernum "2401_x64" gives the platform after its last '_'; the manifest address joins the config's
            // sourceUrl, the year and xmlName.
            Assert.Equal("ZwUpdTest|CadApp|en-US|2024|x64|24.0.1.0|2401|Hand||" + Server + "ZwUpdate/2024/ZwServerUpdateConfig.xml|mode restart", ProductOutput);
            // A plug-in run is always by hand; its version and manifest address come from its node in the config.
            Assert.Equal("EVNOTEC|ZWCAD|en-US||x64|1.0.0.1||Hand|ZwPlug|" + Server + "plug/ZwPlugUpdateConfig.xml|plugIn ZwPlug mode restart", PlugInOutput);
        }

        [Fact]
        public void CheckFindsTheUpdateForTheInstalledVersion()
        {
            // Installed 24.0.1.0: the newest package (24.0.4.0) needs 24.0.3.0, which needs 24.0.2.0, whose own
            // manifest takes 24.0.1.0; each older manifest is named after its version.
            Serve("pkg/p4.msp", new string('4', 4000));
            Serve("pkg/p3.msp", new string('3', 3000));
            Serve("pkg/p2.msp", new string('2', 2000));
            Serve("ZwUpdate/2024/ZwServerUpdateConfig.xml", Package("24.0.4.0", "24.0.3.0", "p4.msp"));
            Serve("ZwUpdate/2024/ZwServerUpdateConfig24030.xml", Package("24.0.3.0", "24.0.2.0", "p3.msp"));
            Serve("ZwUpdate/2024/ZwServerUpdateConfig24020.xml", Package("24.0.2.0", "24.0.1.0;24.0.0.0", "p2.msp"));
            // Earlier tests leave entries in the shared dictionary, so it is cleared before the
            // check fills it.
            UpdateConfig.Instance.UpdataInfoDictionary.Clear();
            Assert.Equal(Service.CheckState.HasUpdate, Service.Instance.CheckConnection());
            // Keys run from the newest package down to the one whose baseVersion takes the
            // installed 24.0.1.0.
            Assert.Equal(new[] { "24.0.4.0", "24.0.3.0", "24.0.2.0" }, UpdateConfig.Instance.UpdataInfoDictionary.Keys);
            // PackageSize is the sum of the three package bodies: 4000 + 3000 + 2000 = 9000 bytes.
            Assert.Equal(9000, UpdateConfig.Instance.PackageSize);

            // The server's newest version is the installed one, even where it lists that version as a base.
            Serve("ZwUpdate/2024/ZwServerUpdateConfig.xml", Package("24.0.1.0", "24.0.0.0;24.0.1.0", "p2.msp"));
            Assert.Equal(Service.CheckState.NoUpdate, Service.Instance.CheckConnection());

            // The installed version is newer than every base version: no chain of packages reaches it.
            Serve("ZwUpdate/2024/ZwServerUpdateConfig.xml", Package("24.0.3.0", "24.0.0.5", "p3.msp"));
            Assert.Equal(Service.CheckState.NoUpdate, Service.Instance.CheckConnection());
        }

        [Fact]
        public void VersionsCompareComponentByComponent()
        {
            // A two-digit component: 24.1.0.0 is newer than 24.0.10.0.
            Assert.True("24.1.0.0".VersionCompare("24.0.10.0"));
            // Reversing the pair gives false, so the result says whether the left version is the
            // newer one.
            Assert.False("24.0.10.0".VersionCompare("24.1.0.0"));
        }

        [Fact]
        public void UpdateDownloadsEveryPackageWithProgress()
        {
            Serve("pkg/d3.msp", new string('3', 3000));
            Serve("pkg/d2.msp", new string('2', 2000));
            Serve("ZwUpdate/2024/ZwServerUpdateConfig.xml", Package("24.0.3.0", "24.0.2.0", "d3.msp"));
            Serve("ZwUpdate/2024/ZwServerUpdateConfig24020.xml", Package("24.0.2.0", "24.0.1.0", "d2.msp"));
            UpdateConfig.Instance.UpdataInfoDictionary.Clear();
            Assert.Equal(Service.CheckState.HasUpdate, Service.Instance.CheckConnection());
            // Files left at the destinations by earlier runs are deleted, so the download starts
            // from nothing and HasMSPDownload finds no whole package.
            foreach (UpdateInfo info in UpdateConfig.Instance.UpdataInfoDictionary.Values)
                File.Delete(info.DestinationPath);
            Assert.False(Service.Instance.HasMSPDownload(null));

            long reported = 0;
            UpdateConfig.Instance.PackageDownloaded = 0;
            // The callback gets size, bytes done, speed and state; reported keeps the highest done
            // value seen.
            Assert.Equal(Service.DownloadState.DownloadSucceed, Service.Instance.Update((size, done, speed, state) => reported = Math.Max(reported, done)));
            // The highest value is 3000, the larger package, not 5000. done counts within one
            // package, while PackageDownloaded, at 5000 = 3000 + 2000, is the running total.
            Assert.Equal(3000, reported);
            Assert.Equal(5000, UpdateConfig.Instance.PackageDownloaded);
            Assert.Equal(new string('2', 2000), File.ReadAllText(UpdateConfig.Instance.UpdataInfoDictionary["24.0.2.0"].DestinationPath));

            // Packages already downloaded whole are found again, and not downloaded a second time.
            UpdateConfig.Instance.UpdataInfoDictionary.Clear();
            Assert.Equal(Service.CheckState.HasUpdate, Service.Instance.CheckConnection());
            // The server copy of d3 is deleted, so the Update that still succeeds below cannot
            // have downloaded it again. Update also accepts a null callback.
            File.Delete(Path.Combine(WwwDir, "pkg/d3.msp"));
            Assert.True(Service.Instance.HasMSPDownload(null));
            Assert.Equal(Service.DownloadState.DownloadSucceed, Service.Instance.Update(null));
        }

        [Fact]
        public void PlugInInstallSavesItsUpdateForTheRestart()
        {
            // A plug-in run has no product settings; its install still saves the state its restart reads back.
            Serve("pkg/plug.zip", "plug");
            // The package node becomes ZwPlug_X64 to match the plug-in's name.
            Serve("plug/ZwPlugUpdateConfig.xml", Package("1.0.0.2", "1.0.0.1", "plug.zip").Replace("CadApp", "ZwPlug"));
            Assert.EndsWith("|plugIn ZwPlug mode restart", RunCommandLine("language en-US platform x64 plugIn ZwPlug"));
            UpdateConfig.Instance.UpdataInfoDictionary.Clear();
            // Both read the state the child process saved, not anything computed in this process.
            Assert.True(SettingRegreditCfg.Instance.Deserialize() && UpdateConfig.Instance.Deserialize());
            Assert.Equal("1.0.0.2", UpdateConfig.Instance.UpdataInfoDictionary.Values.Single().Version);
        }

        [Fact]
        public void ManifestPicksThePackageForProductPlatformAndLanguage()
        {
            // Only the last of three entries matches. The first lacks the _X64 suffix for this x64
            // configuration, and the second is zh-CN, not en-US.
            string manifest = WriteManifest("pick.xml",
                "<CadApp><en-US version=\"9.9.9.9\" SourceUrl=\"http://localhost:1/x86.msp\"/></CadApp>" +
                "<CadApp_X64><zh-CN version=\"8.8.8.8\" SourceUrl=\"http://localhost:1/zh.msp\"/>" +
                "<en-US version=\"24.0.2.0\" vernum=\"2402\" content=\"^Fix A^Fix B\" baseVersion=\"24.0.1.0;24.0.0.0\"" +
                " mspSourceUrl=\"http://localhost:1/old.msp\" SourceUrl=\"http://localhost:1/pkg/p2.msp\"/></CadApp_X64>");
            LoadOnly(manifest);

            UpdateInfo info = UpdateConfig.Instance.UpdataInfoDictionary["24.0.2.0"];
            Assert.Single(UpdateConfig.Instance.UpdataInfoDictionary);
            Assert.Equal("24.0.2.0", UpdateConfig.Instance.Version);
            Assert.Equal("^Fix A^Fix B", info.Content);
            // SourceUrl is taken, not mspSourceUrl.
            Assert.Equal("http://localhost:1/pkg/p2.msp", info.SourceUrl);
            Assert.Equal(new[] { "24.0.1.0", "24.0.0.0" }, info.BaseVersionArray);
            // The file name joins product, year, language, platform suffix and vernum: CadApp,
            // 2024, en-US, X64, 2402.
            Assert.Equal("CadApp_2024_en-US_X64_2402.msp", info.Name);
            // The package goes in the system temp path, joined with a backslash.
            Assert.Equal(LocalConfig.Instance.GetSystemTempPath() + "\\" + info.Name, info.DestinationPath);

            // A manifest that is no XML is refused and leaves the dictionary as it was.
            Assert.False(UpdateConfig.Instance.LoadUpdateConfig(WriteManifest("broken.xml", "<CadApp_X64>")));
            Assert.Single(UpdateConfig.Instance.UpdataInfoDictionary);
        }

        [Fact]
        public void AutomaticCheckFollowsTheSavedFrequency()
        {
            // Settings are removed to make this a first run; false means a missing key does not
            // throw.
            Registry.CurrentUser.DeleteSubKeyTree(ProductKey + "\\Settings", false);
            Registry.CurrentUser.CreateSubKey(ProductKey).Close();
            SettingRegreditCfg settings = SettingRegreditCfg.Instance;

            // First run: the defaults are written, daily and last checked long ago, so a check is due.
            settings.LoadSettingRegreditCfg();
            Assert.Equal(1, settings.AutoState);
            Assert.True(Service.Instance.CheckAutoUpdate());
            // Marking the check as done today makes it not due under the daily frequency.
            settings.SetLastCheckTime();
            Assert.False(Service.Instance.CheckAutoUpdate());

            // Weekly and monthly, from the settings dialog: due from the 7th and the 30th day on, across month and
            // year ends.
            settings.SetCheckFrequency(1, (int)SettingRegreditCfg.CheckFrequency.AutoCheckWeek);
            Assert.False(DueAfter(6));
            Assert.True(DueAfter(7));
            settings.SetCheckFrequency(1, (int)SettingRegreditCfg.CheckFrequency.AutoCheckMonth);
            Assert.False(DueAfter(29));
            Assert.True(DueAfter(30));
            Assert.True(DueAfter(400));
            // DayCheck holds the frequency the last SetCheckFrequency chose.
            Assert.Equal((int)SettingRegreditCfg.CheckFrequency.AutoCheckMonth, settings.DayCheck);

            // Automatic update switched off: never due.
            settings.SetCheckFrequency(0, (int)SettingRegreditCfg.CheckFrequency.AutoCheckDay);
            Assert.False(DueAfter(400));
        }

        /// <summary>
        /// Writes a last check date the given number of days back, as separate year, month and day
        /// strings. It then reloads the settings and asks whether a check is due. For example,
        /// DueAfter(7) under weekly puts the last check a week back, which the test expects to be
        /// due.
        /// </summary>
        static bool DueAfter(int days)
        {
            DateTime last = DateTime.Now.AddDays(-days);
            using (RegistryKey key = OnlineUpdateKey())
            {
                key.SetValue("lastCheckYear", last.Year.ToString());
                key.SetValue("lastCheckMonth", last.Month.ToString());
                key.SetValue("lastCheckDay", last.Day.ToString());
            }
            SettingRegreditCfg.Instance.LoadSettingRegreditCfg();
            return Service.Instance.CheckAutoUpdate();
        }

        [Fact]
        public void IgnoredVersionsAreKeptAndSkipped()
        {
            // An empty ignore list makes the test start from nothing.
            using (RegistryKey key = OnlineUpdateKey())
                key.SetValue("ignoreVersion", "");
            SettingRegreditCfg settings = SettingRegreditCfg.Instance;
            settings.LoadSettingRegreditCfg();
            LoadOnly(WriteManifest("v2.xml", "<CadApp_X64><en-US version=\"24.0.2.0\" SourceUrl=\"http://localhost:1/p2.msp\"/></CadApp_X64>"));
            Assert.False(Service.Instance.CheckIgnoreVersion());

            // Ignoring the same loaded version twice stores it once, as the list read back below
            // shows.
            settings.IgnoreUpdate();
            settings.IgnoreUpdate();
            LoadOnly(WriteManifest("v3.xml", "<CadApp_X64><en-US version=\"24.0.3.0\" SourceUrl=\"http://localhost:1/p3.msp\"/></CadApp_X64>"));
            settings.LoadSettingRegreditCfg();
            Assert.False(Service.Instance.CheckIgnoreVersion());
            settings.IgnoreUpdate();

            settings.LoadSettingRegreditCfg();
            // Versions are kept in the order they were ignored, joined by ';'.
            Assert.Equal("24.0.2.0;24.0.3.0", settings.IgnoreVersion);
            Assert.True(Service.Instance.CheckIgnoreVersion());
        }

        [Fact]
        public void StateIsSavedAndReadBackForRestart()
        {
            // The command line of the other process, read back from its saved state.
            LocalConfig local = LocalConfig.Instance;
            Assert.Equal(new[] { "ZwUpdTest", "CadApp", "en-US", "2024", "x64", "24.0.1.0", "2401" },
                new[] { local.Company, local.Product, local.Language, local.Year, local.Platform, local.Version, local.Vernum });
            // The registry root built from company, product, year and language equals ProductKey.
            Assert.Equal(ProductKey, local.ProductRegistryRootKey);

            LoadOnly(WriteManifest("restart.xml", "<CadApp_X64><en-US version=\"24.0.2.0\" vernum=\"2402\" baseVersion=\"24.0.1.0\" SourceUrl=\"http://localhost:1/p2.msp\"/></CadApp_X64>"));
            UpdateConfig.Instance.PackageDownloaded = 1234;
            UpdateConfig.Instance.Serialize();
            // ignoreVersion is written straight to the registry, loaded, and then saved with the
            // other settings by Serialize below.
            using (RegistryKey key = OnlineUpdateKey())
                key.SetValue("ignoreVersion", "1.0");
            SettingRegreditCfg.Instance.LoadSettingRegreditCfg();
            SettingRegreditCfg.Instance.SetCheckFrequency(1, (int)SettingRegreditCfg.CheckFrequency.AutoCheckWeek);
            SettingRegreditCfg.Instance.Serialize();

            // In-memory values are changed after saving, so the assertions below pass only if
            // Deserialize restores the saved ones.
            UpdateConfig.Instance.UpdataInfoDictionary.Clear();
            UpdateConfig.Instance.PackageDownloaded = 0;
            SettingRegreditCfg.Instance.SetCheckFrequency(0, (int)SettingRegreditCfg.CheckFrequency.AutoCheckDay);

            Assert.True(UpdateConfig.Instance.Deserialize());
            Assert.True(SettingRegreditCfg.Instance.Deserialize());
            UpdateInfo info = UpdateConfig.Instance.UpdataInfoDictionary.Values.Single();
            Assert.Equal(new[] { "24.0.2.0", "2402", "http://localhost:1/p2.msp", "CadApp_2024_en-US_X64_2402.msp" },
                new[] { info.Version, info.Vernum, info.SourceUrl, info.Name });
            Assert.Equal(new[] { "24.0.1.0" }, info.BaseVersionArray);
            Assert.Equal(1234, UpdateConfig.Instance.PackageDownloaded);
            Assert.Equal(1, SettingRegreditCfg.Instance.AutoState);
            Assert.Equal((int)SettingRegreditCfg.CheckFrequency.AutoCheckWeek, SettingRegreditCfg.Instance.DayCheck);
            Assert.Equal("1.0", SettingRegreditCfg.Instance.IgnoreVersion);
        }
    }
}
