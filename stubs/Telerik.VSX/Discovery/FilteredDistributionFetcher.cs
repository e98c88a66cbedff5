// Stand-in for the VS-extension framework (area: discovery): the found distributions after a
// filter.
using System.Collections.Generic;
using Telerik.VSX.DistributionListing.DistributionDiscovery;

namespace Telerik.VSX.Helpers
{
    public static class FilteredDistributionFetcher
    {
        public static IList<DistributionToken> GetFilteredDistributions(DistributionSearcher searcher, IDistributionFilter filter)
        {
            var distributions = searcher.GetDistributions();
            filter.ApplyTo(distributions);
            return distributions;
        }
    }
}
