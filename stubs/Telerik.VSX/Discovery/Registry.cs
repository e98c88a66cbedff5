// Stand-in for the VS-extension framework (area: discovery): the registry entries of installed
// products (their install folders) and of Visual Studio's toolbox.
using System;
using System.Collections.Generic;

namespace Telerik.VSX.Installation
{
    public static class InstallationRegistry
    {
        public const string ProductsKeyPath = @"SOFTWARE\Telerik";
    }
}

namespace Telerik.VSX.Helpers
{
    public class Registry
    {
        public const string InstallDirValueName = "InstallDir";

        /// <summary>
        /// The install folders of a product: the "InstallDir" value of each subkey (one per
        /// installation) of SOFTWARE\Telerik\productKeyName, the user's entries before the machine's.
        /// </summary>
        protected static List<string> GetInstallDirsForKey(string productKeyName)
        {
            var dirs = new List<string>();
            foreach (var root in new[] { Microsoft.Win32.Registry.CurrentUser, Microsoft.Win32.Registry.LocalMachine })
            {
                using (var productKey = root.OpenSubKey(Installation.InstallationRegistry.ProductsKeyPath + "\\" + productKeyName))
                {
                    if (productKey == null)
                    {
                        continue;
                    }

                    foreach (var name in productKey.GetSubKeyNames())
                    {
                        using (var installKey = productKey.OpenSubKey(name))
                        {
                            var dir = installKey == null ? null : installKey.GetValue(InstallDirValueName) as string;
                            if (!string.IsNullOrEmpty(dir) && !dirs.Contains(dir))
                            {
                                dirs.Add(dir);
                            }
                        }
                    }
                }
            }

            return dirs;
        }

        /// <summary>Whether the toolbox installer recorded the assembly for that Visual Studio version.</summary>
        public static bool CheckVisualStudioToolboxItems(string dteVersion, string fullAssemblyName)
        {
            using (var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\VisualStudio\" + dteVersion + "\\" + Update.ToolboxInstaller.ToolboxControlsInstallerKeyName + "\\" + fullAssemblyName))
            {
                return key != null;
            }
        }
    }
}
