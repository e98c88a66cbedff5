/*
 * Resolves command state for WinForms projects. It handles the Style Builder launch command itself
 * and defers every other command to the base resolver.
 */
using Telerik.VSX.CommandStateResolving;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.WinControls.VSX.Helpers;

namespace Telerik.WinControls.VSX.CommandStateResolving
{
    internal class WinCommandStateResolver : CommandStateResolver
    {
        public WinCommandStateResolver(IProjectWrapUIComponents project)
            : base(project)
        {
        }

        public override CommandState GetCommandState(CommandType commandType)
        {
            if (commandType == WinCommandType.LaunchStyleBuilder)
            {
                // Starts hidden and disabled, so a project without a Telerik reference, with an
                // invalid one, or without a Style Builder path leaves the command unavailable.
                var commandState = new CommandState
                {
                    Enabled = false,
                    Visible = false,
                };

                if (!this.Project.HasTelerikReference ||
                    !this.Project.IsTelerikReferenceValid)
                {
                    return commandState;
                }

                // Reads StyleBuilderPath from the concrete ProjectWrap; a null or empty path keeps
                // the command hidden and disabled.
                var styleBuilderPath = ((ProjectWrap)this.Project).StyleBuilderPath;
                if (!string.IsNullOrEmpty(styleBuilderPath))
                {
                    commandState.Enabled = true;
                    commandState.Visible = true;
                }

                return commandState;
            }
            else
            {
                return base.GetCommandState(commandType);
            }
        }
    }
}
