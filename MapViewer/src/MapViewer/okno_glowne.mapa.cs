/*
 * Shows a map image in pictureBox_obrazek, tied to geographic coordinates. wczytaj_mape reads the
 * file, decodes the header's four corner coordinates and resets the view. na_mape, na_ekran and
 * z_ekranu convert between degrees, map pixels and screen pixels with a linear mapping over those
 * corners, the view center srodek_x/srodek_y and powiekszenie. odswiez_mape redraws the map,
 * paths, waypoints and GPS marker, then the scale bar. Dragging moves the center and pauses GPS
 * following until timer_przesuwanie_dozwolone ticks; the zoom buttons and arrow keys change
 * powiekszenie.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace MapViewer
{
    /// <summary>
    /// Mapa: wczytanie pliku mapy, widok, powiekszenie, przesuwanie, skala
    /// </summary>
    public partial class okno_glowne : Form
    {
        /// <summary>
        /// Null until a map loads; odswiez_mape, zmien_powiekszenie, the map mouse-down handler and
        /// podazaj_za_gps return early while it is null.
        /// </summary>
        private Bitmap mapa;

        // rogi mapy w stopniach
        private double mapa_szer_gora, mapa_dl_lewo, mapa_szer_dol, mapa_dl_prawo;

        // srodek widoku w pikselach mapy i powiekszenie (1 - 100 %)
        private double srodek_x, srodek_y;
        /// <summary>
        /// Kept between 0.25 and 4 by zmien_powiekszenie and reset to 1 on each map load.
        /// </summary>
        internal double powiekszenie = 1;

        // widok podaza za polozeniem z GPS, gdy uzytkownik nie przesuwa mapy
        private bool przesuwanie_dozwolone = true;
        /// <summary>
        /// True from mouse-down to mouse-up on the map while a drag is running; mysz_x/mysz_y hold
        /// the last pointer position of that drag.
        /// </summary>
        private bool ciagniecie;
        private int mysz_x, mysz_y;

        private bool pelny_ekran;

        private void menuItem_wczytaj_mape_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK) wczytaj_mape(openFileDialog1.FileName);
        }

        /// <summary>
        /// Wczytuje plik mapy: naglowek (SBlock bajtow) rozszyfrowany kluczem urzadzenia z rogami mapy
        /// w milionowych czesciach stopnia, a za nim obraz mapy
        /// </summary>
        internal bool wczytaj_mape(string plik)
        {
            szyfruj.c_szyfruj szyfr = new szyfruj.c_szyfruj();
            byte[] dane = File.ReadAllBytes(plik);
            Bitmap obraz;

            // A file no longer than the header is rejected before any image decoding.
            if (dane.Length <= szyfr.SBlock)
            {
                MessageBox.Show("Plik " + plik + " nie jest plikiem mapy", "Mapa");
                return false;
            }
            try
            {
                // The image starts right after the SBlock header bytes. It is decoded first, so a
                // bad file leaves the current map and view untouched.
                obraz = new Bitmap(new MemoryStream(dane, szyfr.SBlock, dane.Length - szyfr.SBlock));
            }
            catch
            {
                MessageBox.Show("Nie można wczytać obrazu mapy z pliku " + plik, "Mapa");
                return false;
            }

            byte[] naglowek = new byte[szyfr.SBlock];
            byte[] zaszyfrowany = new byte[szyfr.SBlock];
            // The header is copied on its own so odszyfruj_naglowek works only on those bytes.
            Array.Copy(dane, zaszyfrowany, szyfr.SBlock);
            szyfr.odszyfruj_naglowek(zaszyfrowany, naglowek);

            double[] rogi = new double[4];
            // The read position is reset so the four values come from the start of the header, in
            // order: top latitude, left longitude, bottom latitude, right longitude.
            szyfr.polozenie = 0;
            for (int i = 0; i < 4; i++)
            {
                uint liczba;
                szyfr.czytaj_int32(naglowek, out liczba);
                // The cast to int makes the value signed, so coordinates below zero keep their
                // sign; e.g. a stored 52229700 gives 52.2297 degrees.
                rogi[i] = (int)liczba / 1000000.0;
            }

            // State changes only after both the image and the header were read; the view starts
            // centered at 100 %.
            mapa = obraz;
            mapa_szer_gora = rogi[0]; mapa_dl_lewo = rogi[1]; mapa_szer_dol = rogi[2]; mapa_dl_prawo = rogi[3];
            powiekszenie = 1;
            srodek_x = mapa.Width / 2.0;
            srodek_y = mapa.Height / 2.0;

            label_tytul_mapy.Text = Path.GetFileNameWithoutExtension(plik);
            // Route, path and waypoint menus and the zoom buttons become usable once a map exists.
            menuItem_trasa.Enabled = menuItem_sciezki.Enabled = menuItem_waypoint.Enabled = true;
            pictureBox_plus.Enabled = pictureBox_minus.Enabled = true;
            odswiez_mape();
            return true;
        }

        /// <summary>
        /// Punkt widoku (piksele pictureBox_obrazek) dla szerokosci i dlugosci
        /// </summary>
        internal PointF na_ekran(double szer, double dl)
        {
            double px, py;
            na_mape(szer, dl, out px, out py);
            // The map-pixel offset from the view center is scaled by the zoom, then shifted to the
            // picture center. E.g. map x 600, srodek_x 500, zoom 2, width 240 gives 100 × 2 + 120
            // = 320.
            return new PointF((float)((px - srodek_x) * powiekszenie + pictureBox_obrazek.Width / 2.0),
                              (float)((py - srodek_y) * powiekszenie + pictureBox_obrazek.Height / 2.0));
        }

        // piksel mapy dla szerokosci i dlugosci
        private void na_mape(double szer, double dl, out double px, out double py)
        {
            // Linear in both axes, with y growing downward from the top latitude. E.g. top 52.3,
            // bottom 52.1, height 1000: latitude 52.2 maps to y 500.
            px = (dl - mapa_dl_lewo) / (mapa_dl_prawo - mapa_dl_lewo) * mapa.Width;
            py = (mapa_szer_gora - szer) / (mapa_szer_gora - mapa_szer_dol) * mapa.Height;
        }

        internal punkt_sciezki z_ekranu(double x, double y)
        {
            // Reverses na_ekran: removes the picture-center shift and the zoom, then maps pixels
            // back to degrees through the same corners.
            double px = (x - pictureBox_obrazek.Width / 2.0) / powiekszenie + srodek_x;
            double py = (y - pictureBox_obrazek.Height / 2.0) / powiekszenie + srodek_y;
            return new punkt_sciezki(mapa_szer_gora - py / mapa.Height * (mapa_szer_gora - mapa_szer_dol),
                                     mapa_dl_lewo + px / mapa.Width * (mapa_dl_prawo - mapa_dl_lewo));
        }

        /// <summary>
        /// Rysuje widok: czesc mapy, trasy i polozenie; obok skala i procent powiekszenia
        /// </summary>
        private void odswiez_mape()
        {
            // Nothing is drawn without a map or while the picture has no area, since a zero-size
            // Bitmap cannot be created.
            if (mapa == null || pictureBox_obrazek.Width < 1 || pictureBox_obrazek.Height < 1) return;

            Bitmap widok = new Bitmap(pictureBox_obrazek.Width, pictureBox_obrazek.Height);
            using (Graphics g = Graphics.FromImage(widok))
            {
                g.Clear(Color.White);
                // The map is placed at the screen position of its top-left corner and scaled by
                // the zoom, so the image and overlays share one transform.
                PointF lg = na_ekran(mapa_szer_gora, mapa_dl_lewo);
                g.DrawImage(mapa, lg.X, lg.Y, (float)(mapa.Width * powiekszenie), (float)(mapa.Height * powiekszenie));

                // Drawing order: image, route in blue, path in green, waypoints as magenta markers
                // only, then the GPS position on top.
                rysuj_sciezke(g, trasa_o, Color.Blue, true);
                rysuj_sciezke(g, sciezka_o, Color.Green, true);
                rysuj_sciezke(g, waypointy, Color.Magenta, false);

                // The marker needs GPS on and a valid fix. The 15 px heading line points up at 0°
                // and right at 90°, because screen y grows downward.
                if (gps_wlaczony && odczyt_gps.odczyt_prawidlowy == 1)
                {
                    PointF p = na_ekran(odczyt_gps.szerokosc, odczyt_gps.dlugosc);
                    double kat = kat_predkosc_srednie.z_kat * Math.PI / 180;
                    g.FillEllipse(Brushes.Red, p.X - 4, p.Y - 4, 9, 9);
                    g.DrawLine(new Pen(Color.Red, 2), p.X, p.Y, p.X + (float)(15 * Math.Sin(kat)), p.Y - (float)(15 * Math.Cos(kat)));
                }
            }
            // Each redraw swaps in a new bitmap and disposes the previous one.
            zamien_obraz(pictureBox_obrazek, widok);

            // E.g. 0.25 shows as "25%".
            procent_powiekszenia.Text = (int)(powiekszenie * 100) + "%";
            rysuj_skale();
        }

        // punkty sciezki jako linia (trasa) albo jako znaczniki
        private void rysuj_sciezke(Graphics g, sciezka s, Color kolor, bool linia)
        {
            if (s == null) return;
            // Every point goes through na_ekran. The connecting line is drawn only for two or more
            // points, since DrawLines needs at least two.
            PointF[] p = Array.ConvertAll(s.punkty.ToArray(), q => na_ekran(q.szerokosc, q.dlugosc));
            if (linia && p.Length > 1) g.DrawLines(new Pen(kolor, 2), p);
            foreach (PointF q in p) g.FillRectangle(new SolidBrush(kolor), q.X - 2, q.Y - 2, 5, 5);
        }

        /// <summary>
        /// Pasek skali na cala szerokosc pictureBox_skala z odlegloscia, ktora obejmuje
        /// </summary>
        private void rysuj_skale()
        {
            int szer = pictureBox_skala.Width, wys = pictureBox_skala.Height;
            // The distance covered by the width of the scale picture, measured horizontally
            // through the middle of the map view at x 0 and at x equal to that width.
            punkt_sciezki a = z_ekranu(0, pictureBox_obrazek.Height / 2.0), b = z_ekranu(szer, pictureBox_obrazek.Height / 2.0);
            double odl = kat_predkosc_srednie.licz_odleglosc(a.szerokosc, a.dlugosc, b.szerokosc, b.dlugosc);

            Bitmap skala = new Bitmap(szer, wys);
            using (Graphics g = Graphics.FromImage(skala))
            {
                g.Clear(Color.White);
                g.FillRectangle(Brushes.Black, 0, wys - 3, szer, 3);
                // From 1000 m up, kilometres with one decimal (1534 m gives 1.5 km, with the
                // culture's decimal sign); below that, whole metres.
                g.DrawString(odl >= 1000 ? (odl / 1000).ToString("F1") + " km" : odl.ToString("F0") + " m", new Font("Tahoma", 7F, FontStyle.Regular), Brushes.Black, 0, -1);
            }
            zamien_obraz(pictureBox_skala, skala);
        }

        private void zamien_obraz(PictureBox pole, Image obraz)
        {
            // The old image is disposed only after the new one is set, so the picture box never
            // holds a disposed image.
            Image stary = pole.Image;
            pole.Image = obraz;
            if (stary != null) stary.Dispose();
        }

        /// <summary>
        /// Zmienia powiekszenie (od 25 % do 400 %), srodek widoku zostaje
        /// </summary>
        internal void zmien_powiekszenie(double mnoznik)
        {
            if (mapa == null) return;
            // E.g. 4 × 2 = 8 clamps to 4, and 0.25 × 0.5 stays 0.25. The center is unchanged, so
            // zooming works around the view center.
            powiekszenie = Math.Max(0.25, Math.Min(4, powiekszenie * mnoznik));
            odswiez_mape();
        }

        private void pictureBox_plus_Click(object sender, EventArgs e)
        {
            zmien_powiekszenie(2);
        }

        private void pictureBox_minus_Click(object sender, EventArgs e)
        {
            zmien_powiekszenie(0.5);
        }

        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up) zmien_powiekszenie(2);
            if (e.KeyCode == Keys.Down) zmien_powiekszenie(0.5);
        }

        private void pictureBox_max_Click(object sender, EventArgs e)
        {
            // Full screen hides the scale, the percent label and the info panels; leaving it
            // restores the panels by their flags.
            pelny_ekran = !pelny_ekran;
            pictureBox_skala.Visible = procent_powiekszenia.Visible = !pelny_ekran;
            pokaz_panele_info();
        }

        /// <summary>
        /// Panele widoczne wedlug flag info_*_v (poza pelnym ekranem), ulozone przez ustaw_panele_info
        /// </summary>
        private void pokaz_panele_info()
        {
            info_polozenie.Visible = !pelny_ekran && info_polozenie_v;
            info_predkosc.Visible = !pelny_ekran && info_predkosc_v;
            info_wysokosc.Visible = !pelny_ekran && info_wysokosc_v;
            info_satelity.Visible = !pelny_ekran && info_satelity_v;
            info_czas.Visible = !pelny_ekran && info_czas_v;
            // The layout is rerun only when panels are shown.
            if (!pelny_ekran) ustaw_panele_info();
        }

        private void pictureBox_minus_MouseDown(object sender, MouseEventArgs e)
        {
            // imageList2 holds pairs: normal then pressed image for minus (0, 1), plus (2, 3) and
            // max (4, 5).
            pictureBox_minus.Image = imageList2.Images[1];
        }

        private void pictureBox_minus_MouseUp(object sender, MouseEventArgs e)
        {
            pictureBox_minus.Image = imageList2.Images[0];
        }

        private void pictureBox_plus_MouseDown(object sender, MouseEventArgs e)
        {
            pictureBox_plus.Image = imageList2.Images[3];
        }

        private void pictureBox_plus_MouseUp(object sender, MouseEventArgs e)
        {
            pictureBox_plus.Image = imageList2.Images[2];
        }

        private void pictureBox_max_MouseDown(object sender, MouseEventArgs e)
        {
            pictureBox_max.Image = imageList2.Images[5];
        }

        private void pictureBox_max_MouseUp(object sender, MouseEventArgs e)
        {
            pictureBox_max.Image = imageList2.Images[4];
        }

        private void pictureBox_obrazek_MouseDown(object sender, MouseEventArgs e)
        {
            // Any touch turns the lights back on, even without a map.
            wlacz_swiatla();
            if (mapa == null) return;
            // In route drawing mode, a tap adds the tapped point to the route instead of starting
            // a drag.
            if (rysowanie_trasy)
            {
                trasa_o.punkty.Push(z_ekranu(e.X, e.Y));
                odswiez_mape();
                return;
            }
            ciagniecie = true;
            // GPS following stays paused for the whole drag, and its restart timer is stopped so
            // it cannot fire mid-drag.
            przesuwanie_dozwolone = false;
            timer_przesuwanie_dozwolone.Enabled = false;
            mysz_x = e.X;
            mysz_y = e.Y;
        }

        private void pictureBox_obrazek_MouseMove(object sender, MouseEventArgs e)
        {
            if (!ciagniecie || e.Button == MouseButtons.None) return;
            // Pointer movement divided by the zoom gives map pixels, and the center moves the
            // opposite way so the map follows the finger. E.g. 10 px right at zoom 2 lowers
            // srodek_x by 5.
            srodek_x -= (e.X - mysz_x) / powiekszenie;
            srodek_y -= (e.Y - mysz_y) / powiekszenie;
            mysz_x = e.X;
            mysz_y = e.Y;
            odswiez_mape();
        }

        private void pictureBox_obrazek_MouseUp(object sender, MouseEventArgs e)
        {
            if (!ciagniecie) return;
            ciagniecie = false;
            // Following resumes only one timer interval after release.
            timer_przesuwanie_dozwolone.Enabled = true;
        }

        private void timer_przesuwanie_dozwolone_Tick(object sender, EventArgs e)
        {
            timer_przesuwanie_dozwolone.Enabled = false;
            przesuwanie_dozwolone = true;
        }

        /// <summary>
        /// Srodek widoku na polozeniu z GPS, gdy uzytkownik nie przesuwa mapy
        /// </summary>
        private void podazaj_za_gps()
        {
            if (mapa == null) return;
            // na_mape writes the GPS map pixel straight into the view center. The redraw also runs
            // while following is paused, so the marker still moves.
            if (przesuwanie_dozwolone) na_mape(odczyt_gps.szerokosc, odczyt_gps.dlugosc, out srodek_x, out srodek_y);
            odswiez_mape();
        }

        private void Form1_Resize(object sender, EventArgs e)
        {
            int wys = this.ClientSize.Height;
            // The picture fills the client width and leaves the bottom 13 px free, never going
            // below 1 px high.
            pictureBox_obrazek.Size = new Size(this.ClientSize.Width, Math.Max(wys - 13, 1));
            pictureBox_menu.Top = wys - pictureBox_menu.Height;
            pictureBox_GPS_start.Top = wys - pictureBox_GPS_start.Height;
            label_tytul_mapy.Top = wys - label_tytul_mapy.Height;
            odswiez_mape();
        }
    }
}
