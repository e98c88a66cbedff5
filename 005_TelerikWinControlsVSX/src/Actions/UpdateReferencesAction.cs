/*
 * Adapts the shared single-project update-references action to WinForms. The base gets a WinForms
 * distribution factory, and the main assembly short name resolves to the WinControls assembly
 * name.
 */
using Telerik.VSX;
using Telerik.VSX.Actions;
using Telerik.VSX.DistributionListing;
using Telerik.WinControls.VSX.AssemblyDiscovery;

namespace Telerik.WinControls.VSX.Actions
{
    internal class UpdateReferencesAction : global::Telerik.VSX.Actions.UpdateReferencesAction
    {
        public UpdateReferencesAction()
            : base(new WFDistributionFactory())
        {
        }

        protected override string MainAssemblyShortName
        {
            get { return ConfigurationConstants.WinControlsAssemblyName; }
        }
    }
}
