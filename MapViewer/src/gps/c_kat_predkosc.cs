/*
 * Turns successive GPS latitude/longitude fixes into a smoothed speed and heading, flags
 * implausible fixes, and keeps a running mean of supplied speeds. dodaj_dane handles each fix: it
 * measures distance with licz_odleglosc and bearing with licz_kat, keeps the last three samples,
 * and publishes weighted z_predkosc and z_kat. sprawdz_odczyt keeps its own previous position,
 * clock and speed history, and sets odczyt_prawidlowy. dodaj_dane_predkosci and srednia_predkosc
 * form a separate accumulator that zeruj_sredna_predkosc resets. These three parts share no
 * fields.
 */
using System;

namespace gps
{
    public class c_kat_predkosc
    {                     
        /// <summary>
        /// Last three headings in degrees, with index 0 the newest; dodaj_dane shifts them one slot
        /// older on each processed fix.
        /// </summary>
        private double[] t_kat;
        /// <summary>
        /// Last three speeds in km/h, in the same order as t_kat.
        /// </summary>
        private double[] t_predkosc;
        public double z_kat;
        public double z_predkosc; 
        public int numer_odczytu;
        /// <summary>
        /// Time in seconds of the last processed fix. Zero means none yet, which makes the first
        /// fix act as its own previous position.
        /// </summary>
        private double z_czas;
        private double z_szerokosc;
        private double z_dlugosc;
        /// <summary>
        /// Counts processed fixes so that wsp is recomputed on counts 0, 10, 20 and so on.
        /// </summary>
        private int odczyt_wsp;
        private double suma_predkosci;
        public int liczba_sumy_predkosci;

        //sprawdzanie wiarygodności odczytów gps

        private int liczba_danych = 3;
        /// <summary>
        /// Scale applied to longitude differences in licz_kat. The first processed fix replaces it
        /// with licz_wsp's value.
        /// </summary>
        private double wsp = 0.638671875;
        private static int liczba_pomiarow = 5;
        private int ostatni_odczyt;
        private int liczba_odczytow;
        /// <summary>
        /// Ring buffer of up to liczba_pomiarow speeds in m/s, used only by sprawdz_odczyt.
        /// </summary>
        private double[] predkosci_ostatnich = new double[liczba_pomiarow];
        /// <summary>
        /// Starts at construction time, so the first check's interval counts from when the object
        /// was created.
        /// </summary>
        private DateTime ostatni_czas = DateTime.UtcNow;

        private double szer_ost;
        private double dl_ost;

        public bool odczyt_prawidlowy;

        public c_kat_predkosc()
        {
            t_predkosc = new double[liczba_danych];
            t_kat = new double[liczba_danych];
            for (int i = 0; i < liczba_danych; i++)
            { t_kat[i] = 0; t_predkosc[i] = 0; }

        }

        private double DegreeToRadian(double angle)
        {
            // Divides by the number of degrees in one radian.
            return angle / 57.29577951;
        }

        /// <summary>
        /// Marks a fix as plausible when its speed from the previous fix is no more than three
        /// times the mean of the stored recent speeds.
        /// </summary>
        public void sprawdz_odczyt(double szerokosc, double dlugosc) {

            DateTime teraz = DateTime.UtcNow;
            double odstep_czasu = (teraz - ostatni_czas).TotalSeconds;
            double obecna_predkosc = 0;
            double odleglosc;
            double srednia_predkosc = 0;
            int i;
            bool wartosc = false;

            // A gap of more than 65 s since the previous fix clears the speed history.
            if (odstep_czasu > 65) { ostatni_odczyt = 0;
                                     liczba_odczytow = 0;
                                     ostatni_czas = teraz;
            }
            // With no history, no comparison is made and odczyt_prawidlowy stays false. A speed of
            // 0 is stored, so the next fix passes only if it shows no movement.
            if (liczba_odczytow > 0)
            {
                odleglosc = licz_odleglosc(szerokosc, dlugosc, szer_ost, dl_ost);
                obecna_predkosc = odleglosc / odstep_czasu;
                srednia_predkosc = 0;

                for (i = 0; i < liczba_odczytow; i++)
                    srednia_predkosc += predkosci_ostatnich[i];

                // Example: stored speeds of 2, 4 and 6 m/s give 3*12/3 = 12, so a current speed of
                // 10 passes and 13 fails.
                srednia_predkosc = 3*srednia_predkosc / liczba_odczytow;

                if (obecna_predkosc <= srednia_predkosc)
                    wartosc = true;
            }

            if (liczba_odczytow < liczba_pomiarow)
                liczba_odczytow++;

            // The speed is written before the index advances, so slots 0..liczba_odczytow-1
            // hold the last liczba_pomiarow speeds.
            predkosci_ostatnich[ostatni_odczyt] = obecna_predkosc;
            ostatni_odczyt++;
            ostatni_odczyt %= liczba_pomiarow;
            szer_ost = szerokosc;
            dl_ost = dlugosc;
            ostatni_czas = teraz;
            odczyt_prawidlowy = wartosc;
        }

