/*
 * On load, the form reads a device identifier through a kernel I/O control call and formats it as
 * hex text. It writes that text as single bytes to ppc_id.bin in the program's directory and then
 * exits. GetDeviceID grows its output buffer when the call fails. The file helpers report success
 * as 1 and failure as 0 instead of throwing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Text;
using szyfruj;
using System.Reflection;
using System.IO;
using System.Runtime.InteropServices;

namespace APP_id
{
	public class Form1 : System.Windows.Forms.Form
	{

        c_szyfruj szyfruj;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;

        private System.Windows.Forms.MainMenu mainMenu1;

        /// <summary>
        /// Imported from coredll.dll. It returns true on success, and BytesReturned receives the
        /// number of bytes written into OutputBuffer.
        /// </summary>
        [DllImport("coredll.dll")]
        private static extern Boolean KernelIoControl(int IoControlCode, IntPtr InputBuffer, int InputBufferSize, Byte[] OutputBuffer, int OutputBufferSize, ref int BytesReturned);

        public Form1()
        {
            InitializeComponent();
        }

        protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.szyfruj = new szyfruj.c_szyfruj();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(0, 110);
            this.label1.Size = new System.Drawing.Size(237, 20);
            this.label1.Text = "Zbieram dane dotyczące urządzenia";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(64, 47);
            this.label2.Size = new System.Drawing.Size(100, 20);
            this.label2.Text = "BRADEVEL PPC";

            // 
            // Form1
            // 
            this.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Text = "PPC data";
            this.Load += new System.EventHandler(this.Form1_Load);

        }
        #endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		static void Main()
		{
			Application.Run(new Form1());
		}

        private void button_zamknij_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Pobierz_dane()
        {
            try
            {
                string DeviceID = GetDeviceID();
                MessageBox.Show("The ID for this device is " + DeviceID);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
        }

        static string GetDeviceID()
        {
            // The first int holds the buffer size. The ints at offsets 4, 8, 12 and 16 are read
            // back after the call as offset and size pairs.
            byte[] outBuffer = new byte[20];
            int OutSize;
            bool done = false;
            int iTryCount = 0;
            int outSize = outBuffer.Length;
            StringBuilder sb = new StringBuilder();
            // The call reads the buffer's size from its first four bytes, so that value is written
            // before each attempt.
            BitConverter.GetBytes(outSize).CopyTo(outBuffer, 0);
            OutSize = 0;
            while (!done && iTryCount < 4)
            {
                iTryCount++;
                // There are at most four attempts. After a failure, the first int of the returned
                // buffer is taken as the size needed. The buffer is reallocated at that size and
                // the size is written into it again.
                if (KernelIoControl(0x01010054, IntPtr.Zero, 0, outBuffer, outSize, ref OutSize))
                {
                    done = true;
                }
                else
                {
                    outSize = BitConverter.ToInt32(outBuffer, 0);
                    outBuffer = new byte[outSize];
                    BitConverter.GetBytes(outSize).CopyTo(outBuffer, 0);
                }
            }

            if (done)
            {
                // Offsets count from the start of outBuffer. For example, a platform offset of 20
                // and size of 2 over bytes 0x0A, 0xFF gives "0AFF". That is followed by "-" and
                // the serial bytes in the same form.
                int iPlatformIDOffset = BitConverter.ToInt32(outBuffer, 4);
                int iPlatformIDSize = BitConverter.ToInt32(outBuffer, 8);
                int iSerialNumberOffset = BitConverter.ToInt32(outBuffer, 12);
                int iSerialNumberSize = BitConverter.ToInt32(outBuffer, 16);
                for (int i = iPlatformIDOffset; i < iPlatformIDOffset + iPlatformIDSize; i++)
                {
                    sb.Append(String.Format("{0:X2}", outBuffer[i]));
                }
                sb.Append("-");
                for (int i = iSerialNumberOffset; i < iSerialNumberOffset + iSerialNumberSize; i++)
                {
                    sb.Append(String.Format("{0:X2}", outBuffer[i]));
                }
            }
            // If all four attempts fail, the result is an empty string.
            return sb.ToString();
        }

        /// <summary>
        /// Returns 0 only when File.Delete throws. A missing file does not throw, so it still
        /// returns 1.
        /// </summary>
        int skasuj_plik(string plik)
        {
            int odp = 1;

            try
            {
                File.Delete(plik);
            }
            catch
            {
                odp = 0;
            };

            return odp;
        }


        //Sprawdzenie czy na dysku istnieje plik
        //Jeżeli jest to zwraca 1 jeżeli nie to 0
        int plik_istnieje(string plik)
        {
            int odp = 1;

            try
            {
                // An exception while checking is treated as the file not existing.
                if (!File.Exists(plik))
                    odp = 0;
            }
            catch
            {
                odp = 0;
            };

            return odp;

        }

        int utworz_zapisz(string plik, string tekst)
        {
            int i;
            int odp = 1;

            try
            {
                FileStream fs = File.Create(plik);
                BinaryWriter bw = new BinaryWriter(fs);
                // Each char is cast to its low byte. The hex digits and '-' produced by
                // GetDeviceID are ASCII, so none of them change.
                for (i = 0; i < tekst.Length; i++) bw.Write((byte)tekst[i]);
                bw.Close();
                fs.Close();
            }
            catch
            {
                odp = 0;
            };

            return odp;
        }

        /// <summary>
        /// Does the same work as Form1_Load, but without the DoEvents call first.
        /// </summary>
        void kasuj_Click()
        {
            przeslij_dane();
            Application.Exit();
        }

        void przeslij_dane()
        {
            // Katalog z którego wystartował program
            string sciezka = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // Location is the executable's path (CodeBase is a file:// URI under Mono), so the file
            // is written beside the program.
            string plik = sciezka + "\\ppc_id.bin";

            //Kasowanie poprzedniego pliku
            this.skasuj_plik(plik);

            string tekst = GetDeviceID();
            if (this.utworz_zapisz(plik, tekst) == 0)
                MessageBox.Show("Nie można zapisać pliku " + plik, "PPC data");
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Processes pending messages so the form and its label can paint before the blocking
            // device query runs.
            Application.DoEvents();
            przeslij_dane();
            // The program exits after one write, so it needs no user interaction.
            Application.Exit();
        }

        private void button_id_Click(object sender, EventArgs e)
        {

        }

	}
}
