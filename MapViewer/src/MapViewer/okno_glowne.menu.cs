/*
 * Implements a full-screen picture menu over the form's MenuItem tree. pokaz_menu builds
 * menu_obrazy once, top items first and then each one's submenu items, and an item's index there
 * picks its image in imageList_menu. pokaz_poziom_menu puts up to six items on
 * picture_m1..picture_m6. wybierz_z_menu either opens a submenu on the same places or runs the
 * item and closes the panel. The file also handles the options dialog, exit, backlight sleep,
 * battery level and the activation check.
 */
using System;
using System.Windows.Forms;

namespace MapViewer
{
    /// <summary>
    /// Menu graficzne, opcje, o programie, zakonczenie, usypianie ekranu, bateria i aktywacja
    /// </summary>
    public partial class okno_glowne : Form
    {
        // pozycje menu pokazywane na picture_m1 ... picture_m6
        private MenuItem[] menu_pokazane = new MenuItem[0];

        // kolejnosc obrazow imageList_menu: pierwszy poziom, potem podmenu kazdej pozycji
        private MenuItem[] menu_obrazy;

        /// <summary>
        /// A place's index matches the index of its item in menu_pokazane.
        /// </summary>
        private PictureBox[] menu_miejsca()
        {
            return new PictureBox[] { picture_m1, picture_m2, picture_m3, picture_m4, picture_m5, picture_m6 };
        }

        private MenuItem[] menu_pierwszy_poziom()
        {
            return new MenuItem[] { menuItem_wczytaj_mape, menuItem_trasa, menuItem_sciezki, menuItem_waypoint, menuItem4, menuItem_opcje };
        }

        private void pictureBox_menu_Click(object sender, EventArgs e)
        {
            pokaz_menu();
        }

        private void menuItem2_Click(object sender, EventArgs e)
        {
            pokaz_menu();
        }

        private void pokaz_menu()
        {
            // Built once; its order has to match the image order in imageList_menu.
            if (menu_obrazy == null)
            {
                System.Collections.Generic.List<MenuItem> lista = new System.Collections.Generic.List<MenuItem>(menu_pierwszy_poziom());
                // Adds only the direct children of each top item.
                foreach (MenuItem m in menu_pierwszy_poziom()) foreach (MenuItem p in m.MenuItems) lista.Add(p);
                menu_obrazy = lista.ToArray();
            }
            picture_lewy_dol.Image = imageList_starowanie.Images[0];
            picture_zamknij.Image = imageList_starowanie.Images[1];
            panel_menu.Location = new System.Drawing.Point(0, 0);
            panel_menu.Size = this.ClientSize;
            pokaz_poziom_menu("Menu", menu_pierwszy_poziom());
            panel_menu.Visible = true;
            panel_menu.BringToFront();
        }

        private void pokaz_poziom_menu(string nazwa, MenuItem[] pozycje)
        {
            PictureBox[] miejsca = menu_miejsca();
            label_Nazwa.Text = nazwa;
            menu_pokazane = pozycje;
            for (int i = 0; i < miejsca.Length; i++)
            {
                // Places beyond the item count are hidden, and items after the sixth are not
                // shown.
                miejsca[i].Visible = i < pozycje.Length;
                if (i >= pozycje.Length) continue;
                // Disabled items take their image by place index from imageList_nieaktywne rather
                // than by item.
                if (pozycje[i].Enabled)
                    miejsca[i].Image = imageList_menu.Images[Array.IndexOf(menu_obrazy, pozycje[i])];
                else
                    miejsca[i].Image = imageList_nieaktywne.Images[i];
            }
        }

        /// <summary>
        /// Stukniecie w pozycje menu graficznego: podmenu na tych samych miejscach albo dzialanie pozycji
        /// </summary>
        private void wybierz_z_menu(int miejsce)
        {
            // Taps on places with no item, or on disabled items, do nothing.
            if (miejsce >= menu_pokazane.Length) return;
            MenuItem pozycja = menu_pokazane[miejsce];
            if (!pozycja.Enabled) return;

            if (pozycja.MenuItems.Count == 0)
            {
                // For a leaf item, the panel closes before the item's action runs.
                panel_menu.Visible = false;
                pozycja.PerformClick();
                return;
            }
            // The Click runs before the children are shown, so pokaz_poziom_menu reads their
            // Enabled state after that handler.
            pozycja.PerformClick();   // jak w menu glownym, np. GPS ustawia dostepnosc "Dane GPS"
            MenuItem[] podmenu = new MenuItem[pozycja.MenuItems.Count];
            pozycja.MenuItems.CopyTo(podmenu, 0);
            pokaz_poziom_menu(pozycja.Text, podmenu);
        }

        private void picture_m1_Click(object sender, EventArgs e)
        {
            wybierz_z_menu(0);
        }

        private void picture_m2_Click(object sender, EventArgs e)
        {
            wybierz_z_menu(1);
        }

        private void picture_m3_Click(object sender, EventArgs e)
        {
            wybierz_z_menu(2);
        }

        private void picture_m4_Click(object sender, EventArgs e)
        {
            wybierz_z_menu(3);
        }

        private void picture_m5_Click(object sender, EventArgs e)
        {
            wybierz_z_menu(4);
        }

