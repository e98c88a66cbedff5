/*
 * Reduces a set of distributions to the latest one that suits a target framework. It does this by
 * exposing three filters to the composite base class. The filters remove duplicates, drop
 * distributions that don't match the framework, and keep only the latest.
 */
using System;
using System.Collections.Generic;

using Telerik.VSX.DistributionListing.DistributionDiscovery;

// Guidelines: Always make classes and structs internal. This will hide their ctors from intellisense when coding.

namespace Telerik.WinControls.VSX.TemplateProcessing
{
    internal class LatestSupportedAssemblyFilter : CompositeFilter
    {
        #region Private members
        private readonly List<IDistributionFilter> filters;
        #endregion

        #region Ctors

        public LatestSupportedAssemblyFilter(Version targetFramework)
        {
            // The list is built once per instance, and its order is fixed: distinct, then target
            // framework, then latest only.
            this.filters = new List<IDistributionFilter>();
            this.filters.Add(new DistinctDistributionFilter());
            this.filters.Add(new Telerik.WinControls.VSX.AssemblyDiscovery.WFTargetFrameworkDistributionFilter(targetFramework));
            this.filters.Add(new LatestOnlyAssemblyFilter());
        }
        #endregion

        protected override List<IDistributionFilter> Filters
        {
            get { return this.filters; }
        }
    }
}
