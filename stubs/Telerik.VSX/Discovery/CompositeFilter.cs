// Stand-in for the VS-extension framework (area: discovery): a filter over found distributions,
// and the filter that applies its filters one after another.
using System.Collections.Generic;

namespace Telerik.VSX.DistributionListing.DistributionDiscovery
{
    public interface IDistributionFilter
    {
        void ApplyTo(IList<DistributionToken> distributions);
    }

    public abstract class CompositeFilter : IDistributionFilter
    {
        protected abstract List<IDistributionFilter> Filters { get; }

        public void ApplyTo(IList<DistributionToken> distributions)
        {
            foreach (var filter in this.Filters)
            {
                filter.ApplyTo(distributions);
            }
        }
    }
}