        public double licz_odleglosc(double lat1, double lng1, double lat2, double lng2)
        {
            double odleglosc;

            // Haversine distance, computed in miles and converted to metres below. One degree of
            // latitude gives about 69.09 miles, or about 111,170 m.
            double earthRadius = 3958.75; // miles (or 6371.0 kilometers)
            double dLat = DegreeToRadian(lat2 - lat1);
            double dLng = DegreeToRadian(lng2 - lng1);
            double sindLat = Math.Sin(dLat / 2);
            double sindLng = Math.Sin(dLng / 2);
            double a = Math.Pow(sindLat, 2) + Math.Pow(sindLng, 2)
                    * Math.Cos(DegreeToRadian(lat1)) * Math.Cos(DegreeToRadian(lat2));
            double c = 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
            double dist = earthRadius * c;

            double meterConversion = 1609;

            odleglosc = (dist * meterConversion);
            return odleglosc;
        }

        /// <summary>
        /// Bearing in degrees clockwise from north (0 means latitude increasing, 90 means longitude
        /// increasing). It returns -1 when the two points are identical.
        /// </summary>
        public double licz_kat(double szer1, double dl1, double szer2, double dl2)
        {
            double dl, szer;

            szer = szer2 - szer1;
            dl = wsp * (dl2 - dl1);

            double kat = 0;

            if (szer == 0 && dl == 0)
            {
                return -1;
            }

            if (szer != 0 && dl != 0)
            {
                kat = Math.Atan(Math.Abs(dl) / Math.Abs(szer)) * 57.29577951;

                // Example: szer = -1 and scaled dl = +1 give atan(1) = 45, which falls in the
                // south-east quadrant, so 180 - 45 = 135.
                if ((szer < 0) && (dl > 0)) kat = 180 - kat;
                else if ((szer < 0) && (dl < 0)) kat = 180 + kat;
                else if ((szer > 0) && (dl < 0)) kat = 360 - kat;
            }
            else if (szer == 0)
            {
                if (dl > 0) kat = 90;
                else kat = 270;
            }
            else if (dl == 0)
            {
                if (szer > 0) kat = 0;
                else kat = 180;
            }
            return kat;
        }

        /// <summary>
        /// Divides the great-circle length of one arc-minute of longitude by that of one arc-minute
        /// of latitude at the given point. This is the factor that makes longitude differences
        /// comparable with latitude ones.
        /// </summary>
        public double licz_wsp(double szer, double dl) {
            double radszer = szer * Math.PI / 180;
            double radszer1 = (szer) * Math.PI / 180;
            double radszer2 = (szer + 1.0/60.0) * Math.PI / 180;
            double raddl = dl * Math.PI / 180;
            double raddl1 = (dl + 1.0/60.0) * Math.PI / 180;
            double raddl2 = (dl ) * Math.PI / 180;

            double odleglosc1 = Math.Acos(Math.Sin(radszer) * Math.Sin(radszer1) + Math.Cos(radszer) * Math.Cos(radszer1) * Math.Cos(raddl - raddl1));
            double odleglosc2 = Math.Acos(Math.Sin(radszer) * Math.Sin(radszer2) + Math.Cos(radszer) * Math.Cos(radszer2) * Math.Cos(raddl - raddl2));
            
            double wspolczynnik = (odleglosc1 / odleglosc2);

            return wspolczynnik;
        }


