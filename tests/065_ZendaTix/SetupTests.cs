using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;
using static Ui;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZendaTix.Tests
{
    /// <summary>
    /// The setup run as a user runs it: the built exe with %windir% and the registry in temporary folders (see
    /// Machine); it copies itself and its payload to %windir%/Installer/&lt;installGUID&gt; and runs that copy. The payload
    /// (TS_Setup.ini: version 2021.0; CS_Tools_and_macros.ini: cs_tool on, cs_oldtool off, plugin cs_plugin, macro
    /// cs_macro.dll) is what the expected files are computed from.
    /// </summary>
    public class SetupTests
    {
        [Fact]
        public void SilentInstallCopiesPayloadBacksUpOverwrittenFilesMergesToolbarsAndRegisters()
        {
            var m = new Machine("install");
            string original = File.ReadAllText(Path.Combine(m.Environments, "common", "system", "cs_options.ini"));

            Assert.Equal(0, m.Setup("-s", "-log", "setup.log", "-t"));

            Assert.Equal("Setup was completed successfully", m.Log("setup.log").Last());
            Assert.Contains("Installation process started - Action: Install", m.Log("setup.log").Single(l => l.StartsWith("Installation process started")));
            // Environments: every package file but the tool switched off; the country archive's folder replaces the
            // package's folder of the same name.
            var country = Machine.Payload(clsConstants.fileNameCountryEnvironmentsZip);
            var environments = Machine.Payload("environments.zip")
                .Where(e => !e.Key.StartsWith("netherlands/") && !e.Key.EndsWith("cs_oldtool.cs"))
                .Concat(country).ToDictionary(e => e.Key, e => e.Value);
            foreach (var e in environments)
            {
                Assert.Equal(e.Value, File.ReadAllText(Path.Combine(m.Environments, e.Key)));
            }
            Assert.False(File.Exists(Path.Combine(m.Environments, "common", "macros", "modeling", "cs_oldtool.cs")));
            // Data: bitmaps go to the environments folder, the rest under the install folder's version folder.
            foreach (var e in Machine.Payload("2021.0.zip"))
            {
                string relative = e.Key.Substring("2021.0/".Length);
                string root = relative.StartsWith("bitmaps/") ? Path.Combine(m.Data, "2021.0") : Path.Combine(m.Host, "2021.0");
                Assert.Equal(e.Value, File.ReadAllText(Path.Combine(root, relative)));
            }
            // The file it overwrote is backed up; the files it added are listed under newFiles.
            Assert.Equal(original, File.ReadAllText(Path.Combine(m.Installer, "backupData", "2021.0", "environments", "common", "system", "cs_options.ini")));
            Assert.True(File.Exists(Path.Combine(m.Installer, "newFiles", "2021.0", "environments", "common", "macros", "modeling", "cs_tool.cs")));
            Assert.True(File.Exists(Path.Combine(m.Installer, "newFiles", "2021.0", "data", "nt", "bin", "plugins", "cs_plugin_20210.dll")));
            Assert.False(File.Exists(Path.Combine(m.Installer, "newFiles", "2021.0", "environments", "common", "system", "cs_options.ini")));
            string ini = File.ReadAllText(Path.Combine(m.Installer, "backupData", "InstallPath.ini"));
            Assert.Contains("InstallationPath=" + m.Host, ini);
            Assert.Contains("EnvironmentsPath=" + m.Data + "/", ini);
            Assert.Contains("Language=1", File.ReadAllText(Path.Combine(m.Installer, "TS_Setup.ini")));

            // -t: the user's ribbons are seeded from the defaults (Format stamped with the version) and get the
            // library's groups, icons under the environments folder, without the switched-off tool.
            var model = XDocument.Load(m.Ribbon("albl_up_Full--main_menu.xml")).Root;
            Assert.Equal("2021.0", (string)model.Attribute("Format"));
            var tools = model.Elements("Group").Single(g => (string)g.Attribute("Header") == "CS_Tools");
            Assert.Equal(new[] { "cs_tool" }, tools.Elements().Select(b => (string)b.Attribute("Command")));
            Assert.Equal(m.Data + "/2021.0\\bitmaps\\cs_plugin.bmp",
                (string)model.Elements("Group").Single(g => (string)g.Attribute("Header") == "CS_Plugins").Element("Button").Attribute("Icon"));
            var drawing = XDocument.Load(m.Ribbon("albl_up_Full--edit_draw_menu.xml")).Root;
            Assert.Equal(new[] { "cs_drawtool" }, drawing.Elements("Group").Single().Elements().Select(b => (string)b.Attribute("Command")));

            Uninstall(m);
        }

        [Fact]
        public void SecondRunRepairsAndUninstallPutsTheHostBack()
        {
            var m = new Machine("repair");
            var before = m.HostFiles();
            Assert.Equal(0, m.Setup("-s", "-log", "setup.log", "-t"));

            // Registered: the next run repairs (the ribbon groups stay once).
            Assert.Equal(0, m.Setup("-s", "-log", "repair.log", "-t"));
            var repair = m.Log("repair.log");
            Assert.Contains(repair, l => l.StartsWith("Installation process started - Action: Repair"));
            Assert.Equal("Setup was completed successfully", repair.Last());
            Assert.Single(XDocument.Load(m.Ribbon("albl_up_Full--main_menu.xml")).Root.Elements("Group"), g => (string)g.Attribute("Header") == "CS_Tools");

            Assert.Equal(0, m.Setup("-s", "-u", "-log", "uninstall.log"));
            Assert.Equal("Uninstallation was completed successfully", m.Log("uninstall.log").Last());
            // Host files back as they were (added files gone, the overwritten one restored, emptied folders removed).
            Assert.Equal(before.OrderBy(e => e.Key), m.HostFiles().OrderBy(e => e.Key));
            Assert.False(Directory.Exists(Path.Combine(m.Environments, "netherlands")));
            Assert.False(Directory.Exists(Path.Combine(m.Host, "2021.0", "nt", "bin", "plugins")));
            // Ribbons without the library's groups; the installer folder holds only the running copy.
            Assert.Equal(new[] { "albl_Steel", "albl_Concrete" },
                XDocument.Load(m.Ribbon("albl_up_Full--main_menu.xml")).Root.Elements().Select(e => (string)e.Attribute("Header")));
            Assert.Equal(new[] { Path.GetFileName(Machine.Exe) }, Directory.GetFileSystemEntries(m.Installer).Select(Path.GetFileName));
            // The Uninstall key is gone: a further run installs.
            Assert.Equal(0, m.Setup("-s", "-log", "again.log"));
            Assert.Contains(m.Log("again.log"), l => l.StartsWith("Installation process started - Action: Install"));
            Uninstall(m);
        }

        [Fact]
        public void UninstallWhenNothingIsInstalledChangesNothing()
        {
            var m = new Machine("notinstalled");
            var before = m.HostFiles();

            Assert.Equal(0, m.Setup("-s", "-u", "-log", "uninstall.log"));

            var log = m.Log("uninstall.log");
            Assert.Contains("CS Library is not uninstalled", log);
            Assert.DoesNotContain(log, l => l.StartsWith("Uninstallation CS Library from") || l.StartsWith("Recovery original files"));
            Assert.Equal(before.OrderBy(e => e.Key), m.HostFiles().OrderBy(e => e.Key));
            Directory.Delete(m.Dir, true);
        }

        [Fact]
        public void InstallWithoutTheHostVersionStopsAndCopiesNothing()
        {
            // The Uninstall entry is not a "Tekla Structures 2021.0" one: the host version is not found.
            var m = new Machine("nohost", registerHost: false);
            var before = m.HostFiles();

            Assert.Equal(1, m.Setup("-s", "-log", "setup.log"));

            var log = m.Log("setup.log");
            Assert.Contains("Tekla Structures not instaled at expected path. This setup will exit.", log);
            Assert.Equal("Setup was completed with error", log.Last());
            Assert.Equal(before.OrderBy(e => e.Key), m.HostFiles().OrderBy(e => e.Key));
            Assert.False(Directory.Exists(Path.Combine(m.Installer, "backupData")));
            Directory.Delete(m.Dir, true);
        }

        [Fact]
        public void InstallStartedInAFolderWithBlanksAddsADataFolderTheHostLacks()
        {
            // The run folder and the log name hold blanks; the host has no bitmaps folder yet.
            var m = new Machine("with blanks");
            Directory.Delete(Path.Combine(m.Data, "2021.0", "bitmaps"), true);

            Assert.Equal(0, m.Setup("-s", "-log", "\"setup log.txt\""));

            Assert.Equal("Setup was completed successfully", m.Log("setup log.txt").Last());
            Assert.Equal(Machine.Payload("2021.0.zip")["2021.0/bitmaps/cs_plugin.bmp"], File.ReadAllText(Path.Combine(m.Data, "2021.0", "bitmaps", "cs_plugin.bmp")));
            Uninstall(m);
        }

        [Fact]
        public void WindowShowsLocalizedTextsAndTheActionItFound()
        {
            var m = new Machine("window");
            Environment.SetEnvironmentVariable("windir", m.Win);
            // What the setup does before it opens the window: the payload into the installer folder, the texts read.
            typeof(frmMain).Assembly.GetType("ZendaTix.Program")
                .GetMethod("SaveSourceInstallFilesToWindowsInstaller", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { m.Installer });
            clsInfo.ReadAIL(m.Installer);
            var ail = new Ail(new FileInfo(Path.Combine(m.Installer, "trans", "ZendaTix.ail")));
            string nld(string key) => ail[key]["nld"];

            var form = new frmMain();
            form.Show();
            try
            {
                Assert.Equal(nld("albl_TitleBar"), form.Text);
                Assert.Equal(nld("albl_Welcome_TS_Version") + " 2021.0", Field<Label>(form, "lbWelcomeTsVersion").Text);
                Assert.Equal(nld("albl_Next"), Field<Button>(form, "btnStart").Text);
                Assert.False(Field<Button>(form, "btnRepair").Visible);
                Assert.Equal(clsEnums.EAction.Install, form.Action);

                // The manual: doc/Installation_nld.pdf in the installer folder; missing, the message names it.
                string manual = Path.Combine(m.Installer, "doc", "Installation_nld.pdf");
                Assert.True(File.Exists(manual));
                File.Delete(manual);
                string message = null;
                var timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    if (box != null) { timer.Stop(); message = Field<string>(box, "msgbox_text"); box.Close(); }
                };
                timer.Start();
                // The designer keeps the Manual button hidden (left as it is): its handler is called as its click would.
                typeof(frmMain).GetMethod("btnManual_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { Field<Button>(form, "btnManual"), EventArgs.Empty });
                Assert.Equal(nld("albl_FileNotFound") + Environment.NewLine + " " + manual, message);
            }
            finally { form.Close(); form.Dispose(); }

            // Installed: the window offers repair and uninstall.
            Assert.Equal(0, m.Setup("-s", "-log", "setup.log"));
            clsInfo.ReadAIL(m.Installer);
            form = new frmMain();
            form.Show();
            try
            {
                Assert.True(Field<Button>(form, "btnRepair").Visible);
                Assert.Equal(nld("albl_Repair"), Field<Button>(form, "btnRepair").Text);
                Assert.Equal(nld("albl_Uninstall"), Field<Button>(form, "btnStart").Text);
                Assert.Equal(nld("albl_Rentalin_Library_Already_Installed"), Field<Label>(form, "lbCsLibraryAlreadyInstalled").Text);
                Assert.True(Field<Label>(form, "lbCsLibraryAlreadyInstalled").Visible);
            }
            finally { form.Close(); form.Dispose(); }
            Uninstall(m);
        }

        /// <summary>Leaves the process's registry without the library's key and removes the machine.</summary>
        static void Uninstall(Machine m)
        {
            Assert.Equal(0, m.Setup("-s", "-u", "-log", "cleanup.log"));
            Assert.Equal("Uninstallation was completed successfully", m.Log("cleanup.log").Last());
            Directory.Delete(m.Dir, true);
        }
    }
}
