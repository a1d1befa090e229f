/*
 * Text arrives from the port in pieces of any size. pobierz_z_portu joins each piece to the
 * unfinished line kept in reszta, checks each complete line with suma_kontrolna_ok and hands
 * $GPGGA lines to czytaj_gga. czytaj_gga reads the fields and uses stopnie to turn the coordinates
 * into degrees.
 */
using System;
using System.Globalization;

namespace gps
{
    /// <summary>
    /// Odczyt GPS: sklada tekst z portu w zdania NMEA i wyciaga z $GPGGA polozenie, wysokosc,
    /// liczbe satelitow i czas
    /// </summary>
    public class c_odczyt_gps
    {
        /// <summary>
        /// When a sentence without a fix arrives, these keep their last values; only
        /// odczyt_prawidlowy drops to 0.
        /// </summary>
        public double szerokosc;
        public double dlugosc;
        public double wysokosc;
        public int satelity;
        public string czas = "";

        /// <summary>
        /// 1 - ostatnie zdanie GGA mialo fix, 0 - nie
        /// </summary>
        public int odczyt_prawidlowy;

        // niedokonczone zdanie z poprzedniego odczytu
        private string reszta = "";

        public void pobierz_z_portu(string tekst)
        {
            // The part after the last '\n' is carried over, e.g. "abc\nde" handles "abc" and keeps
            // "de"; a piece with no newline is carried over whole.
            string[] zdania = (reszta + tekst).Split('\n');
            reszta = zdania[zdania.Length - 1];

            for (int i = 0; i < zdania.Length - 1; i++)
            {
                // Trim removes the '\r' left by "\r\n" line ends.
                string zdanie = zdania[i].Trim();
                if (zdanie.StartsWith("$GPGGA,") && suma_kontrolna_ok(zdanie)) czytaj_gga(zdanie);
            }
        }

        // suma XOR znakow miedzy '$' a '*' rowna dwom cyfrom hex po '*'
        private bool suma_kontrolna_ok(string zdanie)
        {
            int gwiazdka = zdanie.IndexOf('*');
            // Requires a '*' with at least two characters after it.
            if (gwiazdka < 0 || gwiazdka + 3 > zdanie.Length) return false;
            int suma = 0;
            // Starts at 1 to skip the '$'.
            for (int i = 1; i < gwiazdka; i++) suma ^= zdanie[i];
            int podana;
            return int.TryParse(zdanie.Substring(gwiazdka + 1, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out podana) && podana == suma;
        }

        private void czytaj_gga(string zdanie)
        {
            string[] p = zdanie.Substring(0, zdanie.IndexOf('*')).Split(',');
            try
            {
                // Field 6 is the fix quality: empty or 0 means no fix, and the other fields are
                // then not read.
                int jakosc = p[6].Length > 0 ? int.Parse(p[6]) : 0;
                if (jakosc > 0)
                {
                    szerokosc = stopnie(p[2], 2) * (p[3] == "S" ? -1 : 1);
                    dlugosc = stopnie(p[4], 3) * (p[5] == "W" ? -1 : 1);
                    satelity = p[7].Length > 0 ? int.Parse(p[7]) : 0;
                    wysokosc = p[9].Length > 0 ? double.Parse(p[9], CultureInfo.InvariantCulture) : 0;
                    // A time such as "123456.00" becomes "12:34:56", and any fraction is dropped.
                    czas = p[1].Substring(0, 2) + ":" + p[1].Substring(2, 2) + ":" + p[1].Substring(4, 2);
                }
                odczyt_prawidlowy = jakosc > 0 ? 1 : 0;
            }
            catch
            {
                // A missing field or a bad number marks the reading invalid; fields assigned
                // before the failure keep their new values.
                odczyt_prawidlowy = 0;
            }
        }

        // "ddmm.mmmm" (lub "dddmm.mmmm") na stopnie
        private double stopnie(string pole, int cyfry_stopni)
        {
            // Example: "5213.8000" with 2 degree digits gives 52 + 13.8/60 = 52.23.
            double st = double.Parse(pole.Substring(0, cyfry_stopni), CultureInfo.InvariantCulture);
            double min = double.Parse(pole.Substring(cyfry_stopni), CultureInfo.InvariantCulture);
            return st + min / 60.0;
        }
    }
}
