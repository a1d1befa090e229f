/*
 * Builds the main window's menus, map and zoom controls, timers and serial port, and wires their
 * events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using System.Threading;
using System.IO.Ports;


namespace MapViewer
{
    /// <summary>
    /// Klasa okna glownego
    /// </summary>
	public partial class okno_glowne : System.Windows.Forms.Form
	{
        /// <summary>
        /// Layout of the form and panel_menu stays suspended until every control is configured and
        /// added.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(okno_glowne));
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem_trasa = new System.Windows.Forms.MenuItem();
            this.menuItem_trasa_nowa = new System.Windows.Forms.MenuItem();
            this.menuItem_trasa_edytuj = new System.Windows.Forms.MenuItem();
            this.menuItem_Komputer_trasy = new System.Windows.Forms.MenuItem();
            this.menuItem_trasa_otworz = new System.Windows.Forms.MenuItem();
            this.menuItem_trasa_zapisz = new System.Windows.Forms.MenuItem();
            this.menuItem_sciezki = new System.Windows.Forms.MenuItem();
            this.menuItem_wlacz_zapis = new System.Windows.Forms.MenuItem();
            this.menuItem_nowa_sciezka_usun = new System.Windows.Forms.MenuItem();
            this.menuItem_komputer = new System.Windows.Forms.MenuItem();
            this.menuItem_otworz_usun_plik_sciezki = new System.Windows.Forms.MenuItem();
            this.menuItem_zapisz_sciezke_do_pliku = new System.Windows.Forms.MenuItem();
            this.menuItem_waypoint = new System.Windows.Forms.MenuItem();
            this.menuItem_nowy_waypoint = new System.Windows.Forms.MenuItem();
            this.menuItem_przegladaj = new System.Windows.Forms.MenuItem();
            this.menuItem_otworz_z_pliku = new System.Windows.Forms.MenuItem();
            this.menuItem_zapisz_do_pliku = new System.Windows.Forms.MenuItem();
            this.menuItem9 = new System.Windows.Forms.MenuItem();
            this.menuItem_wczytaj_mape = new System.Windows.Forms.MenuItem();
            this.menuItem_opcje = new System.Windows.Forms.MenuItem();
            this.menuItem_o_programie = new System.Windows.Forms.MenuItem();
            this.menuItem_zakoncz = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.pokaz_okno_gps = new System.Windows.Forms.MenuItem();
            this.menuItem_ustawienia = new System.Windows.Forms.MenuItem();
            this.menuItem_GPS_Start = new System.Windows.Forms.MenuItem();
            this.pictureBox_obrazek = new System.Windows.Forms.PictureBox();
            this.procent_powiekszenia = new System.Windows.Forms.Label();
            this.pictureBox_skala = new System.Windows.Forms.PictureBox();
            this.timer_odczyt = new System.Windows.Forms.Timer();
            this.serialPort = new System.IO.Ports.SerialPort(this.components);
            this.statusBar = new System.Windows.Forms.StatusBar();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.pictureBox_minus = new System.Windows.Forms.PictureBox();
            this.pictureBox_plus = new System.Windows.Forms.PictureBox();
            this.imageList2 = new System.Windows.Forms.ImageList();
            this.timer_brak_aktywacji = new System.Windows.Forms.Timer();
            this.timer_gps = new System.Windows.Forms.Timer();
            this.pictureBox_max = new System.Windows.Forms.PictureBox();
            this.pictureBox_trasa_rysuj = new System.Windows.Forms.PictureBox();
            this.pictureBox_trasa_gumoj = new System.Windows.Forms.PictureBox();
            this.pictureBox_trasa_koniec = new System.Windows.Forms.PictureBox();
            this.imageList_trasa = new System.Windows.Forms.ImageList();
            this.timer_zamknij_port = new System.Windows.Forms.Timer();
            this.panel_menu = new System.Windows.Forms.Panel();
            this.picture_lewy_dol = new System.Windows.Forms.PictureBox();
            this.label_Nazwa = new System.Windows.Forms.Label();
            this.picture_m5 = new System.Windows.Forms.PictureBox();
            this.picture_m4 = new System.Windows.Forms.PictureBox();
            this.picture_m6 = new System.Windows.Forms.PictureBox();
            this.picture_m3 = new System.Windows.Forms.PictureBox();
            this.picture_m2 = new System.Windows.Forms.PictureBox();
            this.picture_m1 = new System.Windows.Forms.PictureBox();
            this.picture_granica_p2 = new System.Windows.Forms.PictureBox();
            this.picture_granica_p1 = new System.Windows.Forms.PictureBox();
            this.picture_granica1 = new System.Windows.Forms.PictureBox();
            this.picture_zamknij = new System.Windows.Forms.PictureBox();
            this.imageList_menu = new System.Windows.Forms.ImageList();
            this.imageList_starowanie = new System.Windows.Forms.ImageList();
            this.imageList_nieaktywne = new System.Windows.Forms.ImageList();
            this.pictureBox_GPS_start = new System.Windows.Forms.PictureBox();
            this.imageList_str_gl = new System.Windows.Forms.ImageList();
            this.pictureBox_menu = new System.Windows.Forms.PictureBox();
            this.label_tytul_mapy = new System.Windows.Forms.Label();
            this.label_status_bar = new System.Windows.Forms.Label();
            this.timer_przesuwanie_dozwolone = new System.Windows.Forms.Timer();
            this.progressBar_bateria = new System.Windows.Forms.ProgressBar();
            this.timer_bateria = new System.Windows.Forms.Timer();
            this.timer_usypianie = new System.Windows.Forms.Timer();
            this.pictureBox_podswietlenie = new System.Windows.Forms.PictureBox();
            this.info_idzdo = new MapViewer.info();
            this.info_czas = new MapViewer.info();
            this.info_satelity = new MapViewer.info();
            this.info_wysokosc = new MapViewer.info();
            this.info_polozenie = new MapViewer.info();
            this.info_predkosc = new MapViewer.info();
            this.timer_nawiguj = new System.Windows.Forms.Timer();
            this.panel_menu.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            this.mainMenu1.MenuItems.Add(this.menuItem4);
            this.mainMenu1.MenuItems.Add(this.menuItem_GPS_Start);
            // 
            // menuItem1
            // 
            this.menuItem1.MenuItems.Add(this.menuItem_trasa);
            this.menuItem1.MenuItems.Add(this.menuItem_sciezki);
            this.menuItem1.MenuItems.Add(this.menuItem_waypoint);
            this.menuItem1.MenuItems.Add(this.menuItem9);
            this.menuItem1.MenuItems.Add(this.menuItem_wczytaj_mape);
            this.menuItem1.MenuItems.Add(this.menuItem_opcje);
            this.menuItem1.MenuItems.Add(this.menuItem_o_programie);
            this.menuItem1.MenuItems.Add(this.menuItem_zakoncz);
            this.menuItem1.MenuItems.Add(this.menuItem2);
            this.menuItem1.Text = "Mapa";
            // 
            // menuItem_trasa
            // 
            this.menuItem_trasa.Enabled = false;
            this.menuItem_trasa.MenuItems.Add(this.menuItem_trasa_nowa);
            this.menuItem_trasa.MenuItems.Add(this.menuItem_trasa_edytuj);
            this.menuItem_trasa.MenuItems.Add(this.menuItem_Komputer_trasy);
            this.menuItem_trasa.MenuItems.Add(this.menuItem_trasa_otworz);
            this.menuItem_trasa.MenuItems.Add(this.menuItem_trasa_zapisz);
            this.menuItem_trasa.Text = "Planuj trasę";
            // 
            // menuItem_trasa_nowa
            // 
            this.menuItem_trasa_nowa.Text = "Nowa/usuń dotychczasową";
            this.menuItem_trasa_nowa.Click += new System.EventHandler(this.menuItem3_Click_1);
            // 
            // menuItem_trasa_edytuj
            // 
            this.menuItem_trasa_edytuj.Text = "Edytuj";
            this.menuItem_trasa_edytuj.Click += new System.EventHandler(this.menuItem_trasa_edytuj_Click);
            // 
            // menuItem_Komputer_trasy
            // 
            this.menuItem_Komputer_trasy.Text = "Komputer";
            this.menuItem_Komputer_trasy.Click += new System.EventHandler(this.menuItem_Komputer_trasy_Click);
            // 
            // menuItem_trasa_otworz
            // 
            this.menuItem_trasa_otworz.Text = "Otwórz z pliku/usuń";
            this.menuItem_trasa_otworz.Click += new System.EventHandler(this.menuItem_trasa_otworz_Click);
            // 
            // menuItem_trasa_zapisz
            // 
            this.menuItem_trasa_zapisz.Text = "Zapisz do pliku";
            this.menuItem_trasa_zapisz.Click += new System.EventHandler(this.menuItem_trasa_zapisz_Click);
            // 
            // menuItem_sciezki
            // 
            this.menuItem_sciezki.Enabled = false;
            this.menuItem_sciezki.MenuItems.Add(this.menuItem_wlacz_zapis);
            this.menuItem_sciezki.MenuItems.Add(this.menuItem_nowa_sciezka_usun);
            this.menuItem_sciezki.MenuItems.Add(this.menuItem_komputer);
            this.menuItem_sciezki.MenuItems.Add(this.menuItem_otworz_usun_plik_sciezki);
            this.menuItem_sciezki.MenuItems.Add(this.menuItem_zapisz_sciezke_do_pliku);
            this.menuItem_sciezki.Text = "Ścieżki";
            // 
            // menuItem_wlacz_zapis
            // 
            this.menuItem_wlacz_zapis.Text = "Włącz zapis ścieżki";
            this.menuItem_wlacz_zapis.Click += new System.EventHandler(this.menuItem_wlacz_zapis_Click);
            // 
            // menuItem_nowa_sciezka_usun
            // 
            this.menuItem_nowa_sciezka_usun.Text = "Nowa/usuń dotychczasowy zapis";
            this.menuItem_nowa_sciezka_usun.Click += new System.EventHandler(this.menuItem_nowa_sciezka_usun_Click);
            // 
            // menuItem_komputer
            // 
            this.menuItem_komputer.Text = "Komputer";
            this.menuItem_komputer.Click += new System.EventHandler(this.menuItem_komputer_Click);
            // 
            // menuItem_otworz_usun_plik_sciezki
            // 
            this.menuItem_otworz_usun_plik_sciezki.Text = "Otwórz z pliku/usuń";
            this.menuItem_otworz_usun_plik_sciezki.Click += new System.EventHandler(this.menuItem_otworz_usun_plik_sciezki_Click);
            // 
            // menuItem_zapisz_sciezke_do_pliku
            // 
            this.menuItem_zapisz_sciezke_do_pliku.Text = "Zapisz do pliku";
            this.menuItem_zapisz_sciezke_do_pliku.Click += new System.EventHandler(this.menuItem_zapisz_sciezke_do_pliku_Click);
            // 
            // menuItem_waypoint
            // 
            this.menuItem_waypoint.Enabled = false;
            this.menuItem_waypoint.MenuItems.Add(this.menuItem_nowy_waypoint);
            this.menuItem_waypoint.MenuItems.Add(this.menuItem_przegladaj);
            this.menuItem_waypoint.MenuItems.Add(this.menuItem_otworz_z_pliku);
            this.menuItem_waypoint.MenuItems.Add(this.menuItem_zapisz_do_pliku);
            this.menuItem_waypoint.Text = "Waypoint";
            // 
            // menuItem_nowy_waypoint
            // 
            this.menuItem_nowy_waypoint.Text = "Nowy";
            this.menuItem_nowy_waypoint.Click += new System.EventHandler(this.menuItem_nowy_waypoint_Click);
            // 
            // menuItem_przegladaj
            // 
            this.menuItem_przegladaj.Text = "Przeglądaj listę";
            this.menuItem_przegladaj.Click += new System.EventHandler(this.menuItem_przegladaj_Click);
            // 
            // menuItem_otworz_z_pliku
            // 
            this.menuItem_otworz_z_pliku.Text = "Otwórz z pliku";
            this.menuItem_otworz_z_pliku.Click += new System.EventHandler(this.menuItem_otworz_z_pliku_Click);
            // 
            // menuItem_zapisz_do_pliku
            // 
            this.menuItem_zapisz_do_pliku.Text = "Zapisz do pliku";
            this.menuItem_zapisz_do_pliku.Click += new System.EventHandler(this.menuItem_zapisz_do_pliku_Click);
            // 
            // menuItem9
            // 
            this.menuItem9.Text = "-";
            // 
            // menuItem_wczytaj_mape
            // 
            this.menuItem_wczytaj_mape.Text = "Otwórz mapę";
            this.menuItem_wczytaj_mape.Click += new System.EventHandler(this.menuItem_wczytaj_mape_Click);
            // 
            // menuItem_opcje
            // 
            this.menuItem_opcje.Text = "Opcje";
            this.menuItem_opcje.Click += new System.EventHandler(this.menuItem_opcje_Click);
            // 
            // menuItem_o_programie
            // 
            this.menuItem_o_programie.Text = "O programie";
            this.menuItem_o_programie.Click += new System.EventHandler(this.menuItem_o_programie_Click);
            // 
            // menuItem_zakoncz
            // 
            this.menuItem_zakoncz.Text = "Zakończ";
            this.menuItem_zakoncz.Click += new System.EventHandler(this.menuItem_zakoncz_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Text = "menu";
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.MenuItems.Add(this.pokaz_okno_gps);
            this.menuItem4.MenuItems.Add(this.menuItem_ustawienia);
            this.menuItem4.Text = "GPS";
            this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
            // 
            // pokaz_okno_gps
            // 
            this.pokaz_okno_gps.Enabled = false;
            this.pokaz_okno_gps.Text = "Dane GPS";
            this.pokaz_okno_gps.Click += new System.EventHandler(this.pokaz_okno_gps_Click);
            // 
            // menuItem_ustawienia
            // 
            this.menuItem_ustawienia.Text = "Ustawienia";
            this.menuItem_ustawienia.Click += new System.EventHandler(this.menuItem_ustawienia_Click);
            // 
            // menuItem_GPS_Start
            // 
            this.menuItem_GPS_Start.Text = "   GPS-START";
            this.menuItem_GPS_Start.Click += new System.EventHandler(this.menuItem3_Click);
            // 
            // pictureBox_obrazek
            // 
            this.pictureBox_obrazek.BackColor = System.Drawing.Color.White;
            this.pictureBox_obrazek.Location = new System.Drawing.Point(0, 0);
            this.pictureBox_obrazek.Name = "pictureBox_obrazek";
            this.pictureBox_obrazek.Size = new System.Drawing.Size(240, 307);
            this.pictureBox_obrazek.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_obrazek_MouseMove);
            this.pictureBox_obrazek.Click += new System.EventHandler(this.pictureBox_obrazek_Click);
            this.pictureBox_obrazek.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_obrazek_MouseDown);
            this.pictureBox_obrazek.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_obrazek_MouseUp);
            // 
            // procent_powiekszenia
            // 
            this.procent_powiekszenia.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.procent_powiekszenia.Location = new System.Drawing.Point(9, 15);
            this.procent_powiekszenia.Name = "procent_powiekszenia";
            this.procent_powiekszenia.Size = new System.Drawing.Size(33, 14);
            this.procent_powiekszenia.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pictureBox_skala
            // 
            this.pictureBox_skala.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pictureBox_skala.Location = new System.Drawing.Point(79, 15);
            this.pictureBox_skala.Name = "pictureBox_skala";
            this.pictureBox_skala.Size = new System.Drawing.Size(86, 14);
            this.pictureBox_skala.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_skala_MouseMove);
            this.pictureBox_skala.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_skala_MouseDown);
            // 
            // timer_odczyt
            // 
            this.timer_odczyt.Interval = 1000;
            this.timer_odczyt.Tick += new System.EventHandler(this.timer_odczyt_Tick);
            // 
            // serialPort
            // 
            this.serialPort.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort_DataReceived);
            // 
            // statusBar
            // 
            this.statusBar.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.statusBar.Location = new System.Drawing.Point(0, 302);
            this.statusBar.Name = "statusBar";
            this.statusBar.Size = new System.Drawing.Size(240, 18);
            this.statusBar.Visible = false;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "Pliki kmw (*.kmw)|*.kmw";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "Pliki kmw (*.kmw)|*.kmw";
            // 
            // pictureBox_minus
            // 
            this.pictureBox_minus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox_minus.Enabled = false;
            this.pictureBox_minus.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_minus.Image")));
            this.pictureBox_minus.Location = new System.Drawing.Point(204, 250);
            this.pictureBox_minus.Name = "pictureBox_minus";
            this.pictureBox_minus.Size = new System.Drawing.Size(30, 30);
            this.pictureBox_minus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_minus.Click += new System.EventHandler(this.pictureBox_minus_Click);
            this.pictureBox_minus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_minus_MouseDown);
            this.pictureBox_minus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_minus_MouseUp);
            // 
            // pictureBox_plus
            // 
            this.pictureBox_plus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox_plus.Enabled = false;
            this.pictureBox_plus.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_plus.Image")));
            this.pictureBox_plus.Location = new System.Drawing.Point(159, 250);
            this.pictureBox_plus.Name = "pictureBox_plus";
            this.pictureBox_plus.Size = new System.Drawing.Size(30, 30);
            this.pictureBox_plus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_plus.Click += new System.EventHandler(this.pictureBox_plus_Click);
            this.pictureBox_plus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_plus_MouseDown);
            this.pictureBox_plus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_plus_MouseUp);
            // 
            // imageList2
            // 
            this.imageList2.ImageSize = new System.Drawing.Size(30, 30);
            this.imageList2.Images.Clear();
            this.imageList2.Images.Add(((System.Drawing.Image)(resources.GetObject("resource"))));
            this.imageList2.Images.Add(((System.Drawing.Image)(resources.GetObject("resource1"))));
            this.imageList2.Images.Add(((System.Drawing.Image)(resources.GetObject("resource2"))));
            this.imageList2.Images.Add(((System.Drawing.Image)(resources.GetObject("resource3"))));
            this.imageList2.Images.Add(((System.Drawing.Image)(resources.GetObject("resource4"))));
            this.imageList2.Images.Add(((System.Drawing.Image)(resources.GetObject("resource5"))));
            this.imageList2.Images.Add(((System.Drawing.Image)(resources.GetObject("resource6"))));
            this.imageList2.Images.Add(((System.Drawing.Image)(resources.GetObject("resource7"))));
            // 
            // timer_brak_aktywacji
            // 
            this.timer_brak_aktywacji.Interval = 30000;
            this.timer_brak_aktywacji.Tick += new System.EventHandler(this.timer_brak_aktywacji_Tick);
            // 
            // timer_gps
            // 
            this.timer_gps.Interval = 500;
            this.timer_gps.Tick += new System.EventHandler(this.timer_gps_Tick);
            // 
            // pictureBox_max
            // 
            this.pictureBox_max.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox_max.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_max.Image")));
            this.pictureBox_max.Location = new System.Drawing.Point(89, 250);
            this.pictureBox_max.Name = "pictureBox_max";
            this.pictureBox_max.Size = new System.Drawing.Size(30, 30);
            this.pictureBox_max.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_max.Click += new System.EventHandler(this.pictureBox_max_Click);
            this.pictureBox_max.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_max_MouseDown);
            this.pictureBox_max.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_max_MouseUp);
            // 
            // pictureBox_trasa_rysuj
            // 
            this.pictureBox_trasa_rysuj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox_trasa_rysuj.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_trasa_rysuj.Image")));
            this.pictureBox_trasa_rysuj.Location = new System.Drawing.Point(111, 250);
            this.pictureBox_trasa_rysuj.Name = "pictureBox_trasa_rysuj";
            this.pictureBox_trasa_rysuj.Size = new System.Drawing.Size(30, 30);
            this.pictureBox_trasa_rysuj.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_trasa_rysuj.Visible = false;
            this.pictureBox_trasa_rysuj.Click += new System.EventHandler(this.pictureBox_trasa_rysuj_Click);
            this.pictureBox_trasa_rysuj.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_trasa_rysuj_MouseDown);
            this.pictureBox_trasa_rysuj.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_trasa_rysuj_MouseUp);
            // 
            // pictureBox_trasa_gumoj
            // 
            this.pictureBox_trasa_gumoj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox_trasa_gumoj.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_trasa_gumoj.Image")));
            this.pictureBox_trasa_gumoj.Location = new System.Drawing.Point(62, 250);
            this.pictureBox_trasa_gumoj.Name = "pictureBox_trasa_gumoj";
            this.pictureBox_trasa_gumoj.Size = new System.Drawing.Size(30, 30);
            this.pictureBox_trasa_gumoj.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_trasa_gumoj.Visible = false;
            this.pictureBox_trasa_gumoj.Click += new System.EventHandler(this.pictureBox_trasa_gumoj_Click);
            this.pictureBox_trasa_gumoj.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_trasa_gumoj_MouseDown);
            this.pictureBox_trasa_gumoj.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_trasa_gumoj_MouseUp);
            // 
            // pictureBox_trasa_koniec
            // 
            this.pictureBox_trasa_koniec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox_trasa_koniec.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_trasa_koniec.Image")));
            this.pictureBox_trasa_koniec.Location = new System.Drawing.Point(12, 250);
            this.pictureBox_trasa_koniec.Name = "pictureBox_trasa_koniec";
            this.pictureBox_trasa_koniec.Size = new System.Drawing.Size(30, 30);
            this.pictureBox_trasa_koniec.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_trasa_koniec.Visible = false;
            this.pictureBox_trasa_koniec.Click += new System.EventHandler(this.pictureBox_trasa_koniec_Click);
            this.pictureBox_trasa_koniec.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_trasa_koniec_MouseDown);
            this.pictureBox_trasa_koniec.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_trasa_koniec_MouseUp);
            // 
            // imageList_trasa
            // 
            this.imageList_trasa.ImageSize = new System.Drawing.Size(30, 30);
            this.imageList_trasa.Images.Clear();
            this.imageList_trasa.Images.Add(((System.Drawing.Image)(resources.GetObject("resource8"))));
            this.imageList_trasa.Images.Add(((System.Drawing.Image)(resources.GetObject("resource9"))));
            this.imageList_trasa.Images.Add(((System.Drawing.Image)(resources.GetObject("resource10"))));
            this.imageList_trasa.Images.Add(((System.Drawing.Image)(resources.GetObject("resource11"))));
            this.imageList_trasa.Images.Add(((System.Drawing.Image)(resources.GetObject("resource12"))));
            this.imageList_trasa.Images.Add(((System.Drawing.Image)(resources.GetObject("resource13"))));
            this.imageList_trasa.Images.Add(((System.Drawing.Image)(resources.GetObject("resource14"))));
            // 
            // timer_zamknij_port
            // 
            this.timer_zamknij_port.Interval = 2000;
            this.timer_zamknij_port.Tick += new System.EventHandler(this.timer_zamknij_port_Tick);
            // 
            // panel_menu
            // 
            this.panel_menu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_menu.Controls.Add(this.picture_lewy_dol);
            this.panel_menu.Controls.Add(this.label_Nazwa);
            this.panel_menu.Controls.Add(this.picture_m5);
            this.panel_menu.Controls.Add(this.picture_m4);
            this.panel_menu.Controls.Add(this.picture_m6);
            this.panel_menu.Controls.Add(this.picture_m3);
            this.panel_menu.Controls.Add(this.picture_m2);
            this.panel_menu.Controls.Add(this.picture_m1);
            this.panel_menu.Controls.Add(this.picture_granica_p2);
            this.panel_menu.Controls.Add(this.picture_granica_p1);
            this.panel_menu.Controls.Add(this.picture_granica1);
            this.panel_menu.Controls.Add(this.picture_zamknij);
            this.panel_menu.Location = new System.Drawing.Point(215, 270);
            this.panel_menu.Name = "panel_menu";
            this.panel_menu.Size = new System.Drawing.Size(333, 316);
            this.panel_menu.Visible = false;
            // 
            // picture_lewy_dol
            // 
            this.picture_lewy_dol.BackColor = System.Drawing.SystemColors.Highlight;
            this.picture_lewy_dol.Location = new System.Drawing.Point(-2, 273);
            this.picture_lewy_dol.Name = "picture_lewy_dol";
            this.picture_lewy_dol.Size = new System.Drawing.Size(40, 25);
            this.picture_lewy_dol.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picture_lewy_dol.Click += new System.EventHandler(this.picture_lewy_dol_Click);
            // 
            // label_Nazwa
            // 
            this.label_Nazwa.ForeColor = System.Drawing.SystemColors.Control;
            this.label_Nazwa.Location = new System.Drawing.Point(38, 280);
            this.label_Nazwa.Name = "label_Nazwa";
            this.label_Nazwa.Size = new System.Drawing.Size(154, 17);
            this.label_Nazwa.Text = "nazwa menu";
            this.label_Nazwa.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // picture_m5
            // 
            this.picture_m5.BackColor = System.Drawing.SystemColors.Control;
            this.picture_m5.Location = new System.Drawing.Point(25, 181);
            this.picture_m5.Name = "picture_m5";
            this.picture_m5.Size = new System.Drawing.Size(70, 70);
            this.picture_m5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picture_m5.Click += new System.EventHandler(this.picture_m5_Click);
            // 
            // picture_m4
            // 
            this.picture_m4.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.picture_m4.Location = new System.Drawing.Point(124, 86);
            this.picture_m4.Name = "picture_m4";
            this.picture_m4.Size = new System.Drawing.Size(70, 70);
            this.picture_m4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picture_m4.Click += new System.EventHandler(this.picture_m4_Click);
            // 
            // picture_m6
            // 
            this.picture_m6.BackColor = System.Drawing.SystemColors.MenuText;
            this.picture_m6.Location = new System.Drawing.Point(124, 181);
            this.picture_m6.Name = "picture_m6";
            this.picture_m6.Size = new System.Drawing.Size(70, 70);
            this.picture_m6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picture_m6.Click += new System.EventHandler(this.picture_m6_Click);
            // 
            // picture_m3
            // 
            this.picture_m3.BackColor = System.Drawing.SystemColors.GrayText;
            this.picture_m3.Location = new System.Drawing.Point(21, 86);
            this.picture_m3.Name = "picture_m3";
            this.picture_m3.Size = new System.Drawing.Size(70, 70);
            this.picture_m3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picture_m3.Click += new System.EventHandler(this.picture_m3_Click);
            // 
            // picture_m2
            // 
            this.picture_m2.BackColor = System.Drawing.SystemColors.Control;
            this.picture_m2.Location = new System.Drawing.Point(117, 4);
            this.picture_m2.Name = "picture_m2";
            this.picture_m2.Size = new System.Drawing.Size(70, 70);
            this.picture_m2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picture_m2.Click += new System.EventHandler(this.picture_m2_Click);
            // 
            // picture_m1
            // 
            this.picture_m1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.picture_m1.Location = new System.Drawing.Point(21, 4);
            this.picture_m1.Name = "picture_m1";
            this.picture_m1.Size = new System.Drawing.Size(70, 70);
            this.picture_m1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picture_m1.Click += new System.EventHandler(this.picture_m1_Click);
            // 
            // picture_granica_p2
            // 
            this.picture_granica_p2.Location = new System.Drawing.Point(5, 162);
            this.picture_granica_p2.Name = "picture_granica_p2";
            this.picture_granica_p2.Size = new System.Drawing.Size(225, 3);
            // 
            // picture_granica_p1
            // 
            this.picture_granica_p1.Location = new System.Drawing.Point(5, 71);
            this.picture_granica_p1.Name = "picture_granica_p1";
            this.picture_granica_p1.Size = new System.Drawing.Size(228, 3);
            // 
            // picture_granica1
            // 
            this.picture_granica1.Location = new System.Drawing.Point(108, 4);
            this.picture_granica1.Name = "picture_granica1";
            this.picture_granica1.Size = new System.Drawing.Size(3, 300);
            // 
            // picture_zamknij
            // 
            this.picture_zamknij.BackColor = System.Drawing.SystemColors.Highlight;
            this.picture_zamknij.Location = new System.Drawing.Point(198, 273);
            this.picture_zamknij.Name = "picture_zamknij";
            this.picture_zamknij.Size = new System.Drawing.Size(40, 25);
            this.picture_zamknij.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picture_zamknij.Click += new System.EventHandler(this.picture_zamknij_Click);
            // 
            // imageList_menu
            // 
            this.imageList_menu.ImageSize = new System.Drawing.Size(70, 70);
            this.imageList_menu.Images.Clear();
            this.imageList_menu.Images.Add(((System.Drawing.Image)(resources.GetObject("resource15"))));
            this.imageList_menu.Images.Add(((System.Drawing.Image)(resources.GetObject("resource16"))));
            this.imageList_menu.Images.Add(((System.Drawing.Image)(resources.GetObject("resource17"))));
            this.imageList_menu.Images.Add(((System.Drawing.Image)(resources.GetObject("resource18"))));
            this.imageList_menu.Images.Add(((System.Drawing.Image)(resources.GetObject("resource19"))));
            this.imageList_menu.Images.Add(((System.Drawing.Image)(resources.GetObject("resource20"))));
            this.imageList_menu.Images.Add(((System.Drawing.Image)(resources.GetObject("resource21"))));
            this.imageList_menu.Images.Add(((System.Drawing.Image)(resources.GetObject("resource22"))));
            this.imageList_menu.Images.Add(((System.Drawing.Image)(resources.GetObject("resource23"))));
            this.imageList_menu.Images.Add(((System.Drawing.Image)(resources.GetObject("resource24"))));
            this.imageList_menu.Images.Add(((System.Drawing.Image)(resources.GetObject("resource25"))));
            this.imageList_menu.Images.Add(((System.Drawing.Image)(resources.GetObject("resource26"))));
            this.imageList_menu.Images.Add(((System.Drawing.Image)(resources.GetObject("resource27"))));
            this.imageList_menu.Images.Add(((System.Drawing.Image)(resources.GetObject("resource28"))));
            this.imageList_menu.Images.Add(((System.Drawing.Image)(resources.GetObject("resource29"))));
            this.imageList_menu.Images.Add(((System.Drawing.Image)(resources.GetObject("resource30"))));
            this.imageList_menu.Images.Add(((System.Drawing.Image)(resources.GetObject("resource31"))));
            this.imageList_menu.Images.Add(((System.Drawing.Image)(resources.GetObject("resource32"))));
            this.imageList_menu.Images.Add(((System.Drawing.Image)(resources.GetObject("resource33"))));
            this.imageList_menu.Images.Add(((System.Drawing.Image)(resources.GetObject("resource34"))));
            this.imageList_menu.Images.Add(((System.Drawing.Image)(resources.GetObject("resource35"))));
            this.imageList_menu.Images.Add(((System.Drawing.Image)(resources.GetObject("resource36"))));
            this.imageList_menu.Images.Add(((System.Drawing.Image)(resources.GetObject("resource37"))));
            this.imageList_menu.Images.Add(((System.Drawing.Image)(resources.GetObject("resource38"))));
            this.imageList_menu.Images.Add(((System.Drawing.Image)(resources.GetObject("resource39"))));
            this.imageList_menu.Images.Add(((System.Drawing.Image)(resources.GetObject("resource40"))));
            this.imageList_menu.Images.Add(((System.Drawing.Image)(resources.GetObject("resource41"))));
            this.imageList_menu.Images.Add(((System.Drawing.Image)(resources.GetObject("resource42"))));
            // 
            // imageList_starowanie
            // 
            this.imageList_starowanie.ImageSize = new System.Drawing.Size(40, 25);
            this.imageList_starowanie.Images.Clear();
            this.imageList_starowanie.Images.Add(((System.Drawing.Image)(resources.GetObject("resource43"))));
            this.imageList_starowanie.Images.Add(((System.Drawing.Image)(resources.GetObject("resource44"))));
            // 
            // imageList_nieaktywne
            // 
            this.imageList_nieaktywne.ImageSize = new System.Drawing.Size(70, 70);
            this.imageList_nieaktywne.Images.Clear();
            this.imageList_nieaktywne.Images.Add(((System.Drawing.Image)(resources.GetObject("resource45"))));
            this.imageList_nieaktywne.Images.Add(((System.Drawing.Image)(resources.GetObject("resource46"))));
            this.imageList_nieaktywne.Images.Add(((System.Drawing.Image)(resources.GetObject("resource47"))));
            this.imageList_nieaktywne.Images.Add(((System.Drawing.Image)(resources.GetObject("resource48"))));
            this.imageList_nieaktywne.Images.Add(((System.Drawing.Image)(resources.GetObject("resource49"))));
            this.imageList_nieaktywne.Images.Add(((System.Drawing.Image)(resources.GetObject("resource50"))));
            // 
            // pictureBox_GPS_start
            // 
            this.pictureBox_GPS_start.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pictureBox_GPS_start.Location = new System.Drawing.Point(171, 295);
            this.pictureBox_GPS_start.Name = "pictureBox_GPS_start";
            this.pictureBox_GPS_start.Size = new System.Drawing.Size(70, 25);
            this.pictureBox_GPS_start.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_GPS_start.Click += new System.EventHandler(this.pictureBox_GPS_start_Click);
            // 
            // imageList_str_gl
            // 
            this.imageList_str_gl.ImageSize = new System.Drawing.Size(70, 25);
            this.imageList_str_gl.Images.Clear();
            this.imageList_str_gl.Images.Add(((System.Drawing.Image)(resources.GetObject("resource51"))));
            this.imageList_str_gl.Images.Add(((System.Drawing.Image)(resources.GetObject("resource52"))));
            this.imageList_str_gl.Images.Add(((System.Drawing.Image)(resources.GetObject("resource53"))));
            // 
            // pictureBox_menu
            // 
            this.pictureBox_menu.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.pictureBox_menu.Location = new System.Drawing.Point(0, 295);
            this.pictureBox_menu.Name = "pictureBox_menu";
            this.pictureBox_menu.Size = new System.Drawing.Size(70, 25);
            this.pictureBox_menu.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_menu.Click += new System.EventHandler(this.pictureBox_menu_Click);
            // 
            // label_tytul_mapy
            // 
            this.label_tytul_mapy.BackColor = System.Drawing.SystemColors.Highlight;
            this.label_tytul_mapy.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.label_tytul_mapy.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label_tytul_mapy.Location = new System.Drawing.Point(62, 308);
            this.label_tytul_mapy.Name = "label_tytul_mapy";
            this.label_tytul_mapy.Size = new System.Drawing.Size(116, 12);
            this.label_tytul_mapy.Text = "Twoja mapa";
            // 
            // label_status_bar
            // 
            this.label_status_bar.BackColor = System.Drawing.SystemColors.Highlight;
            this.label_status_bar.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.label_status_bar.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label_status_bar.Location = new System.Drawing.Point(0, 0);
            this.label_status_bar.Name = "label_status_bar";
            this.label_status_bar.Size = new System.Drawing.Size(240, 12);
            this.label_status_bar.Text = "Twoje położenie";
            // 
            // timer_przesuwanie_dozwolone
            // 
            this.timer_przesuwanie_dozwolone.Interval = 3000;
            this.timer_przesuwanie_dozwolone.Tick += new System.EventHandler(this.timer_przesuwanie_dozwolone_Tick);
            // 
            // progressBar_bateria
            // 
            this.progressBar_bateria.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar_bateria.Location = new System.Drawing.Point(209, 15);
            this.progressBar_bateria.Name = "progressBar_bateria";
            this.progressBar_bateria.Size = new System.Drawing.Size(25, 10);
            this.progressBar_bateria.Visible = false;
            // 
            // timer_bateria
            // 
            this.timer_bateria.Enabled = true;
            this.timer_bateria.Interval = 15000;
            this.timer_bateria.Tick += new System.EventHandler(this.timer_bateria_Tick);
            // 
            // timer_usypianie
            // 
            this.timer_usypianie.Interval = 800;
            this.timer_usypianie.Tick += new System.EventHandler(this.timer_usypianie_Tick);
            // 
            // pictureBox_podswietlenie
            // 
            this.pictureBox_podswietlenie.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBox_podswietlenie.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_podswietlenie.Image")));
            this.pictureBox_podswietlenie.Location = new System.Drawing.Point(16, 250);
            this.pictureBox_podswietlenie.Name = "pictureBox_podswietlenie";
            this.pictureBox_podswietlenie.Size = new System.Drawing.Size(30, 30);
            this.pictureBox_podswietlenie.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_podswietlenie.Click += new System.EventHandler(this.pictureBox_podswietlenie_Click);
            this.pictureBox_podswietlenie.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_podswietlenie_MouseDown);
            this.pictureBox_podswietlenie.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_podswietlenie_MouseUp);
            // 
            // info_idzdo
            // 
            this.info_idzdo.Location = new System.Drawing.Point(186, 0);
            this.info_idzdo.Name = "info_idzdo";
            this.info_idzdo.Size = new System.Drawing.Size(54, 40);
            this.info_idzdo.TabIndex = 73;
            this.info_idzdo.Visible = false;
            this.info_idzdo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.info_idzdo_MouseMove);
            this.info_idzdo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.info_idzdo_MouseDown);
            // 
            // info_czas
            // 
            this.info_czas.Location = new System.Drawing.Point(0, 160);
            this.info_czas.Name = "info_czas";
            this.info_czas.Size = new System.Drawing.Size(54, 40);
            this.info_czas.TabIndex = 56;
            this.info_czas.MouseMove += new System.Windows.Forms.MouseEventHandler(this.info_czas_MouseMove);
            this.info_czas.MouseDown += new System.Windows.Forms.MouseEventHandler(this.info_czas_MouseDown);
            // 
            // info_satelity
            // 
            this.info_satelity.Location = new System.Drawing.Point(0, 120);
            this.info_satelity.Name = "info_satelity";
            this.info_satelity.Size = new System.Drawing.Size(54, 40);
            this.info_satelity.TabIndex = 38;
            this.info_satelity.MouseMove += new System.Windows.Forms.MouseEventHandler(this.info_satelity_MouseMove);
            this.info_satelity.MouseDown += new System.Windows.Forms.MouseEventHandler(this.info_satelity_MouseDown);
            // 
            // info_wysokosc
            // 
            this.info_wysokosc.Location = new System.Drawing.Point(0, 40);
            this.info_wysokosc.Name = "info_wysokosc";
            this.info_wysokosc.Size = new System.Drawing.Size(54, 40);
            this.info_wysokosc.TabIndex = 37;
            this.info_wysokosc.MouseMove += new System.Windows.Forms.MouseEventHandler(this.info_wysokosc_MouseMove);
            this.info_wysokosc.MouseDown += new System.Windows.Forms.MouseEventHandler(this.info_wysokosc_MouseDown);
            // 
            // info_polozenie
            // 
            this.info_polozenie.Location = new System.Drawing.Point(0, 0);
            this.info_polozenie.Name = "info_polozenie";
            this.info_polozenie.Size = new System.Drawing.Size(54, 40);
            this.info_polozenie.TabIndex = 36;
            this.info_polozenie.MouseMove += new System.Windows.Forms.MouseEventHandler(this.info_polozenie_MouseMove);
            this.info_polozenie.MouseDown += new System.Windows.Forms.MouseEventHandler(this.info_polozenie_MouseDown);
            // 
            // info_predkosc
            // 
            this.info_predkosc.Location = new System.Drawing.Point(0, kwadrat);
            this.info_predkosc.Name = "info_predkosc";
            this.info_predkosc.Size = new System.Drawing.Size(54, 40);
            this.info_predkosc.TabIndex = 18;
            this.info_predkosc.MouseMove += new System.Windows.Forms.MouseEventHandler(this.info_predkosc_MouseMove);
            this.info_predkosc.MouseDown += new System.Windows.Forms.MouseEventHandler(this.info_predkosc_MouseDown);
            // 
            // timer_nawiguj
            // 
            this.timer_nawiguj.Enabled = true;
            this.timer_nawiguj.Interval = 10000;
            this.timer_nawiguj.Tick += new System.EventHandler(this.timer_nawiguj_Tick);
            // 
            // okno_glowne
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.Controls.Add(this.panel_menu);
            this.Controls.Add(this.info_idzdo);
            this.Controls.Add(this.info_czas);
            this.Controls.Add(this.info_satelity);
            this.Controls.Add(this.info_wysokosc);
            this.Controls.Add(this.info_polozenie);
            this.Controls.Add(this.info_predkosc);
            this.Controls.Add(this.progressBar_bateria);
            this.Controls.Add(this.pictureBox_GPS_start);
            this.Controls.Add(this.label_status_bar);
            this.Controls.Add(this.label_tytul_mapy);
            this.Controls.Add(this.pictureBox_menu);
            this.Controls.Add(this.pictureBox_trasa_gumoj);
            this.Controls.Add(this.pictureBox_trasa_rysuj);
            this.Controls.Add(this.pictureBox_max);
            this.Controls.Add(this.pictureBox_plus);
            this.Controls.Add(this.pictureBox_minus);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.pictureBox_skala);
            this.Controls.Add(this.procent_powiekszenia);
            this.Controls.Add(this.pictureBox_podswietlenie);
            this.Controls.Add(this.pictureBox_trasa_koniec);
            this.Controls.Add(this.pictureBox_obrazek);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 0);
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "okno_glowne";
            this.Text = "BradeVel CE";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Closed += new System.EventHandler(this.Form1_Closed);
            this.LostFocus += new System.EventHandler(this.okno_glowne_LostFocus);
            this.Activated += new System.EventHandler(this.okno_glowne_Activated);
            this.GotFocus += new System.EventHandler(this.okno_glowne_GotFocus);
            this.Click += new System.EventHandler(this.okno_glowne_Click);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            this.panel_menu.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
