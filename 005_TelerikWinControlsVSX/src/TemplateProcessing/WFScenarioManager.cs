/*
 * Runs the WinForms item scenario wizard for the project selected in Visual Studio. Launch finds
 * the selected project, checks the target folder and main assembly through base-class helpers, and
 * looks up the named scenario under the configured scenarios folder. It then packs the inputs into
 * a property dictionary and hands them, with a new wizard form, to a ScenarioDefinitionExecutor.
 * Overrides supply the base class with a data collector and the load information of the newest
 * distribution. Any failure in Launch is rethrown as a ScenarioManagerException that lists the
 * category, template, item name and DTE version.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using EnvDTE;
using EnvDTE80;
using Telerik.VSX;
using Telerik.VSX.Helpers;
using Telerik.VSX.Internal;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.Update;
using Telerik.VSX.UserSettings;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardEngine.ScenarioManagement;
using Telerik.VSX.WizardEngine.UI;
using Telerik.VSX.WizardFramework;
using ProjectItem = EnvDTE.ProjectItem;
using Telerik.WinControls.VSX.AssemblyDiscovery;
using Telerik.WinControls.VSX.Helpers;
using Telerik.WizardFramework;
using Telerik.WizardFramework.ScenarioDriven;

namespace Telerik.WinControls.VSX.TemplateProcessing
{
    class WFScenarioManager : ScenarioManager
    {
        /// <summary>
        /// Filled with the selected item's full path, or "Unknown", when no project is selected.
        /// </summary>
        private const string ScenarioManagerExceptionMessageFormatString = "Unable to add scenario to selected project item. Selected item full path: {0}.";

        private readonly WizardContextUIComponentsBase wizardContext;

        public WFScenarioManager(WizardContextUIComponentsBase wizardContext)
            : base(wizardContext)
        {
            WFControlResolverPopulator.PopulateControlResolver();
            this.wizardContext = wizardContext;
        }

        public void Launch(IServiceProvider serviceProvider, string itemName, string scenarioPath, string scenarioName)
        {
            // Requested as DTE and cast to DTE2 with as, so a service of another type gives null.
            var dteObject = serviceProvider.GetService(typeof(DTE)) as DTE2;
            try
            {
                var selectedProject = ProjectWrapFactory.Instance.GetForFirstSelectedProject(serviceProvider);
                SolutionExplorerWrap solutionExplorer = new SolutionExplorerWrap(dteObject);
                // This exception is thrown inside the try, so the catch below wraps it in a second
                // ScenarioManagerException that adds the launch details.
                if (selectedProject == null)
                {
                    string fullPath = this.TryGetSelectedItemFullPath(solutionExplorer);
                    string message = string.Format(ScenarioManagerExceptionMessageFormatString, fullPath);
                    throw new ScenarioManagerException(message);
                }

                // A folder outside the project and an invalid main assembly both end Launch
                // quietly, with no wizard and no exception.
                var isSelectedFolderPartOfProject = base.CheckIsSelectedFolderPartOfProject(dteObject, selectedProject);
                if (!isSelectedFolderPartOfProject)
                {
                    return;
                }

                // Built from the selected project and the DTE version; its
                // IsDistributionRedirected flag is passed on below as IsDistributionSolutionBased.
                var distributionRedirectionHelper = new DistributionRedirectionHelper(selectedProject, wizardContext.DTE.Version);

                var mainAssemblyLoadInformation = string.Empty;
                var canContinue = base.TryGetValidMainAssemblyLoadInfo(distributionRedirectionHelper, selectedProject, out mainAssemblyLoadInformation);
                if (!canContinue)
                {
                    return;
                }

                var scenariosFolderLocation = this.wizardContext.Configuration.ControlScenariosFolderPath;
                var scenariosRootFolder = new FileBasedScenarioFolder(scenariosFolderLocation);
                // Looks up the scenario by category path and name under the root folder built from
                // ControlScenariosFolderPath.
                var scenarioToLaunch = this.GetScenario(scenarioPath, scenarioName, scenariosRootFolder);

                // These five keys are what the wizard receives; TemplateFolder is the found
                // scenario's base folder, so the lookup must succeed first.
                var wizardPropertyDictionary = new PropertyDataDictionary();
                wizardPropertyDictionary.Add("ItemName", PropertyData.Create<string>(itemName));
                wizardPropertyDictionary.Add("DteVersion", PropertyData.Create<string>(this.wizardContext.DTE.Version));
                wizardPropertyDictionary.Add("TemplateFolder", PropertyData.Create<string>(scenarioToLaunch.BaseFolderPath));
                wizardPropertyDictionary.Add("MainAssemblyLoadInformation", PropertyData.Create<string>(mainAssemblyLoadInformation));
                wizardPropertyDictionary.Add("IsDistributionSolutionBased", PropertyData.Create<bool>(distributionRedirectionHelper.IsDistributionRedirected));

                var executor = new ScenarioDefinitionExecutor(scenarioToLaunch, this.wizardContext, this.CreateWizardForm(this.wizardContext), wizardPropertyDictionary);
                executor.ExecuteScenario();
            }
            catch (Exception ex)
            {
                // {0} is the newline, so each label starts its own line; for example, scenarioPath
                // "Grids" gives the first line "Category: Grids".
                string additionalExceptionInformation = string.Format("Category: {1}{0}Item template: {2}{0}Item name: {3}{0}DTE version: {4}",
                    Environment.NewLine, scenarioPath, scenarioName, itemName, dteObject.Version);
                // The base format receives the launch details and the original message, and the
                // original exception is kept as the inner exception.
                string fullMessage = string.Format(generalExceptionMessageFormat, additionalExceptionInformation, ex.Message);
                throw new ScenarioManagerException(fullMessage, ex);
            }
        }

        protected override IScenarioWizardDataCollectorBase CreateControlTemplateWizardDataCollector()
        {
            // Each call builds a new form and collector, reading the scenarios folder from the
            // same configuration that Launch uses.
            var wizardForm = WizardForm.Create("Scenario Wizard", ProjectResources.ProductIcon, ProjectResources.WizardFormBackground);
            return ScenarioWizardDataCollector.Create(this.wizardContext, this.wizardContext.Configuration.ControlScenariosFolderPath, wizardForm);
        }

        protected override string GetLatestDistributionMainAssemblyLoadInfo()
        {
            // Searches distributions for the current DTE version and keeps those that pass the
            // filter for the project's target framework. It returns the load information of the
            // first one kept, or an empty string when none pass.
            WFDistributionSearcher wfSearcher = new WFDistributionSearcher(wizardContext.DTE.Version);
            Version targetFramework = wizardContext.GetTargetFramework();

            var maxDistributionFilter = new LatestSupportedAssemblyFilter(targetFramework);
            var latestDistributions =
                FilteredDistributionFetcher.GetFilteredDistributions(wfSearcher, maxDistributionFilter);

            if (latestDistributions.Count > 0)
            {
                return latestDistributions[0].GetLoadInformation();
            }
            return string.Empty;
        }

        private string TryGetSelectedItemFullPath(SolutionExplorerWrap solutionExplorer)
        {
            // Falls back to "Unknown" when no project item is selected or its full path is null or
            // empty; the result only feeds the error message.
            if (solutionExplorer.ProjectItemSelected && !string.IsNullOrEmpty(solutionExplorer.SelectedProjectItem.FullPath))
            {
                return solutionExplorer.SelectedProjectItem.FullPath;
            }
            else
            {
                return "Unknown";
            }
        }

        private Telerik.WizardFramework.UI.IWizardUI CreateWizardForm(WizardContext context)
        {
            return WizardForm.Create("Scenario Wizard", ProjectResources.ProductIcon, ProjectResources.WizardFormBackground);
        }

        private IScenarioDef GetScenario(string scenarioPath, string scenarioName, IScenarioFolder scenarioFolder)
        {
            ScenarioFolderNavigator navigator = new ScenarioFolderNavigator(scenarioFolder);
            return navigator.GetScenario(scenarioPath, scenarioName);
        }
    }
}
