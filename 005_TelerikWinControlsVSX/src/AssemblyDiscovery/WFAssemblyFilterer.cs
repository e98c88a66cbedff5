/*
 * Composes the WinForms distribution filters: a distinct filter followed by a target-framework
 * filter for the given framework. The list is built once in the constructor and handed to the
 * composite base through Filters, in that order.
 */
using System;
using System.Collections.Generic;
using Telerik.VSX.DistributionListing.DistributionDiscovery;

namespace Telerik.WinControls.VSX.AssemblyDiscovery
{
    internal class WFAssemblyFilterer : CompositeFilter
    {
        private readonly List<IDistributionFilter> filters;

        public WFAssemblyFilterer(Version targetFramework)
        {
            filters = new List<IDistributionFilter>();

            filters.Add(new DistinctDistributionFilter());
            filters.Add(new WFTargetFrameworkDistributionFilter(targetFramework));
        }

        protected override List<IDistributionFilter> Filters
        {
            get { return filters; }
        }
    }
}
