/*
 * Runs one MainForm for the host address given as the first command-line argument, or for the
 * local loopback address when there is none.
 */
using System;
using System.Windows.Forms;

namespace DiagnostiqueSource
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            String ipAddress = "127.0.0.1";
            if (args.Length > 0)
            {
                
                // Later arguments are ignored, and this value is not checked here.
                ipAddress = args[0];
            }
                
            Application.Run(new MainForm(ipAddress));
        }
    }
}
