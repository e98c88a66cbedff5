/*
 * Makes the shared distribution factory produce WinForms GAC-based distributions, so the WinForms
 * assembly checks and monitor-item pruning apply to GAC installs.
 */
using Telerik.VSX.DistributionListing;
using Telerik.VSX.DistributionListing.Serialization;

namespace Telerik.WinControls.VSX.AssemblyDiscovery
{
    public class WFDistributionFactory : DistributionFactory
    {
        protected override Distribution CreateGacBasedDistribution(string mainAssemblyLoadInfo, DistributionInfo distributionInfo)
        {
            return new WFGACBasedDistribution(mainAssemblyLoadInfo, distributionInfo);
        }
    }
}
