// Stand-in for the VS-extension framework (area: discovery): filters over the assemblies of one
// distribution, used by the distribution configurator.
using System;
using System.Collections.Generic;
using Telerik.VSX.Internal;

namespace Telerik.VSX.AssemblyDiscovery
{
    public interface IAssemblyFilter
    {
        bool IsAllowed(AssemblyWrap assembly);
    }

    public class CompositeAssemblyFilter : IAssemblyFilter
    {
        public CompositeAssemblyFilter()
        {
            this.AssemblyFilters = new List<IAssemblyFilter>();
        }

        public List<IAssemblyFilter> AssemblyFilters { get; private set; }

        public bool IsAllowed(AssemblyWrap assembly)
        {
            foreach (var filter in this.AssemblyFilters)
            {
                if (filter != null && !filter.IsAllowed(assembly))
                {
                    return false;
                }
            }

            return true;
        }
    }

    public class SupportedTargetRuntimeFilter : IAssemblyFilter
    {
        public SupportedTargetRuntimeFilter(Version targetFramework)
        {
            this.TargetFramework = targetFramework;
        }

        public Version TargetFramework { get; private set; }

        /// <summary>
        /// Old-versioned builds (revision above 100) run anywhere; a new build runs on the
        /// framework its revision encodes (40 is 4.0) and newer.
        /// </summary>
        public bool IsAllowed(AssemblyWrap assembly)
        {
            var version = assembly.AssemblyName.Version;
            return version == null || version.Revision > 100 || Internal.Helpers.TargetFrameworkVersionConverter.FromRevision(version.Revision) <= this.TargetFramework;
        }
    }
}
