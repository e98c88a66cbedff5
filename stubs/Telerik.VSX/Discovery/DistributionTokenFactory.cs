// Stand-in for the VS-extension framework (area: discovery): makes the token of a found
// distribution, titled by the product.
using Telerik.VSX.Internal;

namespace Telerik.VSX.DistributionListing.DistributionDiscovery
{
    /// <summary>
    /// CreateToken builds each token from the given wrap, kind and configuration, titled by the
    /// subclass's GetDistributionTitle.
    /// </summary>
    public abstract class DistributionTokenFactory
    {
        protected DistributionTokenFactory(DistributionSearchInfo searchInfo)
        {
            this.SearchInfo = searchInfo;
        }

        protected DistributionSearchInfo SearchInfo { get; private set; }

        protected abstract string DistributionName { get; }

        protected abstract string GetDistributionTitle(AssemblyWrap assemblyWrap, DistributionKind kind, DistributionConfiguration configuration);

        public DistributionToken CreateToken(AssemblyWrap assemblyWrap, DistributionKind kind, DistributionConfiguration configuration)
        {
            return new DistributionToken(assemblyWrap, kind, configuration, this.GetDistributionTitle(assemblyWrap, kind, configuration));
        }
    }
}
