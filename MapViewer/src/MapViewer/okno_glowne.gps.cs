/*
 * Runs the GPS receiver from the main window. Form1_Load creates the reader and the speed/angle
 * object, names and sizes the info panels and sets default options. przelacz_gps opens the serial
 * port and starts two timers: timer_gps reads into odczyt_gps, and timer_odczyt pushes each valid
 * fix into the averages, info panels, status bar, route check and map. Stopping turns both timers
 * off and leaves the port open until timer_zamknij_port ticks, and this code closes the port only
 * in that tick handler.
 */
using System;
using System.Windows.Forms;

namespace MapViewer
{
    /// <summary>
    /// Obsluga odbiornika GPS: start i stop odczytu, ustawienia portu, odczyt do paneli informacyjnych
    /// </summary>
    public partial class okno_glowne : Form
    {
        // obrazy imageList_str_gl
        private const int obraz_gps_start = 0, obraz_gps_stop = 1, obraz_menu = 2;

        /// <summary>
        /// Null while GPS is off or after a failed open; replaced on each start and set back to
        /// null when the port is closed.
        /// </summary>
        private serial.Rs232 port;
        internal string nazwa_portu = "COM1:";

        private void Form1_Load(object sender, EventArgs e)
        {
            odczyt_gps = new gps.c_odczyt_gps();
            kat_predkosc_srednie = new gps.c_kat_predkosc();

            info_polozenie.nazwa = "Położenie";
            info_predkosc.nazwa = "Prędkość";
            info_wysokosc.nazwa = "Wysokość";
            info_satelity.nazwa = "Satelity";
            info_czas.nazwa = "Czas";
            // laduj picks fonts from each panel's current height, so it has to run again whenever
            // a panel's size changes.
            foreach (info panel in new info[] { info_polozenie, info_predkosc, info_wysokosc, info_satelity, info_czas }) panel.laduj();

            // All five visibility flags start true before ustaw_panele_info lays the panels out.
            info_polozenie_v = info_predkosc_v = info_wysokosc_v = info_satelity_v = info_czas_v = true;
            ustaw_panele_info();

            pictureBox_GPS_start.Image = imageList_str_gl.Images[obraz_gps_start];
            pictureBox_menu.Image = imageList_str_gl.Images[obraz_menu];

            // These defaults are what the options dialog shows first: energia 1 selects "Wyłącz
            // podświetlenie", route distance is 50 m, sound is on at 50 %.
            energia = 1;
            odleglosc_do_sciezki = 50;
            dzwiek = true;
            glosnosc = 50;
            // Called directly so the battery bar shows a level at once instead of after the first
            // timer interval.
            timer_bateria_Tick(this, EventArgs.Empty);

            // Any result other than 1 starts timer_brak_aktywacji, which repeats the check until
            // it returns 1.
            if (sprawdz_aktywacje() != 1) timer_brak_aktywacji.Enabled = true;
        }

        private void menuItem3_Click(object sender, EventArgs e)
        {
            przelacz_gps();
        }

        private void pictureBox_GPS_start_Click(object sender, EventArgs e)
        {
            przelacz_gps();
        }

        /// <summary>
        /// Wlacza odczyt GPS, gdy jest wylaczony, i wylacza, gdy dziala
        /// </summary>
        private void przelacz_gps()
        {
            if (gps_wlaczony)
            {
                zatrzymaj_gps();
                return;
            }

            try
            {
                // Closes a port left open by a stop whose delayed close has not ticked yet, and
                // turns that timer off, before a new Rs232 is opened on the same name.
                timer_zamknij_port_Tick(this, EventArgs.Empty);   // port jeszcze nie zamkniety po poprzednim stopie
                port = new serial.Rs232(nazwa_portu);
            }
            catch
            {
                // If either step fails, nothing is switched on and gps_wlaczony stays false, so
                // the next click tries again.
                port = null;
                MessageBox.Show("Nie można otworzyć portu " + nazwa_portu, "GPS");
                return;
            }

            // Flags, timers and the stop icon are set only after the port opened.
            gps_wlaczony = true;
            timer_gps.Enabled = true;
            timer_odczyt.Enabled = true;
            pokaz_okno_gps.Enabled = true;
            menuItem_GPS_Start.Text = "   GPS-STOP";
            pictureBox_GPS_start.Image = imageList_str_gl.Images[obraz_gps_stop];
        }

        private void zatrzymaj_gps()
        {
            // Both timers stop first, so no new read or display tick starts before the delayed
            // close.
            timer_gps.Enabled = false;
            timer_odczyt.Enabled = false;
            gps_wlaczony = false;
            menuItem_GPS_Start.Text = "   GPS-START";
            pictureBox_GPS_start.Image = imageList_str_gl.Images[obraz_gps_start];
            // port zamykany z opoznieniem, gdy watek czytajacy moze jeszcze z niego czytac
            timer_zamknij_port.Enabled = true;
        }

