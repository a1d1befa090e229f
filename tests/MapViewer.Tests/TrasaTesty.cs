/*
 * Window tests for drawn routes, recorded tracks and waypoints. Most of them start from a window
 * with a generated map loaded through the open dialog. They then act through menu items, through
 * private handlers called by Pomoc.Zdarzenie, or by setting GPS fields and firing the read timer's
 * tick by hand. Points are kept in stacks, so the newest is on top, and Punkty reverses them into
 * input order.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MapViewer.Tests
{
    public class TrasaTesty
    {
        static okno_glowne OknoZMapa()
        {
            var okno = Pomoc.Okno();
            Pomoc.Plik(() => okno.menuItem_wczytaj_mape.PerformClick(), okno.openFileDialog1, MapaTesty.PlikMapy(52240000, 21000000, 52220000, 21040000));
            return okno;
        }

        static void Odczyt(okno_glowne okno, double szer, double dl)
        {
            okno.odczyt_gps.szerokosc = szer;
            okno.odczyt_gps.dlugosc = dl;
            okno.odczyt_gps.odczyt_prawidlowy = 1;
            Pomoc.Zdarzenie(okno, "timer_odczyt_Tick");
        }

        static string[] Punkty(sciezka s)
        {
            // Six-decimal text makes the save and reload round trip compare at that precision.
            return s.punkty.Reverse().Select(p => p.szerokosc.ToString("F6") + " " + p.dlugosc.ToString("F6")).ToArray();
        }

        [Fact]
        public void TrasaNarysowanaZapisanaIWczytanaWTejKolejnosci()
        {
            using (var okno = OknoZMapa())
            {
                okno.menuItem_trasa_nowa.PerformClick();
                Assert.True(okno.pictureBox_trasa_rysuj.Visible && !okno.pictureBox_max.Visible);
                Pomoc.Zdarzenie(okno, "pictureBox_trasa_rysuj_Click");
                foreach (int x in new[] { 30, 120, 200, 60 })
                    Pomoc.Zdarzenie(okno, "pictureBox_obrazek_MouseDown", new MouseEventArgs(MouseButtons.Left, 1, x, x, 0));
                // Four clicks followed by the eraser leave three points, still starting with the
                // one at (30,30).
                Pomoc.Zdarzenie(okno, "pictureBox_trasa_gumoj_Click");
                string[] narysowane = Punkty(okno.trasa_o);
                Assert.Equal(3, narysowane.Length);
                Assert.Equal(okno.z_ekranu(30, 30).szerokosc.ToString("F6"), narysowane[0].Split(' ')[0]);

                string plik = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".kmw");
                Pomoc.Plik(() => okno.menuItem_trasa_zapisz.PerformClick(), okno.saveFileDialog1, plik);
                // Starting a new route between saving and opening makes the equality check below
                // depend on the file.
                okno.menuItem_trasa_nowa.PerformClick();
                Pomoc.Plik(() => okno.menuItem_trasa_otworz.PerformClick(), okno.openFileDialog1, plik);
                Assert.Equal(narysowane, Punkty(okno.trasa_o));

                // plik z linia, ktora nie jest punktem: komunikat, trasa zostaje
                File.AppendAllText(plik, "to nie punkt\n");
                // Plik returns the text of the message box that follows the open dialog, because
                // Dialog closes that box and reads its msgbox_text.
                Assert.Contains("Nie można", Pomoc.Plik(() => okno.menuItem_trasa_otworz.PerformClick(), okno.openFileDialog1, plik));
                Assert.Equal(narysowane, Punkty(okno.trasa_o));
            }
        }

        [Fact]
        public void OdlegloscOdTrasyPrzySrodkuOdcinkaIDaleko()
        {
            using (var okno = Pomoc.Okno())
            {
                var trasa = new sciezka();
                trasa.punkty.Push(new punkt_sciezki(52.0, 21.0));
                trasa.punkty.Push(new punkt_sciezki(52.0, 21.1));
                var komp = new c_komputer(okno, trasa);

                okno.odczyt_gps.szerokosc = 52.001;
                okno.odczyt_gps.dlugosc = 21.05;
                // 0.001° of latitude is about 111 m, so a point above the segment's middle falls
                // between 105 and 118 m.
                Assert.InRange(komp.licz_odleglosc_punkt_trasa(), 105, 118);
                Assert.True(komp.licz_odleglosc_punkt_trasa() > okno.odleglosc_do_sciezki);

                okno.odczyt_gps.szerokosc = 52.0;
                okno.odczyt_gps.dlugosc = 21.0501;
                Assert.True(komp.licz_odleglosc_punkt_trasa() < okno.odleglosc_do_sciezki);

                okno.odczyt_gps.dlugosc = 21.2;
                // 21.2 is 0.1° past the segment's end at 21.1; at latitude 52 that is about 111.2
                // km × cos 52° × 0.1 ≈ 6.85 km, so the distance is measured to the end point.
                Assert.InRange(komp.licz_odleglosc_punkt_trasa(), 6800, 6900);
            }
        }

        [Fact]
        public void ZapisSciezkiZOdczytowIKomputer()
        {
            using (var okno = Pomoc.Okno())
            {
                okno.menuItem_wlacz_zapis.PerformClick();
                Odczyt(okno, 52.0, 21.0);
                Odczyt(okno, 52.01, 21.0);
                Odczyt(okno, 52.01, 21.01);
                Assert.Equal(3, okno.sciezka_o.punkty.Count);
                // 0.01° north is about 1112 m and 0.01° east at 52° is about 685 m, so the total
                // is about 1797 m.
                Assert.InRange(okno.dlugosc_sciezki(), 1790, 1800);
                Assert.Contains("Punkty: 3", Pomoc.Dialog(() => okno.menuItem_komputer.PerformClick()));

                okno.menuItem_wlacz_zapis.PerformClick();
                Odczyt(okno, 52.02, 21.01);
                // With recording switched off again, the fourth reading adds no point.
                Assert.Equal(3, okno.sciezka_o.punkty.Count);
            }
        }

        [Fact]
        public void WaypointJakoCelPokazujeOdleglosc()
        {
            using (var okno = OknoZMapa())
            {
                okno.menuItem_nowy_waypoint.PerformClick();
                // 52.23 is midway between the map's latitudes 52.24 and 52.22.
                Assert.Equal(52.23, okno.waypointy.punkty.Peek().szerokosc, 6);
                Pomoc.Dialog(() => okno.menuItem_przegladaj.PerformClick(), d => d.DialogResult = DialogResult.OK);
                Assert.True(okno.info_idzdo.Visible);

                Odczyt(okno, 52.24, 21.02);
                // 1112 m equals 0.01° of latitude, the step from 52.24 to the waypoint's 52.23.
                Assert.Equal("1112 m", okno.info_idzdo.wartosc);

                // This time the browse dialog closes without OK.
                Pomoc.Dialog(() => okno.menuItem_przegladaj.PerformClick());
                Assert.Null(okno.cel);
                Assert.False(okno.info_idzdo.Visible);
            }
        }
    }
}
