/*
 * Handles three point lists: the planned route trasa_o, the recorded path sciezka_o and the
 * waypoints. Each is a sciezka whose punkty is used through Push and Pop, so the newest point is
 * the one added and removed. Menu handlers create, load and save each list through the shared
 * otworz_sciezke and zapisz_sciezke and redraw with odswiez_mape. Route editing swaps the
 * backlight and full-screen buttons for draw, erase and finish buttons. odczyt_trasy appends the
 * GPS position while recording is on and refreshes the go-to distance.
 */
using System;
using System.Windows.Forms;

namespace MapViewer
{
    /// <summary>
    /// Trasa (planowanie i nawigacja), sciezka (zapis przejazdu) i waypointy
    /// </summary>
    public partial class okno_glowne : Form
    {
        // rysowanie trasy stuknieciami w mape
        private bool rysowanie_trasy;

        // zapis przejazdu i waypointy
        internal sciezka sciezka_o = new sciezka();
        /// <summary>
        /// Waypoints reuse sciezka, so they load and save with the same dialogs and file format as
        /// the paths.
        /// </summary>
        internal sciezka waypointy = new sciezka();
        /// <summary>
        /// While true, odczyt_trasy pushes every GPS position into sciezka_o; the menu item toggles
        /// it and shows it as a check mark.
        /// </summary>
        private bool zapis_sciezki;

        // waypoint, do ktorego prowadzi panel "Idz do"
        internal punkt_sciezki cel;

        /// <summary>
        /// New route replaces trasa_o with an empty sciezka, so the old route is dropped; the
        /// redraw removes it from the map.
        /// </summary>
        private void menuItem3_Click_1(object sender, EventArgs e)
        {
            trasa_o = new sciezka();
            edytuj_trase(true);
            odswiez_mape();
        }

        private void menuItem_trasa_edytuj_Click(object sender, EventArgs e)
        {
            // Unlike New, Edit keeps the existing route and only creates one when there is none
            // yet.
            if (trasa_o == null) trasa_o = new sciezka();
            edytuj_trase(true);
        }

        /// <summary>
        /// Przyciski edycji trasy w miejscu przyciskow podswietlenia i pelnego ekranu
        /// </summary>
        private void edytuj_trase(bool edycja)
        {
            // The edit buttons share a place with the backlight and full-screen buttons, so one
            // set is shown and the other hidden.
            pictureBox_trasa_rysuj.Visible = pictureBox_trasa_gumoj.Visible = pictureBox_trasa_koniec.Visible = edycja;
            pictureBox_podswietlenie.Visible = pictureBox_max.Visible = !edycja;
            if (edycja)
            {
                // Puts the edit buttons above the controls they overlap in that spot.
                pictureBox_trasa_rysuj.BringToFront();
                pictureBox_trasa_gumoj.BringToFront();
                pictureBox_trasa_koniec.BringToFront();
            }
            // Entering or leaving edit mode always turns tap-drawing off and sets the draw button
            // back to image 0, its idle image.
            rysowanie_trasy = false;
            pictureBox_trasa_rysuj.Image = imageList_trasa.Images[0];
        }

        private void pictureBox_trasa_rysuj_Click(object sender, EventArgs e)
        {
            // Image 6 marks drawing as on and image 0 as off.
            rysowanie_trasy = !rysowanie_trasy;
            pictureBox_trasa_rysuj.Image = imageList_trasa.Images[rysowanie_trasy ? 6 : 0];
        }

        private void pictureBox_trasa_gumoj_Click(object sender, EventArgs e)
        {
            // Erase removes the most recently added route point; on an empty route it only
            // redraws.
            if (trasa_o.punkty.Count > 0) trasa_o.punkty.Pop();
            odswiez_mape();
        }

        private void pictureBox_trasa_koniec_Click(object sender, EventArgs e)
        {
            edytuj_trase(false);
        }

