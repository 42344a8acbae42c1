using System;
using System.Linq;
using System.Windows.Forms;

namespace XTGatewayConf
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application. -m starts minimized to the systray.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Main(args.Contains("-m")));
        }
    }
}
