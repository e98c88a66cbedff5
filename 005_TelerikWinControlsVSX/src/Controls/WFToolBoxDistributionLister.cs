/*
 * Lists the distributions offered for toolbox installation. Each call runs a new WinForms
 * distribution searcher for the current DTE version, and no filtering is applied here.
 */
using System.Collections.Generic;
using Telerik.VSX.Controls;
using Telerik.VSX.DistributionListing.DistributionDiscovery;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardEngine.Configuration;
using Telerik.WinControls.VSX.AssemblyDiscovery;

namespace Telerik.WinControls.VSX.Controls
{
    internal class WFToolBoxDistributionLister : ToolBoxDistributionLister
    {
        public WFToolBoxDistributionLister(FieldInfo fieldInfo)
           : base(fieldInfo)
        {
        }

        protected override IList<DistributionToken> GetAvailableDistributions(WizardContext context)
        {
            var searcher = new WFDistributionSearcher(context.DTE.Version);
            return searcher.GetDistributions();
        }
    }
}
