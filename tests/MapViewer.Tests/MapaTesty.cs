/*
 * Tests map loading and zoom on map files built on the spot. PlikMapy encrypts the four corner
 * coordinates with c_szyfruj, appends a blank PNG of the given size and writes the result to a
 * temporary file. The tests load that file and use na_ekran to check where the corners land on
 * screen at 100%, after zooming in and after zooming out. They also check that a file too short
 * for the header is refused without losing the map already loaded.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using szyfruj;
using Xunit;

namespace MapViewer.Tests
{
    public class MapaTesty
    {
        // plik mapy dla tego urzadzenia: naglowek zaszyfrowany krokami odszyfruj_naglowek w odwrotnej
        // kolejnosci i kierunku, za nim obraz PNG
        public static string PlikMapy(int gora, int lewo, int dol, int prawo, int szer = 40, int wys = 20)
        {
            var s = new c_szyfruj();
            // A new key comes from tworz_klucz; the four corners go into the first 16 bytes of a
            // as ints in the machine's byte order.
            s.tworz_klucz();
            byte[] a = new byte[s.SBlock], b = new byte[s.SBlock];
            int[] rogi = { gora, lewo, dol, prawo };
            for (int i = 0; i < 4; i++) BitConverter.GetBytes(rogi[i]).CopyTo(a, 4 * i);
            // a and b take turns as source and target, so after the last XORR the encrypted header
            // is in b, which is what gets written.
            s.XORR(s.klucz, a, b);
            s.Przesun(33, 1, b, a);
            s.XORR(s.klucz, a, b);
            s.XPrzesun_kierunki(s.klucz, 0, b, a);
            s.XORR(s.klucz, a, b);
            s.XPrzesun(s.klucz, 0, b, a);
            s.XORR(s.klucz, a, b);

            var png = new MemoryStream();
            // The image size sets the scale: the corners span the 40x20 pixels, so at 100% a
            // corner lies 20 pixels across and 10 pixels up or down from the centre.
            using (var obraz = new Bitmap(szer, wys)) obraz.Save(png, ImageFormat.Png);
            string plik = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + "_mapa.kmw");
            File.WriteAllBytes(plik, Combine(b, png.ToArray()));
            return plik;
        }

        static byte[] Combine(byte[] x, byte[] y)
        {
            byte[] z = new byte[x.Length + y.Length];
            x.CopyTo(z, 0);
            y.CopyTo(z, x.Length);
            return z;
        }

        [Fact]
        public void OtwarciaMapyRogiNaRogachObrazu()
        {
            // Corners of 52.24 top, 21.00 left, 52.22 bottom and 21.04 right, given in millionths
            // of a degree.
            string plik = PlikMapy(52240000, 21000000, 52220000, 21040000);
            using (var okno = Pomoc.Okno())
            {
                Assert.True(okno.wczytaj_mape(plik));
                float w = okno.pictureBox_obrazek.Width / 2f, h = okno.pictureBox_obrazek.Height / 2f;
                // The map is centred, so 52.24/21.0 lies half the image (20, 10) up and left of
                // the picture centre, and 52.22/21.04 the same distance down and right.
                Assert.Equal(new PointF(w - 20, h - 10), okno.na_ekran(52.24, 21.0));
                Assert.Equal(new PointF(w + 20, h + 10), okno.na_ekran(52.22, 21.04));
                Assert.Equal(Path.GetFileNameWithoutExtension(plik), okno.label_tytul_mapy.Text);
                Assert.True(okno.menuItem_trasa.Enabled && okno.menuItem_sciezki.Enabled && okno.menuItem_waypoint.Enabled);
                Assert.True(okno.pictureBox_plus.Enabled && okno.pictureBox_minus.Enabled);
                Assert.Equal("100%", okno.procent_powiekszenia.Text);

                // plik krotszy niz naglowek: komunikat i mapa zostaje
                string krotki = Path.GetTempFileName();
                File.WriteAllBytes(krotki, new byte[100]);
                // The load returns false and opens a message; the title, the corners and the
                // projection of the earlier map stay.
                Assert.NotNull(Pomoc.Dialog(() => Assert.False(okno.wczytaj_mape(krotki))));
                Assert.Equal(Path.GetFileNameWithoutExtension(plik), okno.label_tytul_mapy.Text);
                Assert.Equal(new PointF(w - 20, h - 10), okno.na_ekran(52.24, 21.0));
            }
        }

        [Fact]
        public void PowiekszenieWGranicachZeSrodkiem()
        {
            using (var okno = Pomoc.Okno())
            {
                okno.wczytaj_mape(PlikMapy(52240000, 21000000, 52220000, 21040000));
                float w = okno.pictureBox_obrazek.Width / 2f, h = okno.pictureBox_obrazek.Height / 2f;
                // After four plus clicks the zoom reads 4.
                for (int i = 0; i < 4; i++) Pomoc.Zdarzenie(okno, "pictureBox_plus_Click");
                Assert.Equal(4, okno.powiekszenie);
                Assert.Equal("400%", okno.procent_powiekszenia.Text);
                // Zoom keeps the centre fixed while the offsets grow: 20*4 = 80 and 10*4 = 40.
                Assert.Equal(new PointF(w - 80, h - 40), okno.na_ekran(52.24, 21.0));
                // Five Down key presses bring the zoom to 0.25.
                for (int i = 0; i < 5; i++) Pomoc.Zdarzenie(okno, "Form1_KeyDown", new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Down));
                Assert.Equal(0.25, okno.powiekszenie);
                // At 0.25 the bottom-right corner is 20*0.25 = 5 and 10*0.25 = 2.5 from the
                // centre.
                Assert.Equal(new PointF(w + 5, h + 2.5f), okno.na_ekran(52.22, 21.04));
            }
        }
    }
}
