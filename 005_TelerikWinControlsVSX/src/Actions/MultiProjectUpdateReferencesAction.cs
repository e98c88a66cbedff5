/*
 * Plugs the WinForms advanced update action into the shared multi-project reference update as its
 * generic type argument.
 */
using Telerik.VSX.Actions;
using Telerik.VSX.ProjectManagement;
using Telerik.WinControls.VSX.CommandStateResolving;

namespace Telerik.WinControls.VSX.Actions
{
    internal class MultiProjectUpdateReferencesAction : MultiProjectUpdateReferencesActionBase<AdvancedUpdateReferencesAction>
    {    
    }
}
