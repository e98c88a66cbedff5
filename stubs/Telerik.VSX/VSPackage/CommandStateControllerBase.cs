// Stand-in for the VS-extension framework (area: VS package): sets each menu command's Enabled and
// Visible from the state the package's controller gives.
using System;
using EnvDTE;
using Microsoft.VisualStudio.Shell;
using Telerik.VSX.Internal;
using Telerik.VSX.ProjectListing;

namespace Telerik.VSX.CommandStateResolving
{
    public abstract class CommandStateControllerBase
    {
        private readonly CommandStateResolverRepository commandStateResolverRepository = new CommandStateResolverRepository();

        protected CommandStateResolverRepository CommandStateResolverRepository
        {
            get { return this.commandStateResolverRepository; }
        }

        protected abstract CommandState GetState(OleMenuCommand menuCommand, DTE dte);

        protected abstract ProjectSearcher GetProjectSearcher(Solution solution);

        /// <summary>The upgrade is offered while a project of the solution uses the product, on any supported framework.</summary>
        protected CommandState GetUpgradeMainCommandState(Solution solution)
        {
            bool projectsExist = this.GetProjectSearcher(solution).CheckIfProjectsExist(TargetFrameworkConstants.Net20Version, TargetFrameworkConstants.NetMaximumSupportedVersion);
            return new CommandState { Enabled = projectsExist, Visible = projectsExist };
        }

        public void UpdateCommandState(OleMenuCommand menuCommand, DTE dte)
        {
            var state = this.GetState(menuCommand, dte);
            if (!state.Unknown)
            {
                menuCommand.Enabled = state.Enabled;
                menuCommand.Visible = state.Visible;
            }
        }
    }
}
