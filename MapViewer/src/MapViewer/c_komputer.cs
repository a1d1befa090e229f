using System;
using System.IO;
using System.Media;

namespace MapViewer
{
    /// <summary>
    /// Komputer trasy: odleglosc obecnego polozenia od trasy i ostrzezenie o zejsciu z niej
    /// </summary>
    public class c_komputer
    {
        private okno_glowne okno;
        private sciezka trasa;

        public c_komputer(okno_glowne okno, sciezka trasa)
        {
            this.okno = okno;
            this.trasa = trasa;
        }

        /// <summary>
        /// Odleglosc w metrach od polozenia z GPS do najblizszego punktu odcinkow trasy
        /// (trasa z jednym punktem: do tego punktu); pusta trasa: 0
        /// </summary>
        public double licz_odleglosc_punkt_trasa()
        {
            double szer = okno.odczyt_gps.szerokosc, dl = okno.odczyt_gps.dlugosc;
            punkt_sciezki[] p = trasa.punkty.ToArray();
            double wsp = Math.Cos(szer * Math.PI / 180);   // dlugosc skrocona do miary szerokosci
            double min = -1;

            for (int i = 0; i < p.Length; i++)
            {
                punkt_sciezki a = p[i], b = p[Math.Min(i + 1, p.Length - 1)];
                double ax = (b.dlugosc - a.dlugosc) * wsp, ay = b.szerokosc - a.szerokosc;
                double px = (dl - a.dlugosc) * wsp, py = szer - a.szerokosc;
                double t = (ax == 0 && ay == 0) ? 0 : Math.Max(0, Math.Min(1, (px * ax + py * ay) / (ax * ax + ay * ay)));
                double odl = okno.kat_predkosc_srednie.licz_odleglosc(szer, dl, a.szerokosc + t * (b.szerokosc - a.szerokosc), a.dlugosc + t * (b.dlugosc - a.dlugosc));
                if (min < 0 || odl < min) min = odl;
            }
            return Math.Max(min, 0);
        }

        /// <summary>
        /// Krotki dzwiek ostrzegawczy o glosnosci glosnosc procent, gdy dzwiek wlaczony
        /// </summary>
        public void ostrzegaj(bool dzwiek, int glosnosc)
        {
            if (!dzwiek) return;

            int probki = 8000 * 3 / 10;   // 0,3 s przy 8 kHz, 880 Hz
            MemoryStream wav = new MemoryStream();
            BinaryWriter w = new BinaryWriter(wav);
            w.Write(new char[] { 'R', 'I', 'F', 'F' }); w.Write(36 + probki * 2);
            w.Write(new char[] { 'W', 'A', 'V', 'E', 'f', 'm', 't', ' ' }); w.Write(16);
            w.Write((short)1); w.Write((short)1); w.Write(8000); w.Write(16000); w.Write((short)2); w.Write((short)16);
            w.Write(new char[] { 'd', 'a', 't', 'a' }); w.Write(probki * 2);
            for (int i = 0; i < probki; i++)
                w.Write((short)(32767 * glosnosc / 100.0 * Math.Sin(2 * Math.PI * 880 * i / 8000)));
            wav.Position = 0;

            try
            {
                new SoundPlayer(wav).Play();
            }
            catch { }   // brak urzadzenia dzwiekowego
        }
    }
}
