using System;
using System.IO;
using System.Windows.Forms;
using Core;

namespace EveMeep3
{
    static class Program
    {
        /// <summary>
        /// Loads the database and the plug-ins, then runs the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            CoreClass.LoadDatabase();
            Common.Plugins.FindPlugins(Path.Combine(Application.StartupPath, "Plugins"));

            Application.Run(new MainForm());
        }
    }
}
