// Stand-in for the VS-extension framework (area: VS package): the package Visual Studio sites; it
// hands services on to the host, and on start makes its parts through the product's overrides.
using System;
using EnvDTE;
using Telerik.VSX.CommandStateResolving;
using Telerik.VSX.Helpers;
using Telerik.VSX.ProjectConfiguration;
using Telerik.VSX.ProjectListing;

namespace Telerik.VSX.VSPackage
{
    public abstract class PackageBase : IServiceProvider
    {
        private IServiceProvider site;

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

        protected virtual void Initialize()
        {
            throw new NotImplementedException("stand-in: filled by issue 7");
        }
    }
}
