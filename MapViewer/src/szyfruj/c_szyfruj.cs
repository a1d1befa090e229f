/*
 * Derives a device-bound key and runs reversible byte transforms (XOR with key characters and
 * add/subtract shifts modulo 256) over blocks of SBlock bytes. tworz_klucz builds the klucz field
 * from a hashed hardware ID (GetDeviceID) and OS version digits (VersionEx). odszyfruj_naglowek
 * rebuilds that key on each call, then passes a block through a fixed chain of seven transforms,
 * alternating between two scratch buffers. doszyfruj applies the same kinds of transforms with a
 * key hashed from a fixed string. czytaj_bajt and czytaj_int32 then read values from a block
 * through the shared cursor polozenie.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.Runtime.InteropServices;

namespace szyfruj
{
    public class c_szyfruj
    {
        /// <summary>
        /// Used only by GetDeviceID, which fills OutputBuffer and, when the call returns false,
        /// reads the size it needs from the buffer's first four bytes.
        /// </summary>
        [DllImport("coredll.dll")]
        private static extern bool KernelIoControl(int IoControlCode,
          IntPtr InputBuffer,
          int InputBufferSize,
          byte[] OutputBuffer,
          int OutputBufferSize,
          ref int BytesReturned);

        [DllImport("coredll.dll")]
        public static extern short GetVersionEx(ref OSVERSIONINFO o);

        #region stale do zmiany

        /// <summary>
        /// The constructor starts this at 0 and nothing in this class rewinds it, so every read
        /// continues where the previous one stopped.
        /// </summary>
        public int polozenie;             // gdzie jestem w czytaniu
        /// <summary>
        /// Set to empty at the start of tworz_klucz and, on success, to a 32-character lowercase
        /// hex MD5 string; odszyfruj_naglowek reads it.
        /// </summary>
        public string klucz;

        /// <summary>
        /// Mirrors the native structure; dwOSVersionInfoSize must hold Marshal.SizeOf of this
        /// struct before GetVersionEx is called.
        /// </summary>
        public struct OSVERSIONINFO
        {
            public int dwOSVersionInfoSize;
            public int dwMajorVersion;
            public int dwMinorVersion;
            public int dwBuildNumber;
            public int dwPlatformId;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string szCSDVersion;
        }

        #endregion
        public c_szyfruj()
        {
            polozenie = 0;
        }

        /// <summary>
        /// Count of bytes every transform processes and the limit for the read cursor, so any
        /// buffer passed in needs at least this many bytes; tworz_klucz lowers it temporarily.
        /// </summary>
        public int SBlock = 252;      // rozmiar bloku

        /// <summary>
        /// Encodes with Encoding.Default, so non-ASCII input depends on the system code page, and
        /// returns 32 lowercase hex characters, two per hash byte.
        /// </summary>
        public string Md5Str(string input)
        {
            MD5 md5Hasher = MD5.Create();

            byte[] data = Encoding.Default.GetBytes(input);

            byte[] hash = md5Hasher.ComputeHash(data);
            StringBuilder sBuilder = new StringBuilder();

            for (int i = 0; i < hash.Length; i++)
            {
                sBuilder.Append(hash[i].ToString("x2"));
            }

            return sBuilder.ToString();
        }

        // XOR szyfrowanie
        public void XORR(string klucz, byte[] blok_wej, byte[] blok_wyj)
        {
            int i;
            // Byte i uses key character i modulo key length, so the key repeats; with a
            // 32-character key, byte 40 uses character 8. XORing twice with the same key restores
            // the input, and an empty key throws DivideByZeroException.
            int klucz_dlugosc = klucz.Length;

            for (i = 0; i < SBlock; i++)
            {
                blok_wyj[i] = (byte)((blok_wej[i]) ^ (klucz[i % klucz_dlugosc]));
            }
        }

        // Przesuniecie jedno wartosciowe
        public void Przesun(int przesuniecie, int kierunek, byte[] blok_wej, byte[] blok_wyj)
        {
            // For kierunek > 0 adds przesuniecie modulo 256, otherwise subtracts with wrap-around.
            // With 33, byte 10 becomes 256-(33-10)=233, and adding back gives 266%256=10; byte 33
            // gives 256, which the byte cast turns into 0.
            for (int i = 0; i < SBlock; i++)
            {
                if (kierunek > 0)
                {
                    blok_wyj[i] = (byte)(((blok_wej[i]) + przesuniecie) % 256);
                }
                else
                {
                    // przesuniecie dla wartosci ujemnych
                    if (blok_wej[i] > przesuniecie)
                    {
                        blok_wyj[i] = (byte)(blok_wej[i] - przesuniecie);
                    }
                    else
                    {
                        blok_wyj[i] = (byte)(256 - (przesuniecie - blok_wej[i]));
                    }
                }
            }
        }

        // Przesuniecie wielowartosciowe
        public void XPrzesun(string klucz, int kierunek, byte[] blok_wej, byte[] blok_wyj)
        {
            int i;
            // Same as Przesun, but the shift at each position is the key character there. With 'a'
            // (97), byte 200 goes forward to 297%256=41, and back: 41 is not above 97, so
            // 256-(97-41)=200.
            int klucz_dlugosc = klucz.Length;
            for (i = 0; i < SBlock; i++)
            {
                if (kierunek > 0)
                {
                    blok_wyj[i] = (byte)(((blok_wej[i]) + klucz[i % klucz_dlugosc]) % 256);
                }
                else
                {

                    // przesuniecie dla wartosci ujemnych
                    if (blok_wej[i] > klucz[i % klucz_dlugosc])
                    {
                        blok_wyj[i] = (byte)(blok_wej[i] - (klucz[i % klucz_dlugosc]));
                    }
                    else
                    {
                        blok_wyj[i] = (byte)(256 - ((klucz[i % klucz_dlugosc]) - blok_wej[i]));
                    }
                }
            }
        }

        // Przesuniecie wielowartosciowe
        public void XPrzesun_kierunki(string klucz, int kierunek, byte[] blok_wej, byte[] blok_wyj)
        {
            int i;
            int klucz_dlugosc = klucz.Length;

            // kierunek > 0 adds at even indices and subtracts at odd ones; any other value swaps
            // them, so a call with 0 undoes a call with 1 under the same key.
            for (i = 0; i < SBlock; i++)
            {
                if (kierunek > 0)
                {
                    if (i % 2 == 0)
                    {
                        blok_wyj[i] = (byte)(((blok_wej[i]) + klucz[i % klucz_dlugosc]) % 256);
                    }
                    else
                    {
                        // przesuniecie dla wartosci ujemnych
                        if (blok_wej[i] > klucz[i % klucz_dlugosc])
                        {
                            blok_wyj[i] = (byte)(blok_wej[i] - (klucz[i % klucz_dlugosc]));
                        }
                        else
                        {
                            blok_wyj[i] = (byte)(256 - ((klucz[i % klucz_dlugosc]) - blok_wej[i]));
                        }
                    }
                }
                else
                {
                    if (i % 2 == 1)
                    {
                        blok_wyj[i] = (byte)(((blok_wej[i]) + klucz[i % klucz_dlugosc]) % 256);
                    }
                    else
                    {
                        // przesuniecie dla wartosci ujemnych
                        if (blok_wej[i] > klucz[i % klucz_dlugosc])
                        {
                            blok_wyj[i] = (byte)(blok_wej[i] - (klucz[i % klucz_dlugosc]));
                        }
                        else
                        {
                            blok_wyj[i] = (byte)(256 - ((klucz[i % klucz_dlugosc]) - blok_wej[i]));
                        }
                    }
                }

            }
        }

        /// <summary>
        /// buf_wej is read only by the first step and buf_wyj written only by the last, so both
        /// need 252 bytes while the intermediate results go to the two scratch buffers.
        /// </summary>
        public void odszyfruj_naglowek(byte[] buf_wej, byte[] buf_wyj)
        {
            byte[] buff_1 = new byte[SBlock];
            byte[] buff_2 = new byte[SBlock];

            tworz_klucz();

            XORR(klucz, buf_wej, buff_2);                      // XOR kodowanie
            XPrzesun(klucz, 1, buff_2, buff_1);
            XORR(klucz, buff_1, buff_2);
            XPrzesun_kierunki(klucz, 1, buff_2, buff_1);
            XORR(klucz, buff_1, buff_2);
            // kierunek 0 subtracts 33 from every byte, wrapping below zero.
            Przesun(33, 0, buff_2, buff_1);
            XORR(klucz, buff_1, buf_wyj);
        }       

        /// <summary>
        /// Returns 0 with the byte at the cursor and advances; once the cursor has reached SBlock
        /// it returns -1 with liczba 0 and leaves the cursor unchanged.
        /// </summary>
        public int czytaj_bajt(byte[] blok_wej, out byte liczba)
        {
            liczba = 0;
            if (polozenie >= SBlock)
            {
                return -1; // brak wolnego miejsca w buforze
            }

            liczba = blok_wej[polozenie];
            polozenie++;

            return 0;

        }

        /// <summary>
        /// Assembles little-endian: bytes 0x78, 0x56, 0x34, 0x12 give 0x12345678. If the block ends
        /// midway it returns -1 with the cursor past the bytes already taken and liczba holding
        /// only those low bytes.
        /// </summary>
        public int czytaj_int32(byte[] blok_wej, out uint liczba)
        {

            liczba = 0;

            if (polozenie >= SBlock)
            {
                return -1; // brak wolnego miejsca w buforze
            }
            uint tmp = blok_wej[polozenie];
            polozenie++;

            liczba |= tmp << 0;

            if (polozenie >= SBlock)
            {
                return -1; // brak wolnego miejsca w buforze
            }
            tmp = blok_wej[polozenie];
            polozenie++;
            tmp = tmp << 8;
            liczba |= tmp;

            if (polozenie >= SBlock)
            {
                return -1; // brak wolnego miejsca w buforze
            }
            tmp = blok_wej[polozenie];
            polozenie++;
            tmp = tmp << 16;
            liczba |= tmp;

            if (polozenie >= SBlock)
            {
                return -1; // brak wolnego miejsca w buforze
            }
            tmp = blok_wej[polozenie];
            polozenie++;
            tmp = tmp << 24;
            liczba |= tmp;
            return 0;

        }
        /// <summary>
        /// Three steps: XOR, forward alternating shift, XOR, with a key that does not depend on the
        /// device; both buffers need at least SBlock bytes.
        /// </summary>
        public void doszyfruj(byte[] buf_wej, byte[] buf_wyj)
        {
            String klucz;
            byte[] buff_1 = new byte[SBlock];
            byte[] buff_2 = new byte[SBlock];

            klucz = Md5Str("<KEY_PLACEHOLDER>");

            XORR(klucz, buf_wej, buff_2);                    // XOR kodowanie
            XPrzesun_kierunki(klucz, 1, buff_2, buff_1);

            XORR(klucz, buff_1, buf_wyj);
        }

        /// <summary>
        /// Always returns 10 hex characters, the start of an MD5 of the hardware ID string; an
        /// exception replaces the ID with a fixed string, and if all four calls fail an empty
        /// string is hashed.
        /// </summary>
        public string GetDeviceID()
        {
            String sname;
            try
            {
                byte[] buf = new byte[20];
                int iBytesOut;
                Boolean bOk = false;
                int iTrys = 0;

                int buflen = buf.Length;
                StringBuilder HWID = new StringBuilder();

                // The first four bytes tell the call how large the output buffer is.
                BitConverter.GetBytes(buflen).CopyTo(buf, 0);
                iBytesOut = 0;

                while ((bOk == false) && (iTrys < 4))
                {
                    iTrys++;
                    if (KernelIoControl(0x01010054, System.IntPtr.Zero, 0, buf, buflen, ref iBytesOut) == true)
                        bOk = true;
                    else
                    {
                        // After a failure the first four bytes are read as the required size and a
                        // buffer of that size is allocated with its size written in, for at most
                        // four attempts.
                        buflen = BitConverter.ToInt32(buf, 0);
                        buf = new byte[buflen];
                        BitConverter.GetBytes(buflen).CopyTo(buf, 0);
                    }
                }
                if (bOk == true)
                {
                    // Offsets and lengths of two byte ranges sit at bytes 4, 8, 12 and 16, counted
                    // from the buffer start; each range becomes uppercase hex and the two are
                    // joined by a hyphen.
                    int iSNoffset = BitConverter.ToInt32(buf, 4);
                    int iSNlen = BitConverter.ToInt32(buf, 8);
                    int iUDNoffset = BitConverter.ToInt32(buf, 12);
                    int iUDNlen = BitConverter.ToInt32(buf, 16);

                    for (int i = iSNoffset; i < iSNoffset + iSNlen; i++)
                        HWID.Append(string.Format("{0:X2}", buf[i]));
                    HWID.Append("-");

                    for (int i = iUDNoffset; i < iUDNoffset + iUDNlen; i++)
                        HWID.Append(string.Format("{0:X2}", buf[i]));
                }
                sname = HWID.ToString();
            }
            catch
            {
                sname = "1500100900";
            }
            sname = Md5Str(sname);
            sname = sname.Substring(0, 10);

            return sname;
        }

        /// <summary>
        /// Appends major, minor and build numbers as decimal with no separators, so 1, 2 and 3 give
        /// "123".
        /// </summary>
        String VersionEx()
        {

            OSVERSIONINFO o = new OSVERSIONINFO();
            o.dwOSVersionInfoSize = Marshal.SizeOf(typeof(OSVERSIONINFO));
            GetVersionEx(ref o);

            StringBuilder s = new StringBuilder();
            s.Append(o.dwMajorVersion);
            s.Append(o.dwMinorVersion);
            s.Append(o.dwBuildNumber);

            return s.ToString();
        }
        /// <summary>
        /// Zwraca 1, jesli wszystko ok, gdy bedzie blad zwraca 0
        /// </summary>
        /// <returns></returns>
        public int tworz_klucz()
        {
            int ret;
            String Odczyt = "";
            String Odczyt_hex = "";
            klucz = "";
            byte[] buf1 = new byte[Odczyt.Length];
            byte[] buf2 = new byte[Odczyt.Length];
            ret = 1;

            // przypisujemy nr seryjny do odcztywania klucza
            try
            {
                Odczyt = GetDeviceID();
                Odczyt_hex = "";
                buf1 = new byte[Odczyt.Length];
                buf2 = new byte[Odczyt.Length];
                for (int i = 0; i < Odczyt.Length; i++)
                {
                    buf1[i] = (byte)Odczyt[i];
                }
                // The device ID has 10 characters, so SBlock drops to 10 and the transforms stay
                // within buf1 and buf2 instead of indexing past them.
                if (Odczyt.Length < SBlock)
                {
                    // zamiana wartosci klucza w przypadku gdy wartosc klucza jest zbyt mala
                    SBlock = Odczyt.Length;
                }

                // The device ID serves as both data and key: an alternating forward shift, then
                // XOR.
                XPrzesun_kierunki(Odczyt, 1, buf1, buf2);
                XORR(Odczyt, buf2, buf1);              // XOR kodowanie

                // tworzymy jednolity klucz:
                StringBuilder sb = new StringBuilder();
                // Ten bytes become 20 hex characters.
                for (int i = 0; i < SBlock; i++)
                {
                    sb.Append(buf1[i].ToString("x2"));
                }
                Odczyt_hex = sb.ToString();

                // Restores the full block size for later transforms and reads.
                SBlock = 252;

                klucz = VersionEx();
                klucz = klucz + Odczyt_hex;

                // Hashing version digits plus the 20 hex characters gives a 32-character key that
                // depends on both hardware and OS version.
                klucz = Md5Str(klucz);
            }
            catch
            {
                // Any exception yields 0, and klucz may remain empty.
                ret = 0;
            }
            return ret;
        }

    };
}
