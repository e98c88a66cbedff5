// Stand-in for the VS-extension framework (area: discovery): what a product's distribution search
// looks for (its registry key, binary folders and identifier assemblies).
using System.Collections.Generic;

namespace Telerik.VSX.DistributionListing.DistributionDiscovery
{
    public class DistributionSearchInfo
    {
        public DistributionSearchInfo()
        {
            this.BinaryFileFolderNames = new List<string>();
            this.DistributionIdentifierAssemblyNames = new List<string>();
        }

        public string ProductInstallationKeyName { get; set; }

        public List<string> BinaryFileFolderNames { get; private set; }

        public List<string> DistributionIdentifierAssemblyNames { get; private set; }
    }
}
