// Stand-in for the VS-extension framework (area: discovery): finds the installed distributions of
// a product and makes a token for each through the product's token factory.
using System;
using System.Collections.Generic;

namespace Telerik.VSX.DistributionListing.DistributionDiscovery
{
    public abstract class DistributionSearcher
    {
        protected abstract DistributionSearchInfo SearchInfo { get; }

        internal abstract DistributionTokenFactory DistributionTokenFactory { get; }

        internal virtual string LastSelectedMiscDistributionPath
        {
            get { return null; }
        }

        public IList<DistributionToken> GetDistributions()
        {
            throw new NotImplementedException("stand-in: filled by issue 5");
        }
    }
}
