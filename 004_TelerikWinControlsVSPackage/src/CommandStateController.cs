using Telerik.VSX.CommandStateResolving;
using Telerik.VSX.ProjectListing;
using Telerik.WinControls.VSX.CommandStateResolving;
using Telerik.WinControls.VSX.Helpers;
using Telerik.WinControls.VSX.UserSettings;
using EnvDTE;
using Microsoft.VisualStudio.Shell;
using Telerik.VSX.Internal.ProjectManagement;

namespace Telerik.WinControls.VSPackage
{
    /// <summary>
    /// Controls the visual state of the Package commands.
    /// </summary>
    class CommandStateController : CommandStateControllerBase
    {
        /// <summary>
        /// Returns the <see cref="CommandState"/> for the passed command.
        /// </summary>
        /// <param name="menuCommand">The command which should have its command state resolved.</param>
        /// <param name="dte">The DTE.</param>
        /// <returns></returns>
        protected override Telerik.VSX.CommandStateResolving.CommandState GetState(OleMenuCommand menuCommand, DTE dte)
        {
            // Without an automation object no project can be inspected, so the state is left
            // unknown for the shell to decide.
            if (dte == null)
            {
                return new Telerik.VSX.CommandStateResolving.CommandState() { Unknown = true };
            }

            //when the command is not part of the current Package, get out of here
            if (menuCommand.CommandID.Guid != GuidList.MainCmdSet)
            {
                // Commands from other command sets reach this controller too; marking them unknown
                // leaves their state to their owners.
                return new Telerik.VSX.CommandStateResolving.CommandState() { Unknown = true };
            }

            // The command id is mapped straight onto the enum, so enum values must stay equal to
            // the ids declared in the command table.
            CommandIds.CommandName commandName = (CommandIds.CommandName)menuCommand.CommandID.ID;

            // The toolbox configurator needs no project, so it is always enabled and shown, even
            // before a solution is open.
            if (commandName == CommandIds.CommandName.LaunchToolboxConfigurator)
            {
                return new Telerik.VSX.CommandStateResolving.CommandState() { Enabled = true, Visible = true };
            }

            // Only the first selected project decides the state, even when several projects are
            // selected.
            ProjectWrap prj = ProjectWrapFactory.Instance.GetForFirstSelectedProject(dte);

            if (prj == null)
            {
                //at least the create new project command should be visible in this case, even in this mode.
                if (commandName == CommandIds.CommandName.CreateProject)
                {
                    return new Telerik.VSX.CommandStateResolving.CommandState() { Enabled = true, Visible = true };
                }
                //Upgrade menu item might also be visible in this mode.
                else if (commandName == CommandIds.CommandName.UpgradeProject)
                {
                    // Upgrade state depends on the whole solution rather than the selection, so it
                    // can still be offered with no project selected.
                    return this.GetUpgradeMainCommandState(dte.Solution);
                }

                //make sure all other commands are not shown, because they appear while there's no selection of a project anywhere.
                return new Telerik.VSX.CommandStateResolving.CommandState() { Enabled = false, Visible = false };
            }

            //get the resolver for this project
            CommandStateResolver csr = this.CommandStateResolverRepository.GetResolver(prj, delegate(IProjectWrapUIComponents p)
            {
                return new WinCommandStateResolver(p);
            });

            switch (commandName)
            {
                case CommandIds.CommandName.ConfigureProject:
                    return csr.GetCommandState(CommandType.ConfigureMain);

                case CommandIds.CommandName.ConvertProject:
                    return csr.GetCommandState(CommandType.ConvertMain);

                // The main-menu upgrade command ignores the selected project and looks at the
                // solution, while the context-menu upgrade below uses the project resolver.
                case CommandIds.CommandName.UpgradeProject:
                    return this.GetUpgradeMainCommandState(dte.Solution);

                case CommandIds.CommandName.CreateProject:
                    return csr.GetCommandState(CommandType.CreateNewMain);

                // All four form templates share one state, so they are always shown or hidden
                // together.
                case CommandIds.CommandName.AddRadForm:
                case CommandIds.CommandName.AddRadRibbonForm:
                case CommandIds.CommandName.AddShapedForm:
                case CommandIds.CommandName.AddRadAboutBox:
                    return csr.GetCommandState(CommandType.CreateScenarioMain);

                case CommandIds.CommandName.ConfigureProjectContext:
                    return csr.GetCommandState(CommandType.ConfigureContext);

                case CommandIds.CommandName.ConvertProjectContext:
                    return csr.GetCommandState(CommandType.ConvertContext);

                case CommandIds.CommandName.UpgradeProjectContext:
                    return csr.GetCommandState(CommandType.UpgradeContext);

                case CommandIds.CommandName.AddRadFormContext:
                case CommandIds.CommandName.AddRadRibbonFormContext:
                case CommandIds.CommandName.AddShapedFormContext:
                case CommandIds.CommandName.AddRadAboutBoxContext:
                    return csr.GetCommandState(CommandType.CreateScenarioContext);

                case CommandIds.CommandName.LaunchStyleBuilder:
                    return csr.GetCommandState(WinCommandType.LaunchStyleBuilder);

                // Unlisted ids are hidden and disabled rather than left unknown.
                default:
                    return new Telerik.VSX.CommandStateResolving.CommandState() { Enabled = false, Visible = false };
            }
        }

        /// <summary>
        /// Returns the <see cref="ProjectSearcher"/> which identifies the correct project type for this shim (Desktop, Web or WPF).
        /// </summary>
        /// <param name="solution">The solution in which projects will be searched.</param>
        /// <returns></returns>
        protected override Telerik.VSX.ProjectListing.ProjectSearcher GetProjectSearcher(Solution solution)
        {
            return new Telerik.WinControls.VSX.Helpers.ProjectSearcher(solution);
        }
    }
}
