namespace MapViewer
{
    /// <summary>
    /// Tworzy ścieżki nawigacyjne.
    /// </summary>
    /// 
    /// <remarks>
    /// Ta klasa służy do tworzenia ścieżek nawigacyjnych 
    /// </remarks>
    /// 
    public class sciezka
    {

        /// <summary>
        /// A Stack returns the last pushed point first, so enumeration runs opposite to insertion
        /// order.
        /// </summary>
        public System.Collections.Generic.Stack<punkt_sciezki> punkty = new System.Collections.Generic.Stack<punkt_sciezki>();

        public string nazwa_sciezki;

        public string opis_sciezki;

        /// <summary>
        /// Name and description stay null with this constructor.
        /// </summary>
        public sciezka()
        {

        }

        /// <summary>
        /// Tworzy ścieżki nawigacyjne.
        /// </summary>
        /// 
        /// <remarks>
        /// Ta funkcja służy do tworzenia ścieżek nawigacyjnych 
        /// </remarks>
        /// 
        /// <param name="nazwa_sciezki">
        /// Nazwa ścieżki nawigacyjnej.
        /// </param>
        /// 
        /// <param name="opis_sciezki">
        /// Opis ścieżki nawigacyjnej.
        /// </param>
        /// 
        public sciezka(string nazwa_sciezki, string opis_sciezki)
        {

            this.nazwa_sciezki = nazwa_sciezki;
            this.opis_sciezki = opis_sciezki;

        }

        /// <summary>
        /// Zapisuje sciezke do pliku tekstowego: nazwa, opis, potem punkty "szerokosc;dlugosc"
        /// od najstarszego
        /// </summary>
        public void zapisz(string plik)
        {
            punkt_sciezki[] p = punkty.ToArray();
            System.Array.Reverse(p);

            using (System.IO.StreamWriter w = new System.IO.StreamWriter(plik))
            {
                w.WriteLine(nazwa_sciezki);
                w.WriteLine(opis_sciezki);
                foreach (punkt_sciezki q in p)
                    w.WriteLine(q.szerokosc.ToString("R", System.Globalization.CultureInfo.InvariantCulture) + ";" + q.dlugosc.ToString("R", System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// Wczytuje sciezke zapisana przez zapisz; linia, ktora nie jest punktem: FormatException
        /// </summary>
        public static sciezka wczytaj(string plik)
        {
            string[] linie = System.IO.File.ReadAllLines(plik);
            sciezka s = new sciezka(linie.Length > 0 ? linie[0] : "", linie.Length > 1 ? linie[1] : "");

            for (int i = 2; i < linie.Length; i++)
            {
                if (linie[i].Trim().Length == 0) continue;
                string[] w = linie[i].Split(';');
                if (w.Length != 2) throw new System.FormatException("Linia " + (i + 1) + " nie jest punktem");
                s.punkty.Push(new punkt_sciezki(double.Parse(w[0], System.Globalization.CultureInfo.InvariantCulture), double.Parse(w[1], System.Globalization.CultureInfo.InvariantCulture)));
            }
            return s;
        }

    }

}
