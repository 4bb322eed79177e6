/*
 * The entry point runs a startup check through inditasellenor. If the check passes, it runs the
 * main window until that window closes, then starts a process for a fixed web address when
 * ReklámAVégén is set; otherwise it exits.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace TelveNo
{
    static class Program
    {
        //Az alkalmazás belépési pontja.
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            //Indítás ellenőrzése.
            jelszovalkapcsolatosdolgok.inditasellenor ellenőr = new jelszovalkapcsolatosdolgok.inditasellenor();
            if (ellenőr.MehetTovább)
            {
                // This call blocks until the main window closes.
                Application.Run(new FormFőablak());

                //Reklám a végén.
                if (Beallitasok.ReklámAVégén)
                {
                    Process.Start("http://www.rendeles.example/megrendel/szodomino.htm");
                }
            }
            else
            {
                Application.Exit();
            }
        }
    }
}
