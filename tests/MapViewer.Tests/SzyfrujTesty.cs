/*
 * Tests for c_szyfruj: the id and key are lower-case hex of fixed length with a 252-byte block,
 * and numbers are read little-endian from a moving position.
 */
using System.Text.RegularExpressions;
using szyfruj;
using Xunit;

namespace MapViewer.Tests
{
    public class SzyfrujTesty
    {
        [Fact]
        public void IdUrzadzeniaIKluczPochodzaZUrzadzenia()
        {
            var s = new c_szyfruj();
            Assert.Matches(new Regex("^[0-9a-f]{10}$"), s.GetDeviceID());
            Assert.Equal(1, s.tworz_klucz());
            Assert.Matches(new Regex("^[0-9a-f]{32}$"), s.klucz);
            Assert.Equal(252, s.SBlock);
        }

        [Fact]
        public void CzytanieLiczbOdPolozeniaDoKoncaBloku()
        {
            var s = new c_szyfruj();
            byte[] blok = new byte[252];
            // Offsets 1 to 4 hold 78 56 34 12, which read little-endian give 0x12345678.
            blok[1] = 0x78; blok[2] = 0x56; blok[3] = 0x34; blok[4] = 0x12; blok[250] = 7;
            s.polozenie = 1;
            Assert.Equal(0, s.czytaj_int32(blok, out uint liczba));
            Assert.Equal(0x12345678u, liczba);
            // The position moves past the four bytes just read.
            Assert.Equal(5, s.polozenie);

            s.polozenie = 250;
            Assert.Equal(0, s.czytaj_bajt(blok, out byte b));
            Assert.Equal(7, b);
            // Once the last tested byte has been consumed, both the 4-byte and the 1-byte read
            // report -1.
            Assert.Equal(-1, s.czytaj_int32(blok, out liczba));
            Assert.Equal(-1, s.czytaj_bajt(blok, out b));
        }
    }
}