        private void timer_zamknij_port_Tick(object sender, EventArgs e)
        {
            timer_zamknij_port.Enabled = false;
            // Handles a null port, so it can run at startup, after a failed open, or twice in a
            // row.
            if (port != null) port.Close();
            port = null;
        }

        private void timer_gps_Tick(object sender, EventArgs e)
        {
            // Each tick builds a new reader over the shared port and odczyt_gps fields passed by
            // ref, so the reader can replace either field.
            new gps.c__gps_obiekt_czytaj(ref port, ref odczyt_gps).dzialaj();
        }

        private void timer_odczyt_Tick(object sender, EventArgs e)
        {
            // Only fixes marked valid (odczyt_prawidlowy == 1) are used; otherwise the panels,
            // averages and map keep their last values.
            if (odczyt_gps.odczyt_prawidlowy != 1) return;

            double szer = odczyt_gps.szerokosc, dl = odczyt_gps.dlugosc;

            // z_predkosc is read for the speed average and the panel only after dodaj_dane and
            // sprawdz_odczyt have run on this fix.
            kat_predkosc_srednie.dodaj_dane(szer, dl, 0);
            kat_predkosc_srednie.sprawdz_odczyt(szer, dl);
            kat_predkosc_srednie.dodaj_dane_predkosci(kat_predkosc_srednie.z_predkosc);

            // Coordinates get five decimals, height and speed whole numbers; e.g. latitude 52.2297
            // shows as 52.22970.
            aktualizuj_info(szer.ToString("F5"), dl.ToString("F5"), odczyt_gps.wysokosc.ToString("F0") + " m", kat_predkosc_srednie.z_predkosc.ToString("F0") + " km/h");
            info_satelity.wartosc = odczyt_gps.satelity.ToString();
            info_czas.wartosc = odczyt_gps.czas;
            label_status_bar.Text = szer.ToString("F5") + "  " + dl.ToString("F5");
            // The route check runs first, then the map redraw, which can recenter on the fix.
            odczyt_trasy();
            podazaj_za_gps();
        }

        private void menuItem_ustawienia_Click(object sender, EventArgs e)
        {
            TextBox pole = new TextBox();
            pole.Text = nazwa_portu;
            // The new name takes effect at the next start; a port already open is not reopened.
            if (tworz_dialog("Port GPS", "OK", "Anuluj", pole).ShowDialog() == DialogResult.OK) nazwa_portu = pole.Text;
        }

        private void pokaz_okno_gps_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Szerokość: " + odczyt_gps.szerokosc.ToString("F5") + "\nDługość: " + odczyt_gps.dlugosc.ToString("F5")
                + "\nWysokość: " + odczyt_gps.wysokosc.ToString("F0") + " m\nPrędkość: " + kat_predkosc_srednie.z_predkosc.ToString("F0")
                + " km/h\nKierunek: " + kat_predkosc_srednie.z_kat.ToString("F0") + "°\nSatelity: " + odczyt_gps.satelity
                + "\nCzas: " + odczyt_gps.czas, "Dane GPS");
        }

        private void menuItem4_Click(object sender, EventArgs e)
        {
            // Runs when the GPS menu opens, so "Dane GPS" is enabled only while GPS is running.
            pokaz_okno_gps.Enabled = gps_wlaczony;
        }

        private void serialPort_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            // port projektanta nie jest otwierany: odczyt idzie przez Rs232 i c__gps_obiekt_czytaj
        }

        private void Form1_Closed(object sender, EventArgs e)
        {
            if (gps_wlaczony) zatrzymaj_gps();
            // Closes the port immediately instead of leaving it to the delayed timer.
            timer_zamknij_port_Tick(this, EventArgs.Empty);
        }

        /// <summary>
        /// Maly dialog: podane kontrolki jedna pod druga i dwa przyciski
        /// </summary>
        private Form tworz_dialog(string tytul, string tak, string nie, params Control[] kontrolki)
        {
            // Controls are stacked 4 px apart at width 220, with the buttons on the next row. E.g.
            // one TextBox 20 px high sits at y 4, the buttons at y 28, and the client height is
            // 56.
            Form dialog = new Form();
            dialog.Text = tytul;
            dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
            int y = 4;
            foreach (Control k in kontrolki)
            {
                k.SetBounds(4, y, 220, k.Height);
                dialog.Controls.Add(k);
                y += k.Height + 4;
            }
            Button b_tak = new Button(), b_nie = new Button();
            b_tak.Text = tak; b_tak.DialogResult = DialogResult.OK; b_tak.SetBounds(4, y, 100, 24);
            b_nie.Text = nie; b_nie.DialogResult = DialogResult.Cancel; b_nie.SetBounds(124, y, 100, 24);
            dialog.Controls.Add(b_tak);
            dialog.Controls.Add(b_nie);
            // Enter and Esc press OK and Cancel, and the buttons' DialogResult values become what
            // ShowDialog returns.
            dialog.AcceptButton = b_tak;
            dialog.CancelButton = b_nie;
            dialog.ClientSize = new System.Drawing.Size(228, y + 28);
            return dialog;
        }
    }
}
