/*
 * Holds every control of the main window (menus, picture buttons, timers, serial port, file
 * dialogs, info panels) and the state that the other parts of okno_glowne share: power-saving
 * level, navigation and sound settings, which info panels show, the GPS on flag, the warning
 * distance, the planned route and the two GPS readers. The constructor only calls
 * InitializeComponent. Dispose releases the components container before handing over to the base
 * form. Main runs the window as the program's entry point.
 */
using System;
using System.Windows.Forms;

namespace MapViewer
{
    /// <summary>
    /// Pola okna glownego, jego tworzenie i start programu
    /// </summary>
    public partial class okno_glowne : Form
    {
        /// <summary>
        /// Dispose disposes this only when it was created and disposal was asked for explicitly.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The controls are internal, and the tests use them directly, e.g.
        /// menuItem_GPS_Start.PerformClick and timer_odczyt.Enabled.
        /// </summary>
        internal System.Windows.Forms.MainMenu mainMenu1;
        internal System.Windows.Forms.MenuItem menuItem1;
        internal System.Windows.Forms.MenuItem menuItem_trasa;
        internal System.Windows.Forms.MenuItem menuItem_trasa_nowa;
        internal System.Windows.Forms.MenuItem menuItem_trasa_edytuj;
        internal System.Windows.Forms.MenuItem menuItem_Komputer_trasy;
        internal System.Windows.Forms.MenuItem menuItem_trasa_otworz;
        internal System.Windows.Forms.MenuItem menuItem_trasa_zapisz;
        internal System.Windows.Forms.MenuItem menuItem_sciezki;
        internal System.Windows.Forms.MenuItem menuItem_wlacz_zapis;
        internal System.Windows.Forms.MenuItem menuItem_nowa_sciezka_usun;
        internal System.Windows.Forms.MenuItem menuItem_komputer;
        internal System.Windows.Forms.MenuItem menuItem_otworz_usun_plik_sciezki;
        internal System.Windows.Forms.MenuItem menuItem_zapisz_sciezke_do_pliku;
        internal System.Windows.Forms.MenuItem menuItem_waypoint;
        internal System.Windows.Forms.MenuItem menuItem_nowy_waypoint;
        internal System.Windows.Forms.MenuItem menuItem_przegladaj;
        internal System.Windows.Forms.MenuItem menuItem_otworz_z_pliku;
        internal System.Windows.Forms.MenuItem menuItem_zapisz_do_pliku;
        internal System.Windows.Forms.MenuItem menuItem9;
        internal System.Windows.Forms.MenuItem menuItem_wczytaj_mape;
        internal System.Windows.Forms.MenuItem menuItem_opcje;
        internal System.Windows.Forms.MenuItem menuItem_o_programie;
        internal System.Windows.Forms.MenuItem menuItem_zakoncz;
        internal System.Windows.Forms.MenuItem menuItem2;
        internal System.Windows.Forms.MenuItem menuItem4;
        internal System.Windows.Forms.MenuItem pokaz_okno_gps;
        internal System.Windows.Forms.MenuItem menuItem_ustawienia;
        internal System.Windows.Forms.MenuItem menuItem_GPS_Start;
        internal System.Windows.Forms.PictureBox pictureBox_obrazek;
        /// <summary>
        /// Shows the zoom as a percentage; the map tests expect 100% after loading and 400% at zoom
        /// 4.
        /// </summary>
        internal System.Windows.Forms.Label procent_powiekszenia;
        internal System.Windows.Forms.PictureBox pictureBox_skala;
        /// <summary>
        /// timer_odczyt_Tick copies the latest reading into the info panels, and stopping GPS turns
        /// this timer off, as the GPS test checks.
        /// </summary>
        internal System.Windows.Forms.Timer timer_odczyt;
        internal System.IO.Ports.SerialPort serialPort;
        internal System.Windows.Forms.StatusBar statusBar;
        internal System.Windows.Forms.SaveFileDialog saveFileDialog1;
        internal System.Windows.Forms.OpenFileDialog openFileDialog1;
        internal System.Windows.Forms.PictureBox pictureBox_minus;
        internal System.Windows.Forms.PictureBox pictureBox_plus;
        internal System.Windows.Forms.ImageList imageList2;
        internal System.Windows.Forms.Timer timer_brak_aktywacji;
        internal System.Windows.Forms.Timer timer_gps;
        internal System.Windows.Forms.PictureBox pictureBox_max;
        internal System.Windows.Forms.PictureBox pictureBox_trasa_rysuj;
        internal System.Windows.Forms.PictureBox pictureBox_trasa_gumoj;
        internal System.Windows.Forms.PictureBox pictureBox_trasa_koniec;
        internal System.Windows.Forms.ImageList imageList_trasa;
        internal System.Windows.Forms.Timer timer_zamknij_port;
        /// <summary>
        /// Graphic menu: label_Nazwa names the current level (Menu, GPS) and picture_m1 to
        /// picture_m6 are its slots, shown or hidden per level.
        /// </summary>
        internal System.Windows.Forms.Panel panel_menu;
        internal System.Windows.Forms.PictureBox picture_lewy_dol;
        internal System.Windows.Forms.Label label_Nazwa;
        internal System.Windows.Forms.PictureBox picture_m5;
        internal System.Windows.Forms.PictureBox picture_m4;
        internal System.Windows.Forms.PictureBox picture_m6;
        internal System.Windows.Forms.PictureBox picture_m3;
        internal System.Windows.Forms.PictureBox picture_m2;
        internal System.Windows.Forms.PictureBox picture_m1;
        internal System.Windows.Forms.PictureBox picture_granica_p2;
        internal System.Windows.Forms.PictureBox picture_granica_p1;
        internal System.Windows.Forms.PictureBox picture_granica1;
        internal System.Windows.Forms.PictureBox picture_zamknij;
        internal System.Windows.Forms.ImageList imageList_menu;
        internal System.Windows.Forms.ImageList imageList_starowanie;
        internal System.Windows.Forms.ImageList imageList_nieaktywne;
        internal System.Windows.Forms.PictureBox pictureBox_GPS_start;
        internal System.Windows.Forms.ImageList imageList_str_gl;
        internal System.Windows.Forms.PictureBox pictureBox_menu;
        /// <summary>
        /// After a successful load this holds the map file name without extension, and a failed
        /// load leaves it as it was.
        /// </summary>
        internal System.Windows.Forms.Label label_tytul_mapy;
        /// <summary>
        /// Reads "Program nieaktywowany" while the activation check has not succeeded.
        /// </summary>
        internal System.Windows.Forms.Label label_status_bar;
        internal System.Windows.Forms.Timer timer_przesuwanie_dozwolone;
        internal System.Windows.Forms.ProgressBar progressBar_bateria;
        internal System.Windows.Forms.Timer timer_bateria;
        internal System.Windows.Forms.Timer timer_usypianie;
        internal System.Windows.Forms.PictureBox pictureBox_podswietlenie;
        /// <summary>
        /// The info panels show their text through wartosc; info_polozenie has two values,
        /// wartosc_m_1 and wartosc_m_2, which the tests read as latitude and longitude.
        /// </summary>
        internal MapViewer.info info_idzdo;
        internal MapViewer.info info_czas;
        internal MapViewer.info info_satelity;
        internal MapViewer.info info_wysokosc;
        internal MapViewer.info info_polozenie;
        internal MapViewer.info info_predkosc;
        internal System.Windows.Forms.Timer timer_nawiguj;

