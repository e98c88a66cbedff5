// Stand-in for the controls library (Telerik.WinControls): its theme service. It keeps the
// application's theme name; the stand-in draws no theme and reads no theme package format.
using System.IO;

namespace Telerik.WinControls
{
    public static class ThemeResolutionService
    {
        static ThemeResolutionService()
        {
            ApplicationThemeName = "ControlDefault";
        }

        public static string ApplicationThemeName { get; set; }

        /// <summary>Takes a theme package file that exists; refuses (false) one that does not.</summary>
        public static bool LoadPackageFile(string path)
        {
            return !string.IsNullOrEmpty(path) && File.Exists(path);
        }
    }
}