        /// <summary>
        /// Weighted mean of two headings in which waga is the weight of kat2. Swapping the angles
        /// so kat_1 is the larger also flips the weight, so the result does not depend on argument
        /// order.
        /// </summary>
        private double sredni_kat(double kat1, double kat2, double waga) {
            double kat_1, kat_2;
            double wynik  = 0.0;

            if (kat1 >= kat2)
            {
                kat_1 = kat1;
                kat_2 = kat2;
            }
            else
            {
                kat_2 = kat1;
                kat_1 = kat2;
                waga = 1 - waga;
            }

            // Across the 0/360 seam: 350 and 10 with waga 0.5 become -10 and 10, giving 0 instead
            // of 180.
            if (kat_1 - kat_2 > 180) {

                kat_1 -= 360;
            }

            wynik = kat_1 * (1-waga) + kat_2 * waga;

            if (wynik < 0) wynik = 360 + wynik;

            return wynik;
        }


        
        public void zeruj_sredna_predkosc() {
            suma_predkosci = 0;
            liczba_sumy_predkosci = 0;
            rozruch = 0;
        }

        /// <summary>
        /// Counts accepted samples skipped after a reset.
        /// </summary>
        private int rozruch;

        public void dodaj_dane_predkosci(double predkosc) {
            // Values of 300 or more are dropped. Of the rest, the first three only advance
            // rozruch, and the fourth onward are summed.
            if (predkosc < 300)
            {

                if (rozruch > 2)
                {
                    liczba_sumy_predkosci++;
                    suma_predkosci += predkosc;
                }
                else
                {
                    rozruch++;
                }
            }
                
        }

        public double srednia_predkosc() {
            
            double srednia;

            if (liczba_sumy_predkosci > 0)
                srednia = suma_predkosci / liczba_sumy_predkosci;
            else
                srednia = 0;

            return srednia;
        }

        public void dodaj_dane(double szerokosc, double dlugosc, double czas1)
        {
            int i;

            // Current time in seconds; the czas1 argument is not read.
            double czas = DateTime.UtcNow.Ticks / (double)TimeSpan.TicksPerSecond;

            double odstep_czasu = czas - z_czas;
            
            // Calls within 1.5 s of the last processed fix are ignored entirely and leave all
            // state unchanged.
            if (odstep_czasu > 1.5)
            {
                if (odczyt_wsp % 10 == 0) wsp = licz_wsp(szerokosc, dlugosc);

                odczyt_wsp++;
                for (i = liczba_danych-1; i > 0; i--)
                {
                    t_kat[i] = t_kat[i - 1];
                    t_predkosc[i] = t_predkosc[i - 1];
                }

                // The first fix measures against itself, giving distance 0, speed 0 and bearing
                // -1, which then takes t_kat[1].
                if (z_czas == 0) { z_szerokosc = szerokosc; z_dlugosc = dlugosc; } // pierwszy odczyt
                double droga_przejechana = licz_odleglosc(z_szerokosc, z_dlugosc, szerokosc, dlugosc);
               
                

                if (odstep_czasu <= 0) odstep_czasu = 0.100;  //dzielenie przez 0
                // Example: 25 m in 2 s is 12.5 m/s, or 45 km/h.
                t_predkosc[0] = 3.6*(droga_przejechana / odstep_czasu); // v=s/t m/s -> km/h
                t_kat[0] = licz_kat(z_szerokosc, z_dlugosc, szerokosc, dlugosc);
                if (t_kat[0] == -1) t_kat[0] = t_kat[1]; // stoimy w miejscu -> przyjmij kat z przez

                double wspolczynnik = 0;
                double suma_wsp = 0;
                z_kat = 0;
                z_predkosc = 0;
                for (i = 0; i < liczba_danych; i++)
                {
                    // Weights are 1, 2 and 3 from newest to oldest, so speeds [60, 30, 30] give
                    // (60 + 60 + 90) / 6 = 35.
                    wspolczynnik = i + 1;
                    z_predkosc = z_predkosc + wspolczynnik*t_predkosc[i];
                    suma_wsp = suma_wsp + wspolczynnik;
                }


                z_predkosc = z_predkosc / suma_wsp;

                // Without a seam crossing, the newest heading gets weight about 0.67, the middle
                // one 0.22 and the oldest 0.11.
                double uśredniKat = sredni_kat(t_kat[2], t_kat[1], 0.666666);
                uśredniKat = sredni_kat(uśredniKat, t_kat[0], 0.666666);
                z_kat = uśredniKat;
                
                z_szerokosc = szerokosc;
                z_dlugosc = dlugosc;
                z_czas = czas;
            }
        }


    }
}
