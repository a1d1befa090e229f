/*
 * Helpers shared by the window tests. A loopback HTTP listener on a background thread gives every
 * request the same short reply, and Okno sends default-proxy web requests there before showing the
 * main window. Dialog and Plik handle dialogs opened by the code under test by polling
 * Application.OpenForms from a WinForms timer, and Zdarzenie calls private handlers by reflection.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MapViewer.Tests
{
    static class Pomoc
    {
        // wlasny serwer testow: na kazde zapytanie odpowiada "0" (odmowa rejestracji)
        public static readonly int port_serwera = Serwer();
        /// <summary>
        /// Incremented once per accepted connection and never reset, so it accumulates over the
        /// whole test run.
        /// </summary>
        public static int zapytania;

        static int Serwer()
        {
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint at
            // the end.
            var s = new TcpListener(IPAddress.Loopback, 0);
            s.Start();
            new Thread(() =>
            {
                while (true)
                    using (var k = s.AcceptTcpClient())
                    {
                        var strumien = k.GetStream();
                        // A single read of up to 8192 bytes; the request content is ignored, so
                        // every request gets the same reply.
                        strumien.Read(new byte[8192], 0, 8192);
                        zapytania++;
                        byte[] odp = System.Text.Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Length: 2\r\n\r\n0\n");
                        strumien.Write(odp, 0, odp.Length);
                    }
            }) { IsBackground = true }.Start();
            return ((IPEndPoint)s.LocalEndpoint).Port;
        }

        // okno glowne pokazane, z zapytaniami sieciowymi kierowanymi do serwera testow
        public static okno_glowne Okno(int port_proxy = 0)
        {
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port_proxy == 0 ? port_serwera : port_proxy);
            var okno = new okno_glowne();
            okno.Show();
            return okno;
        }

        // wywoluje prywatna obsluge zdarzenia okna, jak robi to kontrolka
        public static void Zdarzenie(object okno, string nazwa, EventArgs e = null)
        {
            // A wrong name makes GetMethod return null, so the Invoke call throws
            // NullReferenceException.
            okno.GetType().GetMethod(nazwa, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(okno, new object[] { null, e ?? EventArgs.Empty });
        }

        // wykonuje akcje programu z dialogiem pliku: dialog ma juz nazwe pliku, test wciska Open / Save
        public static string Plik(Action akcja, FileDialog dialog, string plik)
        {
            dialog.FileName = plik;
            return Dialog(akcja, d => Kontrolki(d).OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick());
        }

        static System.Collections.Generic.IEnumerable<Control> Kontrolki(Control c)
        {
            foreach (Control k in c.Controls)
            {
                yield return k;
                foreach (Control w in Kontrolki(k)) yield return w;
            }
        }

        // wykonuje akcje programu, ktora otwiera dialog; pierwszy dialog dostaje "obsluga" (domyslnie:
        // zamkniecie), kolejne sa zamykane; zwraca tresc komunikatu albo tytul ostatniego dialogu
        public static string Dialog(Action akcja, Action<Form> obsluga = null)
        {
            string tekst = null;
            var obsluzone = new System.Collections.Generic.HashSet<Form>();
            // Ticks only run while messages are being pumped, such as inside a modal dialog opened
            // by akcja.
            var t = new System.Windows.Forms.Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                Form d = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is okno_glowne) && !obsluzone.Contains(f));
                if (d == null) return;
                var pole = d.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                tekst = pole != null ? (string)pole.GetValue(d) : d.Text;
                // Only the first dialog gets obsluga; later dialogs, or every dialog when obsluga
                // is null, are closed, which ends their modal loop.
                if (obsluga != null && obsluzone.Count == 0) obsluga(d); else d.Close();
                obsluzone.Add(d);
            };
            t.Start();
            akcja();
            t.Stop();
            // Null if no dialog appeared.
            return tekst;
        }
    }
}
