/*
 * Tests the graphic menu panel, the options dialog, screen sleep and wake, and the activation
 * check. The window is built through Pomoc, handlers are called by name, and dialogs are answered
 * through Pomoc.Dialog. The activation test runs once against Pomoc's server port and once against
 * a local port where nothing listens, and in both cases the window must stay not activated.
 */
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;

namespace MapViewer.Tests
{
    public class MenuTesty
    {
        [Fact]
        public void MenuGraficznePodmenuDzialanieINieaktywne()
        {
            using (var okno = Pomoc.Okno())
            {
                Pomoc.Zdarzenie(okno, "pictureBox_menu_Click");
                Assert.True(okno.panel_menu.Visible);
                Assert.Equal("Menu", okno.label_Nazwa.Text);

                // Planuj trase bez mapy jest nieaktywne: nic sie nie dzieje
                Pomoc.Zdarzenie(okno, "picture_m2_Click");
                Assert.Equal("Menu", okno.label_Nazwa.Text);

                // picture_m5 opens the GPS submenu, in which slot m2 is shown and slot m3 hidden.
                Pomoc.Zdarzenie(okno, "picture_m5_Click");
                Assert.Equal("GPS", okno.label_Nazwa.Text);
                Assert.True(okno.picture_m2.Visible);
                Assert.False(okno.picture_m3.Visible);

                // In the GPS submenu the same picture_m2 opens the dialog titled "Port GPS", and
                // the menu panel closes.
                string tytul = Pomoc.Dialog(() => Pomoc.Zdarzenie(okno, "picture_m2_Click"));
                Assert.Equal("Port GPS", tytul);
                Assert.False(okno.panel_menu.Visible);
            }
        }

        [Fact]
        public void OpcjeUkrytyPanelNieZajmujeMiejsca()
        {
            using (var okno = Pomoc.Okno())
            {
                Pomoc.Dialog(() => okno.menuItem_opcje.PerformClick(), d =>
                {
                    // Unticking "Prędkość" and confirming hides the speed panel.
                    foreach (var c in d.Controls.OfType<CheckBox>().Where(c => c.Text == "Prędkość")) c.Checked = false;
                    d.DialogResult = DialogResult.OK;
                });
                Assert.False(okno.info_predkosc.Visible);
                // A hidden panel takes no slot: altitude moves up to y 40 and satellites to y 80.
                Assert.Equal(40, okno.info_wysokosc.Location.Y);
                Assert.Equal(80, okno.info_satelity.Location.Y);
            }
        }

        [Fact]
        public void UsypianieIBudzenieEkranu()
        {
            using (var okno = Pomoc.Okno())
            {
                okno.energia = 2;
                // With energia 2, the backlight button starts timer_usypianie.
                Pomoc.Zdarzenie(okno, "pictureBox_podswietlenie_Click");
                Assert.True(okno.timer_usypianie.Enabled);
                Pomoc.Zdarzenie(okno, "timer_usypianie_Tick");
                Assert.False(PowerStatus.Backlight.wlaczone || PowerStatus.Video.wlaczone);
                Assert.Equal(1, okno.swiatlo_wylaczone);

                // A tap on the window turns the backlight and display back on and sets
                // swiatlo_wylaczone to 0.
                Pomoc.Zdarzenie(okno, "okno_glowne_Click");
                Assert.True(PowerStatus.Backlight.wlaczone && PowerStatus.Video.wlaczone);
                Assert.Equal(0, okno.swiatlo_wylaczone);
            }
        }

        [Fact]
        public void BrakAktywacjiOdmowaIBrakSerwera()
        {
            // Binding port 0 gets a free port from the system; stopping the listener leaves a port
            // where nothing answers.
            var wolny = new TcpListener(IPAddress.Loopback, 0);
            wolny.Start();
            int bez_serwera = ((IPEndPoint)wolny.LocalEndpoint).Port;
            wolny.Stop();

            foreach (int port in new[] { Pomoc.port_serwera, bez_serwera })
                using (var okno = Pomoc.Okno(port))
                {
                    int przed = Pomoc.zapytania;
                    Assert.True(okno.timer_brak_aktywacji.Enabled);
                    // Three ticks, answered with a refusal or with no connection at all, leave the
                    // timer running and the status bar on the not-activated text.
                    for (int i = 0; i < 3; i++) Pomoc.Zdarzenie(okno, "timer_brak_aktywacji_Tick");
                    Assert.True(okno.timer_brak_aktywacji.Enabled);
                    Assert.Equal("Program nieaktywowany", okno.label_status_bar.Text);
                    // kazde pytanie dociera do serwera (polaczenie zwalniane po odpowiedzi)
                    if (port == Pomoc.port_serwera) Assert.Equal(przed + 3, Pomoc.zapytania);
                }
        }
    }
}
