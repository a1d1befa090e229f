using System;
using System.Reflection;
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
    }
}
