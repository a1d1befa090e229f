/*
 * Transforms fixed-length blocks with a character key, then reads values out of a decoded block.
 * XORR, Przesun and the two XPrzesun methods each work byte by byte over the first SBlock bytes;
 * odszyfruj_naglowek and doszyfruj chain them through two scratch buffers. czytaj_bajt and
 * czytaj_int32 share the polozenie cursor, so fields must be read in block order, and reading from
 * byte 0 again needs a new instance.
 */
namespace szyfruj
{
    public class c_szyfruj
    {
        /// <summary>
        /// Read cursor shared by czytaj_bajt and czytaj_int32; only the constructor sets it to 0.
        /// </summary>
        public int polozenie;
        /// <summary>
        /// Every method processes this many bytes, so buffers passed in need at least 252 bytes or
        /// indexing throws.
        /// </summary>
        public int SBlock = 252;

        public c_szyfruj()
        {
            polozenie = 0;
        }

        /// <summary>
        /// Byte a is XORed with key character a mod key length, so key "ab" repeats a,b,a,b. An
        /// empty key throws on the modulo. Applying it twice with the same key restores the input.
        /// </summary>
        public void XORR(string klucz, byte[] blok_wej, byte[] blok_wyj)
        {
            int a, klucz_dl;
            klucz_dl = klucz.Length;

            for (a = 0; a < SBlock; a++)
            {
                blok_wyj[a] = (byte)(blok_wej[a]^klucz[a % klucz_dl]);
            }

        }

        public void Przesun(int przesuniecie, int kierunek, byte[] blok_wej, byte[] blok_wyj)
        {
            int a;
            for (a = 0; a < SBlock; a++)
            {
                // Forward shift wraps modulo 256: 240 plus 33 gives 273, stored as 17.
                if (kierunek > 0) blok_wyj[a] = (byte)((blok_wej[a] + przesuniecie) % 256);
                else
                {
                    // Backward shift borrows from 256 when the byte is not larger: 10 minus 33
                    // gives 256 - 23 = 233, and an equal byte gives 256, which the byte cast turns
                    // into 0.
                    if (blok_wej[a] > przesuniecie)
                        blok_wyj[a] = (byte)((blok_wej[a] - przesuniecie));
                    else
                        blok_wyj[a] = (byte)(256 - (przesuniecie - blok_wej[a]));
                }
  
            }

    
        }

        public void XPrzesun(string klucz, int kierunek, byte[] blok_wej, byte[] blok_wyj)
        {
            int a, klucz_dl;
            klucz_dl = klucz.Length;

            for (a = 0; a < SBlock; a++)
            {
                if (kierunek > 0) blok_wyj[a] = (byte)((blok_wej[a] +klucz[a % klucz_dl] ) % 256);
                else
                {
                    // Same forward and backward rules as Przesun, but the amount is the code of
                    // the key character at a mod key length.
                    if (blok_wej[a] > klucz[a % klucz_dl] )
                        blok_wyj[a] = (byte)((blok_wej[a] - klucz[a % klucz_dl]));
                    else
                        blok_wyj[a] = (byte)(256 - (klucz[a % klucz_dl] - blok_wej[a]));
                }
  
            }
        }

        public void XPrzesun_kierunki(string klucz, int kierunek, byte[] blok_wej, byte[] blok_wyj)
        {
            int a, klucz_dl;
            klucz_dl = klucz.Length;

            for (a = 0; a < SBlock; a++)
            {
                // Above zero, even positions add and odd positions subtract; otherwise the roles
                // swap, so direction 0 undoes direction 1 for key characters below 256.
                if (kierunek > 0)
                {
                    if ((a % 2) == 0) blok_wyj[a] = (byte)((blok_wej[a] + klucz[a % klucz_dl]) % 256);
                    else
                    {
                        if (blok_wej[a] > klucz[a % klucz_dl])
                            blok_wyj[a] = (byte)((blok_wej[a] - klucz[a % klucz_dl]));
                        else
                            blok_wyj[a] = (byte)(256 - (klucz[a % klucz_dl] - blok_wej[a]));
                    }
                }
                else
                {
                    if ((a % 2) == 1) blok_wyj[a] = (byte)((blok_wej[a] + klucz[a % klucz_dl]) % 256);
                    else
                    {
                        if (blok_wej[a] > klucz[a % klucz_dl])
                            blok_wyj[a] = (byte)((blok_wej[a] - klucz[a % klucz_dl]));
                        else
                            blok_wyj[a] = (byte)(256 - (klucz[a % klucz_dl] - blok_wej[a]));
                    }
                }
  
            }
        }

        public void odszyfruj_naglowek(string klucz, byte[] buf_wej, byte[] buf_wyj)
        {
            byte[] bufor = new byte[SBlock];
            byte[] bufor_wn = new byte[SBlock];



            // The two scratch buffers alternate as source and target, so no step reads the array
            // it is writing.
            XORR(klucz, buf_wej, bufor_wn);
            XPrzesun(klucz,1, bufor_wn,bufor);

            XORR(klucz, bufor, bufor_wn);
            XPrzesun_kierunki(klucz, 1, bufor_wn, bufor);

            XORR(klucz, bufor, bufor_wn);
            Przesun(33,0,bufor_wn,bufor); 
            XORR(klucz, bufor, buf_wyj);

        }

        /// <summary>
        /// Returns 0 and the byte at the cursor, then advances it; once the cursor reaches SBlock
        /// it returns -1 with liczba 0.
        /// </summary>
        public int czytaj_bajt(byte[] blok_wej,out byte liczba)
        {
            liczba = 0;
            if (polozenie >= SBlock) return -1;

            liczba = blok_wej[polozenie];
            polozenie++;
            return 0;
        }

        /// <summary>
        /// Builds a little-endian value: bytes 01 02 03 04 give 0x04030201. On -1 the cursor stays
        /// past the bytes already read, and liczba holds only those bytes.
        /// </summary>
        public int czytaj_int32(byte[] blok_wej, out uint liczba)
        {
            uint i;
            liczba = 0;

            if (polozenie >= SBlock) return (-1);
            i = blok_wej[polozenie];

            polozenie++;
            liczba = liczba | i;

            if (polozenie >= SBlock) return (-1);
            i = blok_wej[polozenie];

            polozenie++;
            i = (i << 8);

            liczba = liczba | i;

            if (polozenie >= SBlock) return (-1);
            i = blok_wej[polozenie];

            polozenie++;
            i = (i << 16);

            liczba = liczba | i;

            if (polozenie >= SBlock) return (-1);
            i = blok_wej[polozenie];

            polozenie++;
            i = (i << 24);

            liczba = liczba | i;
            return 0;

        }

        /// <summary>
        /// Same kind of chain as odszyfruj_naglowek but shorter and with a fixed key instead of a
        /// caller-supplied one.
        /// </summary>
        public void doszyfruj(byte[] buf_wej, byte[] buf_wyj)
        {
            string klucz = "wewe";

            byte[] bufor = new byte[SBlock];
            byte[] bufor_wn = new byte[SBlock];


            XORR(klucz, buf_wej, bufor_wn);
            XPrzesun_kierunki(klucz, 1, bufor_wn, bufor);

            XORR(klucz, bufor, buf_wyj);
        }
    }
}
