using System.Drawing;
using System.Windows.Forms;

namespace MapViewer
{
    /// <summary>
    /// Panel informacyjny: nazwa u gory, pod nia wartosc albo dwie linie wartosc_m_1 i wartosc_m_2
    /// </summary>
    public class info : Control
    {
        // punkt chwytu rysikiem, zapamietywany przez okno glowne przy przesuwaniu panelu
        public int p_x;
        public int p_y;

        private string _nazwa = "", _wartosc = "", _wartosc_m_1 = "", _wartosc_m_2 = "";
        private Font czcionka_nazwy, czcionka_wartosci;

        public info()
        {
            this.BackColor = Color.White;
            laduj();
        }

        public string nazwa { get { return _nazwa; } set { _nazwa = value; Invalidate(); } }
        public string wartosc { get { return _wartosc; } set { _wartosc = value; Invalidate(); } }
        public string wartosc_m_1 { get { return _wartosc_m_1; } set { _wartosc_m_1 = value; Invalidate(); } }
        public string wartosc_m_2 { get { return _wartosc_m_2; } set { _wartosc_m_2 = value; Invalidate(); } }

        /// <summary>
        /// Dobiera czcionki do obecnego rozmiaru panelu
        /// </summary>
        public void laduj()
        {
            int wys = System.Math.Max(this.Size.Height, 20);
            czcionka_nazwy = new Font("Tahoma", wys / 6f, FontStyle.Regular);
            czcionka_wartosci = new Font("Tahoma", wys / 5f, FontStyle.Bold);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            int wys = this.Size.Height;
            g.DrawRectangle(Pens.Gray, 0, 0, this.Size.Width - 1, wys - 1);
            g.DrawString(nazwa, czcionka_nazwy, Brushes.Gray, 2, 1);

            // dwie linie, gdy sa ustawione, inaczej jedna wartosc
            if (wartosc_m_1.Length > 0 || wartosc_m_2.Length > 0)
            {
                g.DrawString(wartosc_m_1, czcionka_nazwy, Brushes.Black, 2, wys / 3);
                g.DrawString(wartosc_m_2, czcionka_nazwy, Brushes.Black, 2, 2 * wys / 3 - 2);
            }
            else
                g.DrawString(wartosc, czcionka_wartosci, Brushes.Black, 2, wys / 3);
            base.OnPaint(e);
        }

        /// <summary>
        /// Ruch przekazywany tylko przy wcisnietym przycisku, jak przy rysiku
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (e.Button != MouseButtons.None) base.OnMouseMove(e);
        }
    }
}
