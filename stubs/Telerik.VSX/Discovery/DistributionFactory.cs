// Stand-in for the VS-extension framework (area: discovery): makes the distribution for a main
// assembly's load information: a file path gives the folder's distribution, a full assembly
// name the GAC's.
using Telerik.VSX.DistributionListing.Serialization;
using Telerik.VSX.Internal;

namespace Telerik.VSX.DistributionListing
{
    public class DistributionFactory
    {
        public virtual Distribution GetDistribution(string mainAssemblyLoadInfo)
        {
            var distributionInfo = new DistributionInfo();
            switch (new AssemblyWrap(mainAssemblyLoadInfo).Type)
            {
                case AssemblyWrapType.Path:
                    return new FolderBasedDistribution(mainAssemblyLoadInfo, distributionInfo);
                case AssemblyWrapType.Dated:
                    return this.CreateGacBasedDistribution(mainAssemblyLoadInfo, distributionInfo);
                default:
                    return null;
            }
        }

        protected virtual Distribution CreateGacBasedDistribution(string mainAssemblyLoadInfo, DistributionInfo distributionInfo)
        {
            return new GACBasedDistribution(mainAssemblyLoadInfo, distributionInfo);
        }
    }
}
