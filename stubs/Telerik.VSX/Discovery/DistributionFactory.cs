// Stand-in for the VS-extension framework (area: discovery): makes the distribution for a main
// assembly's load information.
using System;
using Telerik.VSX.DistributionListing.Serialization;

namespace Telerik.VSX.DistributionListing
{
    public class DistributionFactory
    {
        public virtual Distribution GetDistribution(string mainAssemblyLoadInfo)
        {
            throw new NotImplementedException("stand-in: filled by issue 5");
        }

        protected virtual Distribution CreateGacBasedDistribution(string mainAssemblyLoadInfo, DistributionInfo distributionInfo)
        {
            return new GACBasedDistribution(mainAssemblyLoadInfo, distributionInfo);
        }
    }
}
