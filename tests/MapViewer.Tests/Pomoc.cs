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
        public static int zapytania;

        static int Serwer()
        {
            var s = new TcpListener(IPAddress.Loopback, 0);
            s.Start();
            new Thread(() =>
            {
                while (true)
                    using (var k = s.AcceptTcpClient())
                    {
                        var strumien = k.GetStream();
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
            okno.GetType().GetMethod(nazwa, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(okno, new object[] { null, e ?? EventArgs.Empty });
        }

        // wykonuje akcje programu, ktora otwiera dialog; dialog dostaje "obsluga" (domyslnie: zamkniecie);
        // zwraca tresc komunikatu albo tytul dialogu (null, gdy zaden sie nie otworzyl)
        public static string Dialog(Action akcja, Action<Form> obsluga = null)
        {
            string tekst = null;
            var t = new System.Windows.Forms.Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                Form d = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is okno_glowne));
                if (d == null) return;
                t.Stop();
                var pole = d.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                tekst = pole != null ? (string)pole.GetValue(d) : d.Text;
                if (obsluga != null) obsluga(d); else d.Close();
            };
            t.Start();
            akcja();
            t.Stop();
            return tekst;
        }
    }
}
