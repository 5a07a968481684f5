namespace belbebex.app.galvivio
{
    using System;
    using System.Windows.Forms;
    using belbebex.app.galvivio.application;

    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            // Startup is handed to WinformsApp; STAThread above is what the Windows Forms UI
            // thread needs.
            WinformsApp.Run(args);
        }
    }
}
