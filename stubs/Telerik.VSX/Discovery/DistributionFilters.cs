// Stand-in for the VS-extension framework (area: discovery): the shared distribution filters
// (duplicates, latest only, update check, distinct assemblies, the project's current assembly).
using System;
using System.Collections.Generic;
using Telerik.VSX.WizardEngine;

namespace Telerik.VSX.DistributionListing.DistributionDiscovery
{
    public class DistinctDistributionFilter : IDistributionFilter
    {
        public void ApplyTo(IList<DistributionToken> distributions)
        {
            throw new NotImplementedException("stand-in: filled by issue 5");
        }
    }

    public class LatestOnlyAssemblyFilter : IDistributionFilter
    {
        public void ApplyTo(IList<DistributionToken> distributions)
        {
            throw new NotImplementedException("stand-in: filled by issue 5");
        }
    }

    public class DistinctAssemblyWrapFilterer : IDistributionFilter
    {
        public void ApplyTo(IList<DistributionToken> distributions)
        {
            throw new NotImplementedException("stand-in: filled by issue 5");
        }
    }

    public class UpdateCheckerAssemblyFilter : CompositeFilter
    {
        protected override List<IDistributionFilter> Filters
        {
            get { throw new NotImplementedException("stand-in: filled by issue 5"); }
        }
    }

    public abstract class CurrentlyUsedAssemblyFilter : IDistributionFilter
    {
        protected CurrentlyUsedAssemblyFilter(WizardContext context)
        {
            this.Context = context;
        }

        protected WizardContext Context { get; private set; }

        protected abstract string MainAssemblyName { get; }

        public void ApplyTo(IList<DistributionToken> distributions)
        {
            throw new NotImplementedException("stand-in: filled by issue 5");
        }
    }
}
