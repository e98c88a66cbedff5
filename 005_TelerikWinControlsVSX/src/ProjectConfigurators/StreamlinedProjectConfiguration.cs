/*
 * Starts the convert, configure and upgrade wizards for the first project selected in Visual
 * Studio. Each start builds a new context and selector from the current selection. It then hands
 * the chosen configuration type to the base LaunchWizard along with PrepareWizard. Configuration
 * also passes a prerequisite check that runs against the same context.
 */
using System;
using System.Linq;

using Telerik.VSX;
using Telerik.VSX.ProjectConfiguration;
using Telerik.VSX.WizardEngine.Helpers;

using Telerik.WinControls.VSX.Helpers;

// Guidelines: Always make classes and structs internal. This will hide their ctors from intellisense when coding.

namespace Telerik.WinControls.VSX.ProjectConfigurators
{
    internal class StreamlinedProjectConfiguration : Telerik.VSX.ProjectConfiguration.StreamlinedProjectConfiguration
    {
        private readonly System.IServiceProvider serviceProvider;

        public StreamlinedProjectConfiguration(System.IServiceProvider serviceProvider)
        {
            this.serviceProvider = serviceProvider;
        }

        public void StartConvertWizard()
        {
            ProjectConfigurationType options = GetProjectConfigurationTypeSelector().ProjectConversion();
            LaunchWizard(options, this.PrepareWizard);
        }

        public void StartConfigureWizard()
        {
            ProjectConfigurationType options = GetProjectConfigurationTypeSelector().ProjectConfiguration();

            // The lambda casts the wizard context to IAdvancedWizardContext, so the context built
            // by the selector must implement it.
            LaunchWizard(options, this.PrepareWizard, () =>
            {
                return this.CheckConfigurationWizardPrerequisites((IAdvancedWizardContext)options.WizardContext);
            });
        }

        public void StartUpgradeWizard(Telerik.WizardFramework.IPropertyDataDictionary preWizardData)
        {
            ProjectConfigurationType options = GetProjectConfigurationTypeSelector().ProjectUpgrade(preWizardData);
            LaunchWizard(options, this.PrepareWizard);
        }

        public void StartUpgradeWizard()
        {
            ProjectConfigurationType options = GetProjectConfigurationTypeSelector().ProjectUpgrade();
            LaunchWizard(options, this.PrepareWizard);
        }

        /// <summary>
        /// Runs before each wizard launch: it refills the control resolver and clears the log from
        /// any earlier run.
        /// </summary>
        public void PrepareWizard(ProjectConfigurationType options)
        {
            WFControlResolverPopulator.PopulateControlResolver();
            options.WizardContext.LogService.Reset();
        }


        protected override bool CheckConfigurationWizardSupported(IAdvancedWizardContext context)
        {
            // Configuration counts as supported only when the distribution for the project and DTE
            // version is installed.
            DistributionRedirectionHelper distributionRedirectionHelper = new DistributionRedirectionHelper(context.Project, context.DTE.Version);

            return distributionRedirectionHelper.IsDistributionInstalled;
        }


        private ProjectConfigurationTypeSelector GetProjectConfigurationTypeSelector()
        {
            // A new wrapper, context and selector are made on every start, so each wizard sees the
            // current selection.
            ProjectWrap project = ProjectWrapFactory.Instance.GetForFirstSelectedProject(this.serviceProvider);
            WFWizardContext context = new WFWizardContext(project, this.serviceProvider);
            return new ProjectConfigurationTypeSelector(context);
        }
    }

}