        private void picture_m6_Click(object sender, EventArgs e)
        {
            wybierz_z_menu(5);
        }

        private void picture_lewy_dol_Click(object sender, EventArgs e)
        {
            // The lower-left button returns to the top level.
            pokaz_poziom_menu("Menu", menu_pierwszy_poziom());
        }

        private void picture_zamknij_Click(object sender, EventArgs e)
        {
            panel_menu.Visible = false;
        }

        private void menuItem_opcje_Click(object sender, EventArgs e)
        {
            CheckBox[] panele = new CheckBox[5];
            string[] nazwy = { "Położenie", "Prędkość", "Wysokość", "Satelity", "Czas" };
            // Controls start from the current fields; the fields are written back only on OK, so
            // Cancel keeps every setting.
            bool[] widoczne = { info_polozenie_v, info_predkosc_v, info_wysokosc_v, info_satelity_v, info_czas_v };
            for (int i = 0; i < 5; i++)
            {
                panele[i] = new CheckBox();
                panele[i].Text = nazwy[i];
                panele[i].Checked = widoczne[i];
            }
            ComboBox oszczedzanie = new ComboBox();
            oszczedzanie.DropDownStyle = ComboBoxStyle.DropDownList;
            oszczedzanie.Items.AddRange(new object[] { "Bez oszczędzania", "Wyłącz podświetlenie", "Wyłącz podświetlenie i ekran" });
            // energia indexes the three options: 0 none, 1 backlight off, 2 backlight and screen
            // off.
            oszczedzanie.SelectedIndex = energia;
            Label opis_odleglosci = new Label();
            opis_odleglosci.Text = "Odległość od trasy [m]";
            NumericUpDown odleglosc = new NumericUpDown();
            // With the default minimum of 0, the distance accepts 0 to 100000 m.
            odleglosc.Maximum = 100000;
            odleglosc.Value = (decimal)odleglosc_do_sciezki;
            CheckBox z_dzwiekiem = new CheckBox();
            z_dzwiekiem.Text = "Dźwięk";
            z_dzwiekiem.Checked = dzwiek;
            Label opis_glosnosci = new Label();
            opis_glosnosci.Text = "Głośność [%]";
            NumericUpDown glosnosc_pole = new NumericUpDown();
            glosnosc_pole.Maximum = 100;
            glosnosc_pole.Value = glosnosc;

            if (tworz_dialog("Opcje", "OK", "Anuluj", panele[0], panele[1], panele[2], panele[3], panele[4], oszczedzanie,
                    opis_odleglosci, odleglosc, z_dzwiekiem, opis_glosnosci, glosnosc_pole).ShowDialog() != DialogResult.OK) return;

            info_polozenie_v = panele[0].Checked;
            info_predkosc_v = panele[1].Checked;
            info_wysokosc_v = panele[2].Checked;
            info_satelity_v = panele[3].Checked;
            info_czas_v = panele[4].Checked;
            // Applied only after OK, then panel visibility is refreshed.
            energia = oszczedzanie.SelectedIndex;
            odleglosc_do_sciezki = (double)odleglosc.Value;
            dzwiek = z_dzwiekiem.Checked;
            glosnosc = (int)glosnosc_pole.Value;
            pokaz_panele_info();
        }

        private void menuItem_o_programie_Click(object sender, EventArgs e)
        {
            MessageBox.Show(this.Text, "O programie");
        }

        private void menuItem_zakoncz_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void timer_usypianie_Tick(object sender, EventArgs e)
        {
            timer_usypianie.Enabled = false;
            // The timer turns itself off first, so it acts once until enabled again. Level 0
            // changes nothing; 1 turns off the backlight; 2 also powers the display off.
            // swiatlo_wylaczone records that the lights are off.
            if (energia == 1 || energia == 2)
            {
                PowerStatus.Backlight.Enable(false);
                if (energia == 2) PowerStatus.Video.PowerOff();
                swiatlo_wylaczone = 1;
            }
        }

        private void okno_glowne_Activated(object sender, EventArgs e)
        {
            wlacz_swiatla();
        }

        private void timer_bateria_Tick(object sender, EventArgs e)
        {
            // A negative level hides the bar; higher values are capped at 100.
            int poziom = PowerStatus.Bateria();
            progressBar_bateria.Visible = poziom >= 0;
            if (poziom >= 0) progressBar_bateria.Value = Math.Min(poziom, 100);
        }

        /// <summary>
        /// Pyta serwer rejestracji o klucz tego urzadzenia; 1 - klucz jest
        /// </summary>
        private int sprawdz_aktywacje()
        {
            string klucz = "";
            // Sends the device ID as "id=..." and returns the call's result code, where 1 means a
            // key exists.
            return new internet.c_internet().pozyskaj_klucz("id=" + new szyfruj.c_szyfruj().GetDeviceID(), ref klucz);
        }

        private void timer_brak_aktywacji_Tick(object sender, EventArgs e)
        {
            // Stops at the first success; on each failure the status bar shows the not-activated
            // text again.
            if (sprawdz_aktywacje() == 1)
                timer_brak_aktywacji.Enabled = false;
            else
                label_status_bar.Text = "Program nieaktywowany";
        }
    }
}
