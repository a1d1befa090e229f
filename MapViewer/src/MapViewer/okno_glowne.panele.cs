/*
 * Handles the main form's panel behaviour: turning the backlight back on when the form is clicked
 * or gains or loses focus, letting the user drag the info panels and the scale picture, stacking
 * the visible info panels down the left edge, and placing the "Idź do" panel in the top-right
 * corner. Dragging takes two steps: MouseDown stores the grab point inside the control (p_x/p_y,
 * or skala_x/skala_y for the scale), and each MouseMove shifts the control by the pointer's offset
 * from that point. A navigation timer builds a c_komputer over trasa_o, asks it for
 * licz_odleglosc_punkt_trasa, and calls ostrzegaj when the result exceeds odleglosc_do_sciezki.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MapViewer
{
    /// <summary>
    /// Zawiera główny formularz programu 
    /// </summary>
    /// 
    /// <remarks>
    /// Ta klasa zawiera główny formularz programu.
    /// Zawiera ona wszystkie metody i pola do jego (formularza) obsługi.
    /// </remarks>

    public partial class okno_glowne : Form
    {
        private void okno_glowne_Click(object sender, System.EventArgs e)
        {
            wlacz_swiatla();
        }

        private void okno_glowne_GotFocus(object sender, System.EventArgs e)
        {
            wlacz_swiatla();
        }

        private void okno_glowne_LostFocus(object sender, System.EventArgs e)
        {
            wlacz_swiatla();
        }

        // zmiania parametrów podświetlenia pulpitu tak aby włączyć podświetlenie 

        private void wlacz_swiatla()
        {
            // The flag is cleared before the power calls, so further clicks or focus events do
            // nothing until swiatlo_wylaczone is set back to 1 elsewhere.
            if (swiatlo_wylaczone == 1)
            {

                swiatlo_wylaczone = 0;

                // Any exception from the power or window calls is swallowed; because the flag is
                // already 0, the attempt is not repeated on the next event.
                try
                {

                    // energia picks what is restored: 1 enables only the backlight, 2 powers the
                    // video on before enabling the backlight, and any other value changes no power
                    // state but still brings the form forward.
                    if (energia == 1)
                    {

                        PowerStatus.Backlight.Enable(true);

                    }

                    if (energia == 2)
                    {

                        PowerStatus.Video.PowerOn();
                        PowerStatus.Backlight.Enable(true);

                    }

                    // Setting TopMost and then clearing it raises the form above other windows
                    // without leaving it permanently on top.
                    this.TopMost = true;
                    this.Focus();
                    this.BringToFront();
                    this.TopMost = false;
                }
                catch { }

            }

        }

        private void pictureBox_podswietlenie_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Image 7 is shown while the button is pressed; MouseUp puts image 6 back.
            this.pictureBox_podswietlenie.Image = this.imageList2.Images[7];

        }

        private void pictureBox_podswietlenie_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.pictureBox_podswietlenie.Image = this.imageList2.Images[6];

        }
    
        private void pictureBox_podswietlenie_Click(object sender, System.EventArgs e)
        {

            wlacz_swiatla();
            // After the light is restored, timer_usypianie is enabled again.
            timer_usypianie.Enabled = true;
        
        }

        private void pictureBox_obrazek_Click(object sender, EventArgs e)
        {

        }

        private void info_polozenie_MouseDown(object sender, MouseEventArgs e)
        {

            info_polozenie.p_x = e.X;
            info_polozenie.p_y = e.Y;

        }

        private void info_polozenie_MouseMove(object sender, MouseEventArgs e)
        {

            przesun_obiekt(ref info_polozenie, e.X, e.Y);

        }

        /// <summary>
        /// Mouse coordinates are relative to the control, so the pointer's offset from the grab
        /// point is added to the current Location. Example: Location (10,20), grab point (5,5),
        /// pointer now at (8,4) gives a new Location of (13,19).
        /// </summary>
        private void przesun_obiekt(ref info obiekt, int x, int y)
        {

            int x1, y1;

            x1 = obiekt.Location.X + (x - obiekt.p_x);
            y1 = obiekt.Location.Y + (y - obiekt.p_y);

            obiekt.Location = new Point(x1, y1);

        }

        private void info_wysokosc_MouseDown(object sender, MouseEventArgs e)
        {

            info_wysokosc.p_x = e.X;
            info_wysokosc.p_y = e.Y;

        }

        private void info_wysokosc_MouseMove(object sender, MouseEventArgs e)
        {

            przesun_obiekt(ref info_wysokosc, e.X, e.Y);

        }

        private void info_predkosc_MouseDown(object sender, MouseEventArgs e)
        {

            info_predkosc.p_x = e.X;
            info_predkosc.p_y = e.Y;

        }

        private void info_predkosc_MouseMove(object sender, MouseEventArgs e)
        {

            przesun_obiekt(ref info_predkosc, e.X, e.Y);

        }

        private void info_satelity_MouseDown(object sender, MouseEventArgs e)
        {

            info_satelity.p_x = e.X;
            info_satelity.p_y = e.Y;

        }

        private void info_satelity_MouseMove(object sender, MouseEventArgs e)
        {

            przesun_obiekt(ref info_satelity, e.X, e.Y);

        }

        private void info_czas_MouseDown(object sender, MouseEventArgs e)
        {

            info_czas.p_x = e.X;
            info_czas.p_y = e.Y;

        }

        private void info_czas_MouseMove(object sender, MouseEventArgs e)
        {

            przesun_obiekt(ref info_czas, e.X, e.Y);

        }

        /// <summary>
        /// Only the position, height and speed panels are updated; the satellite and time panels
        /// keep their values.
        /// </summary>
        public void aktualizuj_info(string szer, string dl, string wys, string pred)
        {

            info_polozenie.wartosc_m_1 = szer;
            info_polozenie.wartosc_m_2 = dl;
            info_wysokosc.wartosc = wys;
            info_predkosc.wartosc = pred;

        }

        private void pictureBox_skala_MouseMove(object sender, MouseEventArgs e)
        {

            int x1, y1;

            // Same arithmetic as przesun_obiekt, using the grab point stored in skala_x/skala_y by
            // pictureBox_skala_MouseDown.
            x1 = pictureBox_skala.Location.X + (e.X - skala_x);

            y1 = pictureBox_skala.Location.Y + (e.Y - skala_y);

            pictureBox_skala.Location = new Point(x1, y1);

        }

        private void pictureBox_skala_MouseDown(object sender, MouseEventArgs e)
        {

            skala_x = e.X;
            skala_y = e.Y;

        }

        public void ustaw_panele_info()
        {

            // ustawia pola obiektów w odpowiednich miejsca

            int x = 0, y = 0;

            // Visible panels are stacked at x = 0 from the top in the order position, speed,
            // height, satellites, time, each starting where the previous one ends; hidden panels
            // keep their old location. Example: position 40 high, speed hidden, height 30 high
            // gives height at y = 40 and satellites at y = 70.
            if (info_polozenie_v == true)
            {

                info_polozenie.Location = new Point(x, y);

                y += info_polozenie.Size.Height;

            }

            if (info_predkosc_v == true)
            {

                info_predkosc.Location = new Point(x, y);

                y += info_predkosc.Size.Height;

            }

            if (info_wysokosc_v == true)
            {

                info_wysokosc.Location = new Point(x, y);

                y += info_wysokosc.Size.Height;

            }

            if (info_satelity_v == true)
            {

                info_satelity.Location = new Point(x, y);

                y += info_satelity.Size.Height;

            }

            if (info_czas_v == true)
            {

                info_czas.Location = new Point(x, y);

                y += info_czas.Size.Height;

            }

        }

        public void tworz_okno_idzdo()
        {

            // wyliczenie miejsca tworzenia okna info_idzdo
            info_idzdo.Size = new Size(info_wysokosc.Size.Width, info_wysokosc.Size.Height);

            // The panel takes info_wysokosc's size and is placed flush with the form's right edge
            // at the top.
            info_idzdo.Location = new Point(this.Size.Width - info_idzdo.Size.Width, 0);

            info_idzdo.laduj();

            info_idzdo.nazwa = "Idź do";

            info_idzdo.wartosc = "100";

            info_idzdo.Visible = true;

        }

        public void kasuj_okno_idzdo()
        {

            info_idzdo.Visible = false;

        }

        private void info_idzdo_MouseDown(object sender, MouseEventArgs e)
        {

            info_idzdo.p_x = e.X;
            info_idzdo.p_y = e.Y;

        }

        private void info_idzdo_MouseMove(object sender, MouseEventArgs e)
        {

            przesun_obiekt(ref info_idzdo, e.X, e.Y);

        }

        private void button1_Click_1(object sender, EventArgs e)
        {

            MapViewer.c_komputer komp = new c_komputer(this, trasa_o);

            komp.licz_odleglosc_punkt_trasa();

        }

        private void timer_nawiguj_Tick(object sender, EventArgs e)
        {

            // All five conditions must hold: navigation on, a route loaded, a valid averaged
            // reading, a valid GPS reading and GPS enabled; otherwise the tick does nothing.
            if (this.nawiguj == 1 && this.trasa_o != null && this.kat_predkosc_srednie.odczyt_prawidlowy == true && this.odczyt_gps.odczyt_prawidlowy == 1 && gps_wlaczony == true)
            {

                double odl_sciezka_min = 0;

                // A new c_komputer is built on every tick, so it works from the form's and route's
                // state at that moment.
                MapViewer.c_komputer komp = new c_komputer(this, trasa_o);

                odl_sciezka_min = komp.licz_odleglosc_punkt_trasa();

                // The comparison is strict, so a distance exactly equal to odleglosc_do_sciezki
                // gives no warning.
                if (odl_sciezka_min > this.odleglosc_do_sciezki)
                {

                    komp.ostrzegaj(dzwiek, glosnosc);

                }

            }

        }

        private void button1_Click_2(object sender, EventArgs e)
        {

            MapViewer.c_komputer komp = new c_komputer(this, trasa_o);

        }

    }

}