        private void pictureBox_trasa_rysuj_MouseDown(object sender, MouseEventArgs e)
        {
            // Each edit button shows a pressed image on MouseDown and its normal image on MouseUp:
            // draw 1/0, erase 3/2, finish 5/4.
            pictureBox_trasa_rysuj.Image = imageList_trasa.Images[1];
        }

        private void pictureBox_trasa_rysuj_MouseUp(object sender, MouseEventArgs e)
        {
            pictureBox_trasa_rysuj.Image = imageList_trasa.Images[0];
        }

        private void pictureBox_trasa_gumoj_MouseDown(object sender, MouseEventArgs e)
        {
            pictureBox_trasa_gumoj.Image = imageList_trasa.Images[3];
        }

        private void pictureBox_trasa_gumoj_MouseUp(object sender, MouseEventArgs e)
        {
            pictureBox_trasa_gumoj.Image = imageList_trasa.Images[2];
        }

        private void pictureBox_trasa_koniec_MouseDown(object sender, MouseEventArgs e)
        {
            pictureBox_trasa_koniec.Image = imageList_trasa.Images[5];
        }

        private void pictureBox_trasa_koniec_MouseUp(object sender, MouseEventArgs e)
        {
            pictureBox_trasa_koniec.Image = imageList_trasa.Images[4];
        }

        private void menuItem_Komputer_trasy_Click(object sender, EventArgs e)
        {
            // Toggling by 1 - nawiguj turns 0 into 1 and 1 into 0, and the check mark follows the
            // new value.
            nawiguj = 1 - nawiguj;
            menuItem_Komputer_trasy.Checked = nawiguj == 1;
        }

        private void menuItem_trasa_otworz_Click(object sender, EventArgs e)
        {
            // The current route is passed in so that a cancelled or failed load returns it
            // unchanged.
            trasa_o = otworz_sciezke(trasa_o);
        }

        private void menuItem_trasa_zapisz_Click(object sender, EventArgs e)
        {
            zapisz_sciezke(trasa_o);
        }

        private void menuItem_wlacz_zapis_Click(object sender, EventArgs e)
        {
            zapis_sciezki = !zapis_sciezki;
            menuItem_wlacz_zapis.Checked = zapis_sciezki;
        }

        private void menuItem_nowa_sciezka_usun_Click(object sender, EventArgs e)
        {
            // Clearing the recorded path also calls zeruj_sredna_predkosc, so the Komputer summary
            // starts again.
            sciezka_o = new sciezka();
            kat_predkosc_srednie.zeruj_sredna_predkosc();
            odswiez_mape();
        }

        /// <summary>
        /// Dlugosc zapisanej sciezki w metrach
        /// </summary>
        internal double dlugosc_sciezki()
        {
            // Adds up the distance between each pair of neighbouring points. With 0 or 1 points
            // the loop never runs and the result is 0, and n points give n-1 distances, e.g. A, B,
            // C give d(A,B) + d(B,C).
            punkt_sciezki[] p = sciezka_o.punkty.ToArray();
            double dlugosc = 0;
            for (int i = 1; i < p.Length; i++)
                dlugosc += kat_predkosc_srednie.licz_odleglosc(p[i - 1].szerokosc, p[i - 1].dlugosc, p[i].szerokosc, p[i].dlugosc);
            return dlugosc;
        }

        private void menuItem_komputer_Click(object sender, EventArgs e)
        {
            // F0 shows the length in whole metres and F1 shows the speed with one decimal.
            MessageBox.Show("Długość: " + dlugosc_sciezki().ToString("F0") + " m\nPunkty: " + sciezka_o.punkty.Count
                + "\nŚrednia prędkość: " + kat_predkosc_srednie.srednia_predkosc().ToString("F1") + " km/h", "Komputer");
        }

        private void menuItem_otworz_usun_plik_sciezki_Click(object sender, EventArgs e)
        {
            sciezka_o = otworz_sciezke(sciezka_o);
        }

        private void menuItem_zapisz_sciezke_do_pliku_Click(object sender, EventArgs e)
        {
            zapisz_sciezke(sciezka_o);
        }

