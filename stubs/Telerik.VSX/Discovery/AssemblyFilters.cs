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

        public bool IsAllowed(AssemblyWrap assembly)
        {
            throw new NotImplementedException("stand-in: filled by issue 6");
        }
    }
}
