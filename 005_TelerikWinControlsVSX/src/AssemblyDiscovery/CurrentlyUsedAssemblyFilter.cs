/*
 * Specializes the shared currently-used assembly filter for WinForms by reporting the WinControls
 * assembly as the main assembly name; the wizard context goes straight to the base.
 */
using Telerik.VSX.DistributionListing.DistributionDiscovery;
using Telerik.VSX.WizardEngine;

namespace Telerik.WinControls.VSX.AssemblyDiscovery
{
    internal class CurrentlyUsedAssemblyFilter : global::Telerik.VSX.DistributionListing.DistributionDiscovery.CurrentlyUsedAssemblyFilter
    {
        public CurrentlyUsedAssemblyFilter(WizardContext context)
            : base(context)
        {
        }

        protected override string MainAssemblyName
        {
            get { return ConfigurationConstants.WinControlsAssemblyName; }
        }
    }
}
