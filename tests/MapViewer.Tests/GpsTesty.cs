/*
 * xUnit tests of the GPS side. Gga builds sentences with a correct checksum; one test writes such
 * a sentence to a temporary file used as the port, clicks GPS Start, runs the timers and checks
 * the panels. The other tests check that dragging a panel needs a pressed stylus, that a missing
 * port gives a message and leaves GPS off, how c_kat_predkosc judges successive readings, and how
 * c_odczyt_gps handles split, corrupt and no-fix sentences. The window is built through Pomoc,
 * which also calls its handlers by name.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace MapViewer.Tests
{
    public class GpsTesty
    {
        // zdanie GGA z poprawna suma kontrolna
        public static string Gga(string tresc)
        {
            // Same XOR as suma_kontrolna_ok over the text between '$' and '*', written as two
            // uppercase hex digits.
            int suma = 0;
            foreach (char z in tresc) suma ^= z;
            return "$" + tresc + "*" + suma.ToString("X2") + "\r\n";
        }

        [Fact]
        public void GpsStartCzytaPortIWypelniaPanele()
        {
            string plik = Path.GetTempFileName();
            // 5213.8000 N is 52 + 13.8/60 = 52.23 and 02100.6000 E is 21 + 0.6/60 = 21.01; quality
            // 1 means a fix, with 07 satellites and altitude 105.4.
            File.WriteAllText(plik, Gga("GPGGA,123456.00,5213.8000,N,02100.6000,E,1,07,0.9,105.4,M,0.0,M,,"));
            using (var okno = Pomoc.Okno())
            {
                // Points GPS Start at the temporary file instead of a device.
                okno.nazwa_portu = plik;
                okno.menuItem_GPS_Start.PerformClick();
                Assert.True(okno.gps_wlaczony);
                Assert.Equal("   GPS-STOP", okno.menuItem_GPS_Start.Text);

                // The sleep separates the timer_gps tick from the timer_odczyt tick, and the panel
                // checks come after the second tick.
                Pomoc.Zdarzenie(okno, "timer_gps_Tick");
                Thread.Sleep(400);
                Pomoc.Zdarzenie(okno, "timer_odczyt_Tick");
                Assert.Equal(52.23, double.Parse(okno.info_polozenie.wartosc_m_1), 5);
                Assert.Equal(21.01, double.Parse(okno.info_polozenie.wartosc_m_2), 5);
                // The altitude 105.4 is shown without decimals.
                Assert.Equal("105 m", okno.info_wysokosc.wartosc);
                Assert.Equal("7", okno.info_satelity.wartosc);
                Assert.Equal("12:34:56", okno.info_czas.wartosc);
                Assert.EndsWith("km/h", okno.info_predkosc.wartosc);

                // A second click turns GPS off and stops timer_odczyt.
                okno.menuItem_GPS_Start.PerformClick();
                Assert.False(okno.gps_wlaczony);
                Assert.False(okno.timer_odczyt.Enabled);
            }
        }

        [Fact]
        public void PanelPrzesuwanyTylkoWcisnietymRysikiem()
        {
            using (var okno = Pomoc.Okno())
            {
                var ruch = typeof(System.Windows.Forms.Control).GetMethod("OnMouseMove", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                var start = okno.info_czas.Location;
                // MouseDown at (5,5) sets the grab point; OnMouseMove is protected, so it is
                // called through reflection.
                Pomoc.Zdarzenie(okno, "info_czas_MouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                ruch.Invoke(okno.info_czas, new object[] { new MouseEventArgs(MouseButtons.None, 0, 8, 3, 0) });
                // A move with no button held leaves the panel where it is.
                Assert.Equal(start, okno.info_czas.Location);
                ruch.Invoke(okno.info_czas, new object[] { new MouseEventArgs(MouseButtons.Left, 0, 8, 3, 0) });
                // With the left button held, a move to (8,3) shifts the panel by its offset from
                // the grab point: 8-5 = +3 in x and 3-5 = -2 in y.
                Assert.Equal(new System.Drawing.Point(start.X + 3, start.Y - 2), okno.info_czas.Location);
            }
        }

        [Fact]
        public void PortKtoregoNieMaDajeKomunikat()
        {
            using (var okno = Pomoc.Okno())
            {
                okno.nazwa_portu = "/nie/ma/portu";
                // Pomoc.Dialog runs the click and returns a string taken from the dialog it opens;
                // here that string must name the port.
                string komunikat = Pomoc.Dialog(() => okno.menuItem_GPS_Start.PerformClick());
                Assert.Contains("/nie/ma/portu", komunikat);
                Assert.False(okno.gps_wlaczony);
                Assert.False(okno.timer_gps.Enabled);
            }
        }

        [Fact]
        public void WiarygodnoscOdczytuWzgledemPoprzedniego()
        {
            // odczyty co 0,2 s co ok. 11 m, na koncu skok o trzy takie odcinki
            var k = new gps.c_kat_predkosc();
            // 0.0001 degree of latitude is about 11 m; the last step is 0.0003, about 33 m, in the
            // same 0.2 s.
            double[] szer = { 52.0, 52.0001, 52.0002, 52.0003, 52.0006 };
            var wyniki = new bool[szer.Length];
            for (int i = 0; i < szer.Length; i++)
            {
                if (i > 0) Thread.Sleep(200);
                k.sprawdz_odczyt(szer[i], 21.0);
                wyniki[i] = k.odczyt_prawidlowy;
            }
            // The first two readings are not yet accepted, the steady ones are, and the jump is
            // rejected.
            Assert.Equal(new[] { false, false, true, true, false }, wyniki);
        }

        [Fact]
        public void ZasadyOdczytuGga()
        {
            var o = new gps.c_odczyt_gps();
            string zdanie = Gga("GPGGA,010203,3352.2000,S,15112.6000,W,2,09,0.9,12.0,M,,M,,");
            // The first 20 characters hold no newline, so nothing is parsed and the flag stays 0;
            // the second piece completes the line.
            o.pobierz_z_portu(zdanie.Substring(0, 20));
            Assert.Equal(0, o.odczyt_prawidlowy);
            o.pobierz_z_portu(zdanie.Substring(20));
            Assert.Equal(1, o.odczyt_prawidlowy);
            // 3352.2000 S is -(33 + 52.2/60) = -33.87 and 15112.6000 W is -(151 + 12.6/60) =
            // -151.21.
            Assert.Equal(-33.87, o.szerokosc, 6);
            Assert.Equal(-151.21, o.dlugosc, 6);
            Assert.Equal(9, o.satelity);

            // zla suma kontrolna: zdanie pominiete
            o.pobierz_z_portu(Gga("GPGGA,010203,1000.0000,N,01000.0000,E,1,09,0.9,12.0,M,,M,,").Replace("*", "0*"));
            // The inserted '0' enters the XOR but not the stated sum, so the check fails and
            // -33.87 stays.
            Assert.Equal(-33.87, o.szerokosc, 6);

            // brak fixu
            o.pobierz_z_portu(Gga("GPGGA,010204,,,,,0,00,,,M,,M,,"));
            // Quality 0 clears the flag, and the position fields are not read.
            Assert.Equal(0, o.odczyt_prawidlowy);
        }
    }
}