        // miejsce panelu predkosci w kolumnie paneli 40-pikselowych (0, 40, 120, 160 sa zajete)
        private const int kwadrat = 80;

        // stan podswietlenia i oszczedzania energii: 0 - brak, 1 - podswietlenie, 2 - podswietlenie i ekran
        public int swiatlo_wylaczone;
        /// <summary>
        /// In the tests, energia 2 makes timer_usypianie switch off the backlight and the display
        /// together; swiatlo_wylaczone then reads 1, and a tap on the window sets it back to 0.
        /// </summary>
        public int energia;

        // punkt chwytu paska skali
        private int skala_x, skala_y;

        // 1 - ostrzegaj o zejsciu z trasy
        public int nawiguj;
        public int glosnosc;

        // ktore panele informacyjne sa widoczne
        public bool info_polozenie_v, info_predkosc_v, info_wysokosc_v, info_satelity_v, info_czas_v;
        /// <summary>
        /// Set by GPS start and cleared by stop or by a port that cannot be opened; a new waypoint
        /// takes the GPS position only while this is true and the reading has a fix.
        /// </summary>
        public bool gps_wlaczony;
        public bool dzwiek;

        // odleglosc od trasy w metrach, powyzej ktorej program ostrzega
        public double odleglosc_do_sciezki;

        /// <summary>
        /// Planned route, which stays null until New, Edit or Open creates one; zapisz_sciezke
        /// skips a null route.
        /// </summary>
        public sciezka trasa_o;
        /// <summary>
        /// Computes distances between coordinates (path length, distance to the go-to waypoint) and
        /// keeps the average speed; it is reset together with the recorded path.
        /// </summary>
        public gps.c_kat_predkosc kat_predkosc_srednie;
        /// <summary>
        /// Last parsed GGA reading: position, altitude, satellites, time and the fix flag.
        /// </summary>
        public gps.c_odczyt_gps odczyt_gps;

        public okno_glowne()
        {
            // The control fields above stay null until InitializeComponent assigns them, so
            // nothing may use them before this call.
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // disposing is false when the runtime finalizer calls this; the managed components are
            // then left alone and only the base form cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Punkt startowy programu
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Application.Run shows the form and runs the message loop until the form closes;
            // Windows Forms needs the single-threaded apartment set by [STAThread].
            Application.Run(new okno_glowne());
        }
    }
}
