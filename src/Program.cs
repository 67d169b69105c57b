using System;
using System.IO;
using System.Windows.Forms;
using RalriNix.Controller;
using RalriNix.View;
using Serilog;

namespace RalriNix
{
    static class Program
    {
        /// <summary>
        /// Assigns the logger that the click handlers write to, then opens the setup window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Log.Logger = new LoggerConfiguration()
                .WriteTo.File(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RalriNix.log"))
                .CreateLogger();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmConfig(new clsMain()));
            Log.CloseAndFlush();
        }
    }
}
