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

    }

}
