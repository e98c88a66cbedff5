// Stand-in for the VS-extension framework (area: discovery): removes the distributions that a
// product's rule says do not fit the project's target framework.
using System;
using System.Collections.Generic;

namespace Telerik.VSX.DistributionListing.DistributionDiscovery
{
    public abstract class TargetFrameworkDistributionFilter : IDistributionFilter
    {
        protected TargetFrameworkDistributionFilter(Version targetFramework)
        {
            this.TargetFramework = targetFramework;
        }

        protected Version TargetFramework { get; private set; }

        public abstract bool ShouldRemoveItem(IList<DistributionToken> distributions, int itemIndex);

        public void ApplyTo(IList<DistributionToken> distributions)
        {
            for (int i = distributions.Count - 1; i >= 0; i--)
            {
                if (this.ShouldRemoveItem(distributions, i))
                {
                    distributions.RemoveAt(i);
                }
            }
        }
    }
}
