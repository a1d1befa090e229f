#!/usr/bin/env python3
"""Stand-in for the GPS receiver (the device's serial GPS cannot be had here).

Makes a pseudo-terminal, links its path to the name given, and writes one NMEA $GPGGA sentence a
second, with a correct checksum, for each line "latitude longitude [altitude]" (degrees, S and W
negative, metres) of the file given, over and over.

    python3 stubs/odbiornik_gps.py /tmp/gps0 punkty.txt
"""
import os, pty, sys, termios, time, tty

def gga(szer, dl, wys, t):
    def st(w, cyfry):
        w = abs(w)
        return "%0*d%07.4f" % (cyfry, int(w), (w - int(w)) * 60)
    tresc = "GPGGA,%s.00,%s,%s,%s,%s,1,08,0.9,%.1f,M,0.0,M,," % (
        time.strftime("%H%M%S", time.gmtime(t)), st(szer, 2), "S" if szer < 0 else "N",
        st(dl, 3), "W" if dl < 0 else "E", wys)
    suma = 0
    for z in tresc:
        suma ^= ord(z)
    return "$%s*%02X\r\n" % (tresc, suma)

def main():
    if len(sys.argv) != 3:
        sys.exit(__doc__)
    link, plik = sys.argv[1], sys.argv[2]
    punkty = [[float(x) for x in l.split()] for l in open(plik) if l.strip()]
    master, slave = pty.openpty()
    tty.setraw(slave)
    if os.path.lexists(link):
        os.remove(link)
    os.symlink(os.ttyname(slave), link)
    print("GPS:", link, "->", os.ttyname(slave), flush=True)
    try:
        while True:
            for p in punkty:
                termios.tcflush(slave, termios.TCIFLUSH)   # nobody read the last one: drop it
                os.write(master, gga(p[0], p[1], p[2] if len(p) > 2 else 0.0, time.time()).encode())
                time.sleep(1)
    finally:
        os.remove(link)

if __name__ == "__main__":
    main()
