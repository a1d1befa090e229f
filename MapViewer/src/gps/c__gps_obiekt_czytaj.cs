/*
 * Reads one chunk of serial data on a worker thread while a second, supervising thread waits for
 * it and passes the result on. The two threads share the dzialam flag and the komunikat and
 * przeczytanych fields. If the read finishes within about half a second and got bytes, the text
 * goes to pobierz_z_portu; if it is still running, the reader is aborted and nothing is passed on.
 */
using System.IO.Ports;
using Microsoft.WindowsCE.Forms;

namespace gps
{
    public class c__gps_obiekt_czytaj
    {
        /// <summary>
        /// Each byte read becomes one char, so 3 bytes give a 3-character string.
        /// </summary>
        public string komunikat;
        /// <summary>
        /// logiczna informacja o tym czy watek dziala
        /// 0 - watek zakonczyl swoje dzialanie
        /// </summary>
        private int dzialam;
        public int przeczytanych;
        private serial.Rs232 port_rs_w;
        private c_odczyt_gps odczyt_gps;
        public c__gps_obiekt_czytaj(ref serial.Rs232 port, ref c_odczyt_gps obiekt_odczyt_gps)
        {
            przeczytanych = 0;
            port_rs_w = port;
            odczyt_gps = obiekt_odczyt_gps;
            dzialam = 1;
        }

        /// <summary>
        /// czytaj port
        /// </summary>
        public void czytaj_z_portu_watek_czytajacy()
        {
            dzialam = 1;
            przeczytanych = 0;
            int dl_buf = 16384;
            byte[] buff = new byte[dl_buf];
            komunikat = "";

            try
            {
                // Read blocks until data arrives; any exception is treated as zero bytes read.
                przeczytanych = port_rs_w.Read(buff,0, dl_buf);
                for (int i = 0; i < przeczytanych; i++) komunikat += (char)buff[i];
            }
            catch
            {
                przeczytanych = 0;
            }
            dzialam = 0; // watek czytajacy zakonczyl podstawowe dzialanie
        }
        /// <summary>
        /// watek nadzorujacy prace watku czytajacego
        /// </summary>
        public void czytaj_z_portu_watek_nadzorujacy()
        {
            try
            {
                System.Threading.Thread ww = new System.Threading.Thread(czytaj_z_portu_watek_czytajacy);
                ww.Start();
                // Five checks 100 ms apart give the reader about 500 ms.
                for (int i = 0; i < 5; i++)
                {
                    System.Threading.Thread.Sleep(100);
                    if (dzialam == 0)
                    {
                        // An empty read or a timeout passes nothing on.
                        if (przeczytanych > 0) odczyt_gps.pobierz_z_portu(komunikat);
                        break;
                    }
                }
                if (dzialam == 1) // jesli jeszcze dziala to znaczy, ze wyszedl po czasie
                {
                    try
                    {
                        ww.Abort();
                    }
                    catch
                    {

                    }
                }
            }
            catch
            {

            }
        }
        public void dzialaj()
        {
            // The supervisor runs on its own thread, so dzialaj returns at once.
            System.Threading.Thread ww = new System.Threading.Thread(czytaj_z_portu_watek_nadzorujacy);
            ww.Start();
        }
    }
}
