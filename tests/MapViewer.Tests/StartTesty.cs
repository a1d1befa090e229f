/*
 * Start-up checks: the main window's menu and client size, and a run of the separate APPid program
 * under mono in a fresh temporary directory, whose ppc_id.bin must equal an id built here from the
 * machine id and host name.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace MapViewer.Tests
{
    public class StartTesty
    {
        [Fact]
        public void OknoGlowneMaMenuMapaGpsStart()
        {
            using (var okno = Pomoc.Okno())
            {
                Assert.Equal(new[] { "Mapa", "GPS", "   GPS-START" }, okno.Menu.MenuItems.Cast<System.Windows.Forms.MenuItem>().Select(m => m.Text));
                Assert.Equal(new System.Drawing.Size(240, 320), okno.ClientSize);
            }
        }

        [Fact]
        public void APPidZapisujeIdUrzadzeniaIKonczy()
        {
            string bin = Path.GetDirectoryName(typeof(StartTesty).Assembly.Location);
            // The output folder's parent names the build configuration, so APPid is taken from the
            // same configuration.
            string konf = new DirectoryInfo(bin).Parent.Name;
            string zrodlo = Path.GetFullPath(Path.Combine(bin, "../../../../../APPid/bin", konf, "net48"));
            string kat = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(kat);
            foreach (string f in new[] { "APPid.exe", "libcoredll.so" }) File.Copy(Path.Combine(zrodlo, f), Path.Combine(kat, f));

            var start = new ProcessStartInfo("mono", "APPid.exe") { WorkingDirectory = kat, UseShellExecute = false };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            // Fails if the process has not exited within 60 seconds.
            using (var p = Process.Start(start)) Assert.True(p.WaitForExit(60000));

            string id = File.ReadAllText("/etc/machine-id").Trim().ToUpperInvariant();
            // Host name as upper-case hex of its ASCII bytes, e.g. PC gives 5043.
            string nazwa = string.Concat(System.Text.Encoding.ASCII.GetBytes(System.Environment.MachineName).Select(b => b.ToString("X2")));
            Assert.Equal(id + "-" + nazwa, File.ReadAllText(Path.Combine(kat, "ppc_id.bin")));
        }
    }
}
