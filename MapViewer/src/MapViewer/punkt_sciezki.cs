namespace MapViewer
{
    /// <summary>
    /// Punkt sciezki nawigacyjnej: szerokosc i dlugosc w stopniach
    /// </summary>
    public class punkt_sciezki
    {
        public double szerokosc;
        public double dlugosc;

        public punkt_sciezki(double szerokosc, double dlugosc)
        {
            this.szerokosc = szerokosc;
            this.dlugosc = dlugosc;
        }
    }
}
