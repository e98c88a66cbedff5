/*
 * Returns the install directories found under the RadControlsForWinForms key, delegating the
 * lookup to the shared registry helper.
 */
using System.Collections.Generic;
using Microsoft.Win32;
using Telerik.VSX.Installation;

namespace Telerik.WinControls.VSX.Helpers
{
    internal class Registry : global::Telerik.VSX.Helpers.Registry
    {
        public static List<string> GetInstallDirs()
        {
            return GetInstallDirsForKey("RadControlsForWinForms");
        }
    }
}
