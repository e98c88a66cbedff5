/*
 * Registers this extension's assembly with the shared type resolver before the base control
 * resolver populates, so that the WinForms control types defined here are available to it.
 */
using Telerik.VSX.Controls;
using Telerik.VSX.Controls.WizardEngine;
using Telerik.VSX.Internal;
using Telerik.VSX.Internal.Helpers;
using Telerik.WinControls;
using Telerik.WinControls.VSX.Controls;

namespace Telerik.WinControls.VSX.Helpers
{
    internal class WFControlResolverPopulator
    {
        public static void PopulateControlResolver()
        {
            TypeResolver.Instance.SafeAddAssembly(typeof(WFControlResolverPopulator).Assembly);

            BaseControlResolverPopulator.PopulateControlResolver();
        }
    }
}
