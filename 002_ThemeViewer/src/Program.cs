using System;
using System.Windows.Forms;
using Telerik.WinControls;

namespace ThemeViewer
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // EnableVisualStyles and the text rendering default must run before any form or
            // control is created, including the splash screen below;
            // SetCompatibleTextRenderingDefault throws once a window exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            
            // Show a splash screen while loading
            MainThemeViewerForm.ShowSplash();
            
            // Parse command-line arguments
            if (args.Length == 2)
            {
                // Any argument count other than one or two, including three or more, falls through
                // to the parameterless constructor.
                Application.Run(new MainThemeViewerForm(args[0], args[1]));
            }
            else if (args.Length == 1)
            {
                Application.Run(new MainThemeViewerForm(args[0]));
            }
            else
            {
                Application.Run(new MainThemeViewerForm()); 
            }
        }
    }
}
