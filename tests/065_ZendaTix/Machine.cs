using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using Ionic.Zip;

namespace ZendaTix.Tests
{
    /// <summary>
    /// A machine in a temporary folder, in lower case as the installer compares its paths in lower case: %windir%,
    /// home, temp, the folder the setup is started from, and a host (Tekla Structures 2021.0: its install folder with
    /// nt/bin/TeklaStructures.exe and its environments folder with one file the payload overwrites). The host is
    /// registered in Mono's registry (MONO_REGISTRY_PATH, one temporary store for the test process, set before the
    /// first registry call): Uninstall\TeklaStructures2021 and Tekla\Structures Environments\2021.0\setup\Common.
    /// </summary>
    sealed class Machine
    {
        public static readonly string Root = Path.Combine(Path.GetTempPath(), "zendatix-" + Guid.NewGuid().ToString("n"));
        static readonly string Registry = Path.Combine(Root, "reg");

        static Machine()
        {
            Directory.CreateDirectory(Registry);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Registry);
            AppDomain.CurrentDomain.ProcessExit += (s, e) => { try { Directory.Delete(Root, true); } catch (IOException) { } };
        }

        public static string Exe => typeof(frmMain).Assembly.Location;

        public readonly string Dir, Win, Home, Temp, Run, Host, Data;
        public string Installer => Path.Combine(Win, "Installer", clsConstants.installGUID);
        public string Environments => Path.Combine(Data, "2021.0", "environments");

        public Machine(string name, bool registerHost = true)
        {
            Dir = Path.Combine(Root, name);
            Win = Path.Combine(Dir, "win");
            Home = Path.Combine(Dir, "home");
            Temp = Path.Combine(Dir, "tmp");
            Run = Path.Combine(Dir, "run");
            Host = Path.Combine(Dir, "host");
            Data = Path.Combine(Dir, "data");
            foreach (var d in new[] { Win, Home, Temp, Run, Path.Combine(Host, "2021.0", "nt", "bin"), Path.Combine(Environments, "common", "system"), Path.Combine(Data, "2021.0", "bitmaps") })
            {
                Directory.CreateDirectory(d);
            }
            File.WriteAllText(Path.Combine(Host, "2021.0", "nt", "bin", "TeklaStructures.exe"), "host");
            File.WriteAllText(Path.Combine(Environments, "common", "system", "cs_options.ini"), "[CS]\noptions=original\n");
            File.WriteAllText(Path.Combine(Data, "2021.0", "bitmaps", "existing.bmp"), "bmp");

            var machine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
            using (var key = machine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\TeklaStructures2021"))
            {
                key.SetValue("DisplayName", registerHost ? "Tekla Structures 2021.0 x64" : "Other program");
                key.SetValue("InstallLocation", Host);
                key.SetValue("InstallDate", "20210301");
                key.Flush();
            }
            using (var key = machine.CreateSubKey(@"SOFTWARE\Tekla\Structures Environments\2021.0\setup\Common"))
            {
                // EnvDir ends with the separator, as the host writes it.
                key.SetValue("EnvDir", Data + Path.DirectorySeparatorChar);
                key.Flush();
            }
        }

        /// <summary>Runs the built setup the way a user does (it copies itself to the installer folder and runs that copy);
        /// returns its exit code.</summary>
        public int Setup(params string[] args)
        {
            var start = new ProcessStartInfo("mono", "\"" + Exe + "\" " + string.Join(" ", args))
            {
                UseShellExecute = false,
                WorkingDirectory = Run,
            };
            start.EnvironmentVariables["windir"] = Win;
            start.EnvironmentVariables["MONO_REGISTRY_PATH"] = Registry;
            start.EnvironmentVariables["HOME"] = Home;
            start.EnvironmentVariables["TMPDIR"] = Temp;
            start.EnvironmentVariables.Remove("XDG_DATA_HOME");
            start.EnvironmentVariables.Remove("XDG_CONFIG_HOME");
            using (var process = Process.Start(start))
            {
                if (!process.WaitForExit(60000))
                {
                    process.Kill();
                    throw new TimeoutException("setup " + string.Join(" ", args));
                }
                return process.ExitCode;
            }
        }

        public string[] Log(string name) => File.ReadAllLines(Path.Combine(Run, name)).Select(l => l.Substring(l.IndexOf('\t') + 1)).ToArray();

        /// <summary>Every file of the host folders with its text, by path relative to the machine.</summary>
        public Dictionary<string, string> HostFiles() =>
            new[] { Host, Data }.SelectMany(d => Directory.GetFiles(d, "*", SearchOption.AllDirectories))
                .ToDictionary(f => f.Substring(Dir.Length + 1), File.ReadAllText);

        /// <summary>The user's ribbon file of the host version (under the local application data folder).</summary>
        public string Ribbon(string name) => Directory.GetFiles(Home, name, SearchOption.AllDirectories).SingleOrDefault();

        /// <summary>The entries of an embedded payload archive with their text.</summary>
        public static Dictionary<string, string> Payload(string zip)
        {
            using (var stream = typeof(frmMain).Assembly.GetManifestResourceStream("ZendaTix.Resources." + zip))
            using (var archive = ZipFile.Read(stream))
            {
                return archive.Entries.Where(e => !e.IsDirectory).ToDictionary(e => e.FileName, e =>
                {
                    using (var reader = new StreamReader(e.OpenReader())) return reader.ReadToEnd();
                });
            }
        }
    }
}