        private void menuItem_nowy_waypoint_Click(object sender, EventArgs e)
        {
            // The waypoint uses the GPS position only when GPS is on and the last GGA sentence had
            // a fix; otherwise it uses the map point under the centre of the map picture,
            // converted by z_ekranu.
            if (gps_wlaczony && odczyt_gps.odczyt_prawidlowy == 1)
                waypointy.punkty.Push(new punkt_sciezki(odczyt_gps.szerokosc, odczyt_gps.dlugosc));
            else
                waypointy.punkty.Push(z_ekranu(pictureBox_obrazek.Width / 2.0, pictureBox_obrazek.Height / 2.0));
            odswiez_mape();
        }

        private void menuItem_przegladaj_Click(object sender, EventArgs e)
        {
            // The array is reversed before the list is filled, and the list is filled from p in
            // the same order, so a list index is also an index into p.
            punkt_sciezki[] p = waypointy.punkty.ToArray();
            Array.Reverse(p);
            ListBox lista = new ListBox();
            lista.Height = 120;
            for (int i = 0; i < p.Length; i++)
                lista.Items.Add((i + 1) + ": " + p[i].szerokosc.ToString("F5") + " " + p[i].dlugosc.ToString("F5"));
            // Preselects the first entry so that OK alone picks one; with no waypoints nothing is
            // selected and OK goes to the clearing branch.
            if (p.Length > 0) lista.SelectedIndex = 0;

            // OK with a selection sets the go-to target and shows its panel; Cancel, or OK with
            // nothing selected, clears the target and removes the panel, so odczyt_trasy stops
            // updating it.
            if (tworz_dialog("Waypointy", "Idź do", "Anuluj", lista).ShowDialog() == DialogResult.OK && lista.SelectedIndex >= 0)
            {
                cel = p[lista.SelectedIndex];
                tworz_okno_idzdo();
            }
            else
            {
                cel = null;
                kasuj_okno_idzdo();
            }
        }

        private void menuItem_otworz_z_pliku_Click(object sender, EventArgs e)
        {
            waypointy = otworz_sciezke(waypointy);
        }

        private void menuItem_zapisz_do_pliku_Click(object sender, EventArgs e)
        {
            zapisz_sciezke(waypointy);
        }

        /// <summary>
        /// Sciezka z pliku wybranego w openFileDialog1; gdy plik jest zly: komunikat i zostaje obecna
        /// </summary>
        private sciezka otworz_sciezke(sciezka obecna)
        {
            // Cancel returns the list passed in, without a redraw.
            if (openFileDialog1.ShowDialog() != DialogResult.OK) return obecna;
            try
            {
                obecna = sciezka.wczytaj(openFileDialog1.FileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Nie można wczytać pliku " + openFileDialog1.FileName + ": " + ex.Message, "Plik");
            }
            // The redraw follows both a successful and a failed load.
            odswiez_mape();
            return obecna;
        }

        private void zapisz_sciezke(sciezka s)
        {
            // A null list, such as a route never created, is not saved and no dialog opens.
            if (s != null && saveFileDialog1.ShowDialog() == DialogResult.OK) s.zapisz(saveFileDialog1.FileName);
        }

        /// <summary>
        /// Kroki timer_odczyt_Tick dla zapisu przejazdu i panelu "Idz do"
        /// </summary>
        private void odczyt_trasy()
        {
            // Records on every call, so standing still adds repeated copies of the same position.
            if (zapis_sciezki) sciezka_o.punkty.Push(new punkt_sciezki(odczyt_gps.szerokosc, odczyt_gps.dlugosc));
            // The distance is worked out again from the current position on each call and shown in
            // whole metres.
            if (cel != null)
                info_idzdo.wartosc = kat_predkosc_srednie.licz_odleglosc(odczyt_gps.szerokosc, odczyt_gps.dlugosc, cel.szerokosc, cel.dlugosc).ToString("F0") + " m";
        }
    }
}
