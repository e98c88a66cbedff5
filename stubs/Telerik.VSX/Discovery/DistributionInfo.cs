// Stand-in for the VS-extension framework (area: discovery): the stored description of a
// distribution: the names of the assemblies shipped with it besides its own (the ones with the
// root assembly's version and key), e.g. a third-party library.
using System.Collections.Generic;

namespace Telerik.VSX.DistributionListing.Serialization
{
    public class DistributionInfo
    {
        public DistributionInfo()
        {
            this.AdditionalAssemblyNames = new List<string>();
        }

        /// <summary>Simple names, or name prefixes, of the additional assemblies.</summary>
        public List<string> AdditionalAssemblyNames { get; private set; }
    }
}
