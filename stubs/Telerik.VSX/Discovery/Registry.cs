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
        protected static List<string> GetInstallDirsForKey(string productKeyName)
        {
            throw new NotImplementedException("stand-in: filled by issue 5");
        }

        public static bool CheckVisualStudioToolboxItems(string dteVersion, string fullAssemblyName)
        {
            throw new NotImplementedException("stand-in: filled by issue 6");
        }
    }
}
