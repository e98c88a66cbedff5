// Stand-in for the VS-extension framework (area: VS package): the package Visual Studio sites; it
// hands services on to the host, and on start makes its parts through the product's overrides.
using System;
using System.ComponentModel.Design;
using EnvDTE;
using Microsoft.VisualStudio.Shell;
using Telerik.VSX.CommandStateResolving;
using Telerik.VSX.Helpers;
using Telerik.VSX.ProjectConfiguration;
using Telerik.VSX.ProjectListing;

namespace Telerik.VSX.VSPackage
{
    public abstract class PackageBase : IServiceProvider
    {
        private IServiceProvider site;
        private StreamlinedProjectConfiguration projectConfiguration;
        private CommandStateControllerBase commandStateController;
        private ICommandExecutor commandExecutor;
        private ProjectSearcher projectSearcher;
        private UpgradeAvailabilityMonitor upgradeAvailabilityMonitor;

        protected abstract Type UserSettingsType { get; }

        protected abstract Type CommandsType { get; }

        protected abstract Guid MainCmdSet { get; }

        protected abstract string ProductCode { get; }

        protected abstract string ProductName { get; }

        protected abstract string MainAssemblyName { get; }

        protected abstract bool ShowNotifications { get; }

        protected abstract string SolutionDirectory { get; }

        protected abstract bool IsSolutionDistributionSupported { get; }

        protected DTE Dte
        {
            get { return this.GetService(typeof(DTE)) as DTE; }
        }

        protected abstract StreamlinedProjectConfiguration CreateStreamlinedProjectConfiguration();

        protected abstract CommandStateControllerBase CreateCommandStateController();

        protected abstract ICommandExecutor CreateCommandExecutor();

        protected abstract IUpdateCheckLauncher GetUpdateCheckLauncher();

        protected abstract ProjectSearcher GetProjectSearcher();

        protected abstract UpgradeAvailabilityMonitor GetUpgradeAvailabilityMonitor();

        /// <summary>The host sites the package with its service provider, then the package starts.</summary>
        public void SetSite(IServiceProvider serviceProvider)
        {
            this.site = serviceProvider;
            this.Initialize();
        }

        public object GetService(Type serviceType)
        {
            return this.site == null ? null : this.site.GetService(serviceType);
        }

        /// <summary>
        /// Makes the package's parts through the product's overrides, runs the update check and adds
        /// one command per value of CommandsType, in the main command set, to the host's command
        /// service: invoking it runs the executor, querying its status runs the state controller.
        /// </summary>
        protected virtual void Initialize()
        {
            this.projectConfiguration = this.CreateStreamlinedProjectConfiguration();
            this.commandStateController = this.CreateCommandStateController();
            this.commandExecutor = this.CreateCommandExecutor();
            this.projectSearcher = this.GetProjectSearcher();
            if (this.ShowNotifications)
            {
                this.upgradeAvailabilityMonitor = this.GetUpgradeAvailabilityMonitor();
            }

            this.GetUpdateCheckLauncher().CheckForUpdates(this);

            var commandService = this.GetService(typeof(IMenuCommandService)) as IMenuCommandService;
            if (commandService == null)
            {
                return;
            }

            foreach (object value in Enum.GetValues(this.CommandsType))
            {
                var command = new OleMenuCommand(this.OnCommandInvoked, new CommandID(this.MainCmdSet, Convert.ToInt32(value)));
                command.BeforeQueryStatus += this.OnBeforeQueryStatus;
                commandService.AddCommand(command);
            }
        }

        private void OnCommandInvoked(object sender, EventArgs e)
        {
            this.commandExecutor.Execute((uint)((MenuCommand)sender).CommandID.ID);
        }

        private void OnBeforeQueryStatus(object sender, EventArgs e)
        {
            this.commandStateController.UpdateCommandState((OleMenuCommand)sender, this.Dte);
        }
    }
}
