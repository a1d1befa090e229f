using System;
using System.Windows.Forms;

namespace MapViewer
{
    public partial class okno_glowne : Form
    {
        // rysowanie trasy stukniecia w mape
        private bool rysowanie_trasy;

        private void menuItem3_Click_1(object sender, EventArgs e)
        {
        }

        private void menuItem_trasa_edytuj_Click(object sender, EventArgs e)
        {
        }

        private void menuItem_Komputer_trasy_Click(object sender, EventArgs e)
        {
        }

        private void menuItem_trasa_otworz_Click(object sender, EventArgs e)
        {
        }

        private void menuItem_trasa_zapisz_Click(object sender, EventArgs e)
        {
        }

        private void menuItem_wlacz_zapis_Click(object sender, EventArgs e)
        {
        }

        private void menuItem_nowa_sciezka_usun_Click(object sender, EventArgs e)
        {
        }

        private void menuItem_komputer_Click(object sender, EventArgs e)
        {
        }

        private void menuItem_otworz_usun_plik_sciezki_Click(object sender, EventArgs e)
        {
        }

        private void menuItem_zapisz_sciezke_do_pliku_Click(object sender, EventArgs e)
        {
        }

        private void menuItem_nowy_waypoint_Click(object sender, EventArgs e)
        {
        }

        private void menuItem_przegladaj_Click(object sender, EventArgs e)
        {
        }

        private void menuItem_otworz_z_pliku_Click(object sender, EventArgs e)
        {
        }

        private void menuItem_zapisz_do_pliku_Click(object sender, EventArgs e)
        {
        }

        private void pictureBox_trasa_rysuj_Click(object sender, EventArgs e)
        {
        }

        private void pictureBox_trasa_rysuj_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void pictureBox_trasa_rysuj_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void pictureBox_trasa_gumoj_Click(object sender, EventArgs e)
        {
        }

        private void pictureBox_trasa_gumoj_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void pictureBox_trasa_gumoj_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void pictureBox_trasa_koniec_Click(object sender, EventArgs e)
        {
        }

        private void pictureBox_trasa_koniec_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void pictureBox_trasa_koniec_MouseUp(object sender, MouseEventArgs e)
        {
        }

    }
}
