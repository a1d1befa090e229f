using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MapViewer.Tests
{
    static class Pomoc
    {
        // wywoluje prywatna obsluge zdarzenia okna, jak robi to kontrolka
        public static void Zdarzenie(object okno, string nazwa, EventArgs e = null)
        {
            okno.GetType().GetMethod(nazwa, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(okno, new object[] { null, e ?? EventArgs.Empty });
        }

        // wykonuje akcje programu, ktora otwiera dialog; dialog dostaje "obsluga" (domyslnie: zamkniecie);
        // zwraca tresc komunikatu albo tytul dialogu (null, gdy zaden sie nie otworzyl)
        public static string Dialog(Action akcja, Action<Form> obsluga = null)
        {
            string tekst = null;
            var t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                Form d = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is okno_glowne));
                if (d == null) return;
                t.Stop();
                var pole = d.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                tekst = pole != null ? (string)pole.GetValue(d) : d.Text;
                if (obsluga != null) obsluga(d); else d.Close();
            };
            t.Start();
            akcja();
            t.Stop();
            return tekst;
        }
    }
}
