/*
 * Reports whether toolbox items for an assembly are already present by querying the registry
 * helper, passing the DTE version first and the assembly name second.
 */
using Telerik.VSX.Helpers;
using Telerik.VSX.Internal;
using Telerik.VSX.WizardFramework;

namespace Telerik.WinControls.VSX.WizardFramework
{
    class ToolboxItemsAlreadyPresentCondition: Telerik.VSX.WizardFramework.ToolboxItemsAlreadyPresentCondition
    {
        protected override bool CheckToolboxItemsAlreadyPresent(string fullAssemblyName, string dteVersion)
        {
            return Registry.CheckVisualStudioToolboxItems(dteVersion, fullAssemblyName);
        }
    }
}
