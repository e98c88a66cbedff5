/*
 * Specializes the shared advanced update-references action for WinForms by giving the base a
 * WinForms distribution factory and naming the WinControls assembly as the main assembly it keys
 * on.
 */
using Telerik.VSX;
using Telerik.VSX.Actions;
using Telerik.VSX.DistributionListing;
using Telerik.WinControls.VSX.AssemblyDiscovery;

namespace Telerik.WinControls.VSX.Actions
{
    internal class AdvancedUpdateReferencesAction : global::Telerik.VSX.Actions.AdvancedUpdateReferencesAction
    {
        public AdvancedUpdateReferencesAction()
            : base(new WFDistributionFactory())
        {
        }

        protected override string MainAssemblyShortName
        {
            get { return ConfigurationConstants.WinControlsAssemblyName; }
        }
    }
}
