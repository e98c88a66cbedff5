// Stand-in for the VS-extension framework (area: projects): which distribution a project uses,
// whether it is redirected to a copy kept with the solution, and whether it is installed.
using System;
using Telerik.VSX.DistributionListing.DistributionDiscovery;
using Telerik.VSX.Internal.ProjectManagement;

namespace Telerik.VSX.Helpers
{
    public class DistributionRedirectionHelperBase
    {
        public DistributionRedirectionHelperBase(IProjectWrap projectWrap, DistributionSearcher distributionSearcher)
        {
            this.ProjectWrap = projectWrap;
            this.DistributionSearcher = distributionSearcher;
        }

        protected IProjectWrap ProjectWrap { get; private set; }

        protected DistributionSearcher DistributionSearcher { get; private set; }

        public bool IsDistributionRedirected
        {
            get { throw new NotImplementedException("stand-in: filled by issue 5"); }
        }

        public bool IsDistributionInstalled
        {
            get { throw new NotImplementedException("stand-in: filled by issue 5"); }
        }

        public string GetMainAssemblyLoadInfo()
        {
            throw new NotImplementedException("stand-in: filled by issue 5");
        }
    }
}
