// Stand-in for the VS-extension framework (area: wizard engine): the project-configuration
// wizards (a scenario, its form, its pre-wizard data and context) and how they are launched.
using System;
using EnvDTE;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardEngine.Helpers;
using Telerik.VSX.WizardEngine.Serialization;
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

    /// <summary>Runs a configuration type's wizard, and its actions on a project given afterwards.</summary>
    public class ProjectConfigurator
    {
        private readonly ScenarioDefinitionExecutor executor;

        public ProjectConfigurator(ProjectConfigurationType configurationType)
        {
            this.ConfigurationType = configurationType;
            this.executor = new ScenarioDefinitionExecutor(configurationType.Scenario, configurationType.WizardContext, configurationType.WizardForm, configurationType.PreWizardData);
        }

        public ProjectConfigurationType ConfigurationType { get; private set; }

        /// <summary>Shows the wizard; true when it was finished.</summary>
        public bool CollectData()
        {
            return this.executor.CollectData();
        }

        /// <summary>Runs the scenario's actions on the project with the wizard's values.</summary>
        public void ConfigureProject(IProjectWrap project)
        {
            this.ConfigurationType.WizardContext.Project = project;
            this.executor.ExecuteActions();
        }
    }

    public abstract class StreamlinedProjectConfiguration
    {
        protected void LaunchWizard(ProjectConfigurationType options, Action<ProjectConfigurationType> prepareWizard)
        {
            this.LaunchWizard(options, prepareWizard, null);
        }

        /// <summary>Prepares the wizard, then runs it when the prerequisites (if given) hold; the log tells why not.</summary>
        protected void LaunchWizard(ProjectConfigurationType options, Action<ProjectConfigurationType> prepareWizard, Func<bool> checkPrerequisites)
        {
            prepareWizard(options);
            if (checkPrerequisites != null && !checkPrerequisites())
            {
                return;
            }

            new ScenarioDefinitionExecutor(options.Scenario, options.WizardContext, options.WizardForm, options.PreWizardData).ExecuteScenario();
        }

        /// <summary>A project is given and the product supports configuring it; the log tells which failed.</summary>
        protected bool CheckConfigurationWizardPrerequisites(IAdvancedWizardContext context)
        {
            string refusal = context.Project == null ? "No project is selected."
                : !this.CheckConfigurationWizardSupported(context) ? "The distribution the project " + context.Project.DteProject.Name + " references is not installed."
                : null;
            if (refusal != null)
            {
                ((WizardContext)context).LogService.Messages.Add(refusal);
            }

            return refusal == null;
        }

        protected abstract bool CheckConfigurationWizardSupported(IAdvancedWizardContext context);
    }

    /// <summary>
    /// A wizard run before its project exists (the new-project template): LaunchWizard collects the
    /// values, ConfigureProject runs the actions once the project is made.
    /// </summary>
    public abstract class DiscontinuousProjectConfiguration
    {
        private ProjectConfigurator configurator;

        protected abstract IProjectWrap GetProjectWrap(Project project);

        protected abstract ProjectConfigurator GetProjectConfigurator();

        /// <summary>Shows the wizard; true when it was finished.</summary>
        public bool LaunchWizard()
        {
            this.configurator = this.GetProjectConfigurator();
            return this.configurator.CollectData();
        }

        public void ConfigureProject(Project project)
        {
            this.configurator.ConfigureProject(this.GetProjectWrap(project));
        }

        /// <summary>The wizard's value under that name.</summary>
        public PropertyData GetPropertyData(string propertyName)
        {
            return this.configurator.ConfigurationType.PreWizardData[propertyName];
        }
    }

    public abstract class ProjectConfigurationTypeSelectorBase
    {
        protected IScenarioDef GetScenario(string scenarioFolder)
        {
            return ScenarioDefinitionReader.ReadFolder(scenarioFolder);
        }
    }

    /// <summary>Whether the distribution may be copied into the solution's folder, and why not.</summary>
    public class AddDistributionToSolutionHelper
    {
        public const string CanAddDistributionToSolutionPropertyName = "CanAddDistributionToSolution";

        /// <summary>Refused when there is no solution folder or its path is longer than the limit.</summary>
        public void CheckSolutionDistribution(IPropertyDataDictionary preWizardData, string solutionDirectory, int maxAllowedSolutionDirectoryLength, string suppressReasonPropertyName)
        {
            string reason = string.IsNullOrEmpty(solutionDirectory) ? "The solution is not saved."
                : solutionDirectory.Length > maxAllowedSolutionDirectoryLength ? "The solution's folder path is longer than " + maxAllowedSolutionDirectoryLength + " characters."
                : string.Empty;
            preWizardData[suppressReasonPropertyName] = PropertyData.Create(reason);
            preWizardData[CanAddDistributionToSolutionPropertyName] = PropertyData.Create((reason.Length == 0).ToString());
        }

        /// <summary>A new project's solution has a folder only when it is saved on creation.</summary>
        public void CheckSaveNewProjectsOption(WizardContext context, IPropertyDataDictionary preWizardData)
        {
            this.CheckSolutionDistribution(preWizardData, context.GetSolutionDirectory(), 160, "SuppressSolutionDistributionReason");
        }
    }
}
