using System;
using System.Windows.Forms;

namespace PrinoVex.ExportImportMigration
{
    static class Program
    {
        /// <summary>
        /// Configures log4net from the program's .config before the first page logs, then runs the
        /// main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            log4net.Config.XmlConfigurator.Configure();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
