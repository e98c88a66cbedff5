// Stand-in for the VS-extension framework (area: discovery): the wrap around one assembly of a
// distribution, made from its load information (a full assembly name or a file path).
using System;
using System.IO;
using System.Reflection;

namespace Telerik.VSX.Internal
{
    public enum AssemblyWrapType
    {
        Unknown,
        Dated,
        Path
    }

    public class AssemblyWrap
    {
        public AssemblyWrap(string loadInformation)
        {
            this.LoadInformation = loadInformation;

            if (string.IsNullOrEmpty(loadInformation))
            {
                this.Type = AssemblyWrapType.Unknown;
            }
            else if (loadInformation.EndsWith(".dll", StringComparison.OrdinalIgnoreCase) || loadInformation.IndexOfAny(new[] { '\\', '/' }) >= 0)
            {
                this.Type = AssemblyWrapType.Path;
                this.AssemblyName = File.Exists(loadInformation)
                    ? AssemblyName.GetAssemblyName(loadInformation)
                    : new AssemblyName(System.IO.Path.GetFileNameWithoutExtension(loadInformation));
            }
            else
            {
                this.Type = AssemblyWrapType.Dated;
                this.AssemblyName = new AssemblyName(loadInformation);
            }
        }

        public string LoadInformation { get; private set; }

        public AssemblyWrapType Type { get; private set; }

        public AssemblyName AssemblyName { get; private set; }
    }
}
