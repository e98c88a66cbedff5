// Stand-in for the VS-extension framework (area: wizard engine): adding a control scenario (an
// item template) to the selected project, and the Solution Explorer selection it reads.
using System;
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

    public class ScenarioWizardDataCollector : IScenarioWizardDataCollectorBase
    {
        public static IScenarioWizardDataCollectorBase Create(WizardContext context, string scenariosFolderPath, IWizardUI wizardUI)
        {
            throw new NotImplementedException("stand-in: filled by issue 6");
        }
    }

    public abstract class ScenarioManager
    {
        protected const string generalExceptionMessageFormat = "Unable to add the scenario: {1}{0}";

        protected ScenarioManager(WizardContextUIComponentsBase wizardContext)
        {
            this.WizardContext = wizardContext;
        }

        protected WizardContextUIComponentsBase WizardContext { get; private set; }

        protected bool CheckIsSelectedFolderPartOfProject(DTE2 dte, IProjectWrap project)
        {
            throw new NotImplementedException("stand-in: filled by issue 6");
        }

        protected bool TryGetValidMainAssemblyLoadInfo(DistributionRedirectionHelperBase distributionRedirectionHelper, IProjectWrap project, out string mainAssemblyLoadInfo)
        {
            throw new NotImplementedException("stand-in: filled by issue 6");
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
            get { throw new NotImplementedException("stand-in: filled by issue 6"); }
        }

        public ProjectItemWrap SelectedProjectItem
        {
            get { throw new NotImplementedException("stand-in: filled by issue 6"); }
        }
    }
}
