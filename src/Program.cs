/*
 * Starts the Windows Forms application and runs one of three windows, chosen by the first
 * command-line argument: "poll" and "socket" pick their own forms, and any other value or no
 * argument gives frmScratchToScratch.
 */
using System;
using System.Windows.Forms;

namespace scratchconnector
{
    static class Program
    {
        public static string _cversion = "1.0";

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // With no arguments this is an empty string, and the matches below are case-sensitive,
            // so "Poll" also falls through to frmScratchToScratch.
            string cwindow = (args.Length > 0) ? args[0] : "";
            if (cwindow.Equals("poll"))
            {
                Application.Run(new frmScratchPoll());
            }
            else if (cwindow.Equals("socket"))
            {
                Application.Run(new frmScratchSocket());
            }
            else
            {
                Application.Run(new frmScratchToScratch());
            }
        }
    }
}
