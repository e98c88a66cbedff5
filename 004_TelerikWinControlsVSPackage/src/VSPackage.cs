using Telerik.VSX;
using Telerik.VSX.CommandStateResolving;
using Telerik.VSX.Helpers;
using Telerik.VSX.ProjectListing;
using Telerik.WinControls.VSX;
using Telerik.WinControls.VSX.AssemblyDiscovery;
using Telerik.WinControls.VSX.Helpers;
using Telerik.WinControls.VSX.ProjectConfigurators;
using Telerik.WinControls.VSX.UserSettings;
using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using Telerik.VSX.VSPackage;
using Microsoft.VisualStudio.Shell;

namespace Telerik.WinControls.VSPackage
{
    /// <summary>
    /// This is the class that implements the package exposed by this assembly.
    ///
    /// The minimum requirement for a class to be considered a valid package for Visual Studio
    /// is to implement the IVsPackage interface and register itself with the shell.
    /// This package uses the helper classes defined inside the Managed Package Framework (MPF)
    /// to do it: it derives from the Package class that provides the implementation of the 
    /// IVsPackage interface and uses the registration attributes defined in the framework to
    /// register itself and its components with the shell.
    ///
    /// To get loaded into VS, the package must be registered properly.  This is partly done
    /// by applying the PackageRegistration attribute to this class.  For more details about
    /// package registration, search for "Understanding the Visual Studio Package Load Process",
    /// "Registering VS Packages", "Customizing Default Package Settings", "Peculiarities of Built-in VS Package Types",
    /// and "Verifying Package Requirements" in the MSDN.
    /// </summary>
    [DefaultRegistryRoot("Software\\Microsoft\\VisualStudio\\8.0Exp")]
    [InstalledProductRegistration(false, "#110", "#112", "2015.1.224.0", IconResourceID = 400, LanguageIndependentName = "Telerik WinForms VSExtensions")]
    [ProvideLoadKey("Standard", "PLK Generation Version", "Telerik WinForms VSExtensions", "Telerik", 1)]
    [GuidAttribute(GuidList.GuidTelerik_WinControls_VSPackagePkgString)]
    public sealed class VSPackage : PackageBase
    {
        /// <summary>
        /// These overrides feed the shared package base with this product's settings type, command
        /// enum, command set and names.
        /// </summary>
        protected override Type UserSettingsType => typeof(UserSettings);

        protected override Type CommandsType => typeof(CommandIds.CommandName);

        /// <summary>
        /// This command set Guid must be the same one the state controller checks, or every command
        /// would be reported as unknown.
        /// </summary>
        protected override Guid MainCmdSet => GuidList.MainCmdSet;

        /// <summary>
        /// The product code appears again in the entry-point wizard, and the two values must stay
        /// equal.
        /// </summary>
        protected override string ProductCode => "RCWF";

        protected override string ProductName => "Telerik UI for WinForms";

        protected override string MainAssemblyName => "Telerik.WinControls";

        protected override bool ShowNotifications => true;

        protected override string SolutionDirectory => "RCWF";

        protected override bool IsSolutionDistributionSupported => true;

        /// <summary>
        /// Enables platform-specific Package to create different <see cref="Telerik.VSX.ProjectConfiguration.StreamlinedProjectConfiguration"/> types.
        /// </summary>
        /// <returns>The <see cref="Telerik.VSX.ProjectConfiguration.StreamlinedProjectConfiguration"/> type which will be used in the product.</returns>
        protected override Telerik.VSX.ProjectConfiguration.StreamlinedProjectConfiguration CreateStreamlinedProjectConfiguration()
        {
            return new StreamlinedProjectConfiguration(this);
        }

        protected override CommandStateControllerBase CreateCommandStateController()
        {
            return new CommandStateController();
        }

        protected override ICommandExecutor CreateCommandExecutor()
        {
            return new CommandExecutor(this);
        }

        protected override IUpdateCheckLauncher GetUpdateCheckLauncher()
        {
            return new Telerik.WinControls.VSX.Helpers.UpdateCheckLauncher();
        }

        protected override Telerik.VSX.ProjectListing.ProjectSearcher GetProjectSearcher()
        {
            return new Telerik.WinControls.VSX.Helpers.ProjectSearcher(this.Dte.Solution);
        }

        protected override UpgradeAvailabilityMonitor GetUpgradeAvailabilityMonitor()
        {
            // This configurator is separate from the one the command executor owns, and it is
            // captured by the handler so that it lives as long as the monitor.
            StreamlinedProjectConfiguration configurator = new StreamlinedProjectConfiguration(this);
            // When the monitor raises an upgrade request, the same upgrade wizard opens as from
            // the menu.
            EventHandler handler = delegate (object x, EventArgs y)
            {
                configurator.StartUpgradeWizard();
            };

            // Available distributions are searched against the running IDE version, so the monitor
            // only offers installs that fit this version.
            WFDistributionSearcher distributionSearcher = new WFDistributionSearcher(this.Dte.Version);
            UpgradeAvailabilityMonitor monitor = new UpgradeAvailabilityMonitor(distributionSearcher.GetDistributions(), this, ProductName);
            monitor.UpdateRequested += handler;
            return monitor;
        }
    }
}
