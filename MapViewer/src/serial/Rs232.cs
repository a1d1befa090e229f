using System.IO;

namespace serial
{
    /// <summary>
    /// Port odbiornika GPS. Pod Mono SerialPort nie otwiera pseudoterminala, wiec port
    /// otwierany jest jak plik tylko do odczytu.
    /// </summary>
    public class Rs232
    {
        private FileStream strumien;

        public Rs232(string nazwa_portu)
        {
            strumien = new FileStream(nazwa_portu, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
        }

        public int Read(byte[] bufor, int od, int ile)
        {
            return strumien.Read(bufor, od, ile);
        }

        public void Close()
        {
            strumien.Close();
        }
    }
}
