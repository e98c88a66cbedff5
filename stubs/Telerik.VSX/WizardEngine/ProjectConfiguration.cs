// Stand-in for the VS-extension framework (area: wizard engine): the project-configuration
// wizards (a scenario, its form, its pre-wizard data and context) and how they are launched.
using System;
using EnvDTE;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardEngine.Helpers;
using Telerik.WizardFramework;
using Telerik.WizardFramework.ScenarioDriven;
using Telerik.WizardFramework.UI;

namespace Telerik.VSX.ProjectConfiguration
{
    public class ProjectConfigurationType
    {
        public IScenarioDef Scenario { get; set; }

        public IWizardUI WizardForm { get; set; }

        public IPropertyDataDictionary PreWizardData { get; set; }

        public WizardContext WizardContext { get; set; }
    }

    public class ProjectConfigurator
    {
        public ProjectConfigurator(ProjectConfigurationType configurationType)
        {
            this.ConfigurationType = configurationType;
        }

        public ProjectConfigurationType ConfigurationType { get; private set; }
    }

    public abstract class StreamlinedProjectConfiguration
    {
        protected void LaunchWizard(ProjectConfigurationType options, Action<ProjectConfigurationType> prepareWizard)
        {
            this.LaunchWizard(options, prepareWizard, null);
        }

        protected void LaunchWizard(ProjectConfigurationType options, Action<ProjectConfigurationType> prepareWizard, Func<bool> checkPrerequisites)
        {
            throw new NotImplementedException("stand-in: filled by issue 6");
        }

        protected bool CheckConfigurationWizardPrerequisites(IAdvancedWizardContext context)
        {
            throw new NotImplementedException("stand-in: filled by issue 6");
        }

        protected abstract bool CheckConfigurationWizardSupported(IAdvancedWizardContext context);
    }

    public abstract class DiscontinuousProjectConfiguration
    {
        protected abstract IProjectWrap GetProjectWrap(Project project);

        protected abstract ProjectConfigurator GetProjectConfigurator();

        public PropertyData GetPropertyData(string propertyName)
        {
            throw new NotImplementedException("stand-in: filled by issue 6");
        }
    }

    public abstract class ProjectConfigurationTypeSelectorBase
    {
        protected IScenarioDef GetScenario(string scenarioFolder)
        {
            throw new NotImplementedException("stand-in: filled by issue 6");
        }
    }

    public class AddDistributionToSolutionHelper
    {
        public void CheckSolutionDistribution(IPropertyDataDictionary preWizardData, string solutionDirectory, int maxAllowedSolutionDirectoryLength, string suppressReasonPropertyName)
        {
            throw new NotImplementedException("stand-in: filled by issue 6");
        }

        public void CheckSaveNewProjectsOption(WizardContext context, IPropertyDataDictionary preWizardData)
        {
            throw new NotImplementedException("stand-in: filled by issue 6");
        }
    }
}
