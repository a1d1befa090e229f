// Stand-in for the device's power API (backlight, display power and battery of the Windows CE device,
// which cannot be had here). In namespace MapViewer so that it, not System.Windows.Forms.PowerStatus,
// is the one okno_glowne finds. It keeps the state asked for; the battery is this machine's.
using System.IO;

namespace MapViewer
{
    public static class PowerStatus
    {
        public static class Backlight
        {
            public static bool wlaczone = true;

            public static void Enable(bool wlacz)
            {
                wlaczone = wlacz;
            }
        }

        public static class Video
        {
            public static bool wlaczone = true;

            public static void PowerOn()
            {
                wlaczone = true;
            }

            public static void PowerOff()
            {
                wlaczone = false;
            }
        }

        /// <summary>
        /// Charge of the battery in per cent, from /sys/class/power_supply; -1 when there is none.
        /// </summary>
        public static int Bateria()
        {
            try
            {
                foreach (string zasilacz in Directory.GetDirectories("/sys/class/power_supply"))
                {
                    string typ = Path.Combine(zasilacz, "type"), poziom = Path.Combine(zasilacz, "capacity");
                    if (File.Exists(typ) && File.ReadAllText(typ).Trim() == "Battery" && File.Exists(poziom))
                        return int.Parse(File.ReadAllText(poziom).Trim());
                }
            }
            catch { }
            return -1;
        }
    }
}
