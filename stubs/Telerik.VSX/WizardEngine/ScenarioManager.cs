// Stand-in for the VS-extension framework (area: wizard engine): adding a control scenario (an
// item template) to the selected project, and the Solution Explorer selection it reads.
using System;
using EnvDTE;
using EnvDTE80;
using Telerik.VSX.Helpers;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardFramework;
using Telerik.WizardFramework.UI;

namespace Telerik.VSX.WizardEngine.ScenarioManagement
{
    public class ScenarioManagerException : Exception
    {
        public ScenarioManagerException(string message)
            : base(message)
        {
        }

        public ScenarioManagerException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    public interface IScenarioWizardDataCollectorBase
    {
    }

    /// <summary>What a control scenario's wizard collects from: its context, scenarios folder and form.</summary>
    public class ScenarioWizardDataCollector : IScenarioWizardDataCollectorBase
    {
        public WizardContext Context { get; private set; }

        public string ScenariosFolderPath { get; private set; }

        public IWizardUI WizardUI { get; private set; }

        public static IScenarioWizardDataCollectorBase Create(WizardContext context, string scenariosFolderPath, IWizardUI wizardUI)
        {
            return new ScenarioWizardDataCollector { Context = context, ScenariosFolderPath = scenariosFolderPath, WizardUI = wizardUI };
        }
    }

    public abstract class ScenarioManager
    {
        protected static readonly string generalExceptionMessageFormat = "Unable to add the scenario: {1}" + Environment.NewLine + "{0}";

        protected ScenarioManager(WizardContextUIComponentsBase wizardContext)
        {
            this.WizardContext = wizardContext;
        }

        protected WizardContextUIComponentsBase WizardContext { get; private set; }

        /// <summary>Whether the first selected item is the project or one of its items.</summary>
        protected bool CheckIsSelectedFolderPartOfProject(DTE2 dte, IProjectWrap project)
        {
            foreach (SelectedItem item in dte.SelectedItems)
            {
                var owner = item.Project ?? (item.ProjectItem == null ? null : item.ProjectItem.ContainingProject);
                return owner == project.DteProject;
            }

            return false;
        }

        /// <summary>The project's distribution, else the latest installed one; false when there is neither.</summary>
        protected bool TryGetValidMainAssemblyLoadInfo(DistributionRedirectionHelperBase distributionRedirectionHelper, IProjectWrap project, out string mainAssemblyLoadInfo)
        {
            mainAssemblyLoadInfo = distributionRedirectionHelper.GetMainAssemblyLoadInfo();
            if (string.IsNullOrEmpty(mainAssemblyLoadInfo))
            {
                mainAssemblyLoadInfo = this.GetLatestDistributionMainAssemblyLoadInfo();
            }

            return !string.IsNullOrEmpty(mainAssemblyLoadInfo);
        }

        protected abstract IScenarioWizardDataCollectorBase CreateControlTemplateWizardDataCollector();

        protected abstract string GetLatestDistributionMainAssemblyLoadInfo();
    }
}

namespace Telerik.VSX.Helpers
{
    public class ProjectItemWrap
    {
        public ProjectItemWrap(string fullPath)
        {
            this.FullPath = fullPath;
        }

        public string FullPath { get; private set; }
    }

    public class SolutionExplorerWrap
    {
        public SolutionExplorerWrap(DTE2 dte)
        {
            this.Dte = dte;
        }

        public DTE2 Dte { get; private set; }

        public bool ProjectItemSelected
        {
            get { return this.GetSelectedProjectItem() != null; }
        }

        /// <summary>The first selected project item, with its "FullPath" property.</summary>
        public ProjectItemWrap SelectedProjectItem
        {
            get
            {
                var item = this.GetSelectedProjectItem();
                return item == null ? null : new ProjectItemWrap(item.Properties.Item("FullPath").Value as string);
            }
        }

        private EnvDTE.ProjectItem GetSelectedProjectItem()
        {
            foreach (EnvDTE.SelectedItem item in this.Dte.SelectedItems)
            {
                return item.ProjectItem;
            }

            return null;
        }
    }
}
