/*
 * Builds the ProjectConfigurationType bundle for each wizard flow: configure, convert, upgrade and
 * new project. Each bundle has a scenario taken from a folder in the context's configuration, a
 * wizard form with its title and images, pre-wizard data and the shared context. Pre-wizard data
 * is computed per flow from the solution, the installed distribution and the DTE version. It
 * decides which wizard pages show and what values the scenario starts with.
 */
using System;

using Telerik.VSX;
using Telerik.VSX.ProjectConfiguration;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.Internal;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.WizardEngine.UI;
using Telerik.VSX.Helpers;
using Telerik.WizardFramework;
using Telerik.WizardFramework.ScenarioDriven;

using Telerik.WinControls.VSX.Helpers;

// Guidelines: Always make classes and structs internal. This will hide their ctors from intellisense when coding.

namespace Telerik.WinControls.VSX.ProjectConfigurators
{
    internal class ProjectConfigurationTypeSelector : ProjectConfigurationTypeSelectorBase
    {
        #region Private members

        private readonly WFWizardContext context;
        private readonly ProjectSearcher projectSearcher;
        private readonly AddDistributionToSolutionHelper addDistributionToSolutionHelper;

        #endregion

        #region Constructors
        public ProjectConfigurationTypeSelector(WFWizardContext context)
        {
            this.context = context;
            // The constructor reads context.DTE.Solution, so the context must already expose a
            // DTE.
            this.projectSearcher = new ProjectSearcher(context.DTE.Solution);
            this.addDistributionToSolutionHelper = new AddDistributionToSolutionHelper();
        }
        #endregion

        #region Public Methods

        public ProjectConfigurationType ProjectConfiguration()
        {
            IScenarioDef configureScenario = GetScenario(context.Configuration.ProjectManagementFolders.Configure);

            ProjectConfigurationType type = new ProjectConfigurationType();
            type.Scenario = configureScenario;
            type.WizardForm = WizardForm.Create("Project Configuration Wizard",
                ProjectResources.ConfigureProject,
                ProjectResources.WizardFormBackground);

            type.PreWizardData = GetConfigureProjectPreWizardData();
            type.WizardContext = context;

            return type;
        }

        public ProjectConfigurationType ProjectConversion()
        {
            IScenarioDef convertScenario = GetScenario(context.Configuration.ProjectManagementFolders.Convert);

            ProjectConfigurationType type = new ProjectConfigurationType();
            type.Scenario = convertScenario;
            type.WizardForm = WizardForm.Create("Project Configuration Wizard",
                ProjectResources.ConvertProject,
                ProjectResources.WizardFormBackground);

            type.PreWizardData = GetConvertProjectPreWizardData();
            type.WizardContext = context;

            return type;
        }

        public ProjectConfigurationType ProjectUpgrade()
        {
            // Passing null means nothing extra is merged into the computed upgrade data.
            return ProjectUpgrade(null);
        }

        public ProjectConfigurationType ProjectUpgrade(IPropertyDataDictionary additionalPreWizardData)
        {
            IScenarioDef upgradeScenario = GetScenario(context.Configuration.ProjectManagementFolders.Upgrade);

            IPropertyDataDictionary preWizardData = GetProjectUpgradePreWizardData();

            // Caller-supplied entries are merged into the freshly computed dictionary, which is
            // then the one handed to the wizard.
            Dispatcher.MergePropertyData(preWizardData, additionalPreWizardData);

            ProjectConfigurationType type = new ProjectConfigurationType();
            type.Scenario = upgradeScenario;
            type.WizardForm = WizardForm.Create("Solution Upgrade Wizard",
                ProjectResources.UpgradeProject,
                ProjectResources.WizardFormBackground);

            type.PreWizardData = preWizardData;
            type.WizardContext = context;

            return type;
        }
 
        public ProjectConfigurationType NewProject()
        {
            IScenarioDef newProjectScenario = GetScenario(context.Configuration.ProjectManagementFolders.NewProject);

            ProjectConfigurationType type = new ProjectConfigurationType();
            type.Scenario = newProjectScenario;
            type.WizardForm = WizardForm.Create("Project Configuration Wizard",
                ProjectResources.NewProject,
                ProjectResources.WizardFormBackground);

            type.PreWizardData = GetNewProjectPreWizardData();
            type.WizardContext = context;

            return type;
        }


        #endregion

        #region Private methods

        private IPropertyDataDictionary GetConfigureProjectPreWizardData()
        {
            var preWizardData = new PropertyDataDictionary();
            // Works with the context's project and DTE version to find the main assembly and
            // whether its distribution is redirected.
            DistributionRedirectionHelper distributionRedirectionHelper = new DistributionRedirectionHelper(context.Project, context.DTE.Version);

            // Add the main assembly to the pwd. It is possible for this to be null, but in this case no configurations will be executed so ignore.
            string mainAssemblyLoadInfo = distributionRedirectionHelper.GetMainAssemblyLoadInfo();

            var assemblyWrap = new AssemblyWrap(mainAssemblyLoadInfo);
            // For Dated assemblies the load string gets ", processorArchitecture=MSIL" appended
            // unless it already ends with it. For example, "Telerik.WinControls, Version=...,
            // PublicKeyToken=..." becomes "Telerik.WinControls, Version=..., PublicKeyToken=...,
            // processorArchitecture=MSIL". Other assembly types keep the string unchanged.
            if (assemblyWrap.Type == AssemblyWrapType.Dated)
            {
                string addition = ", processorArchitecture=MSIL";
                if (!mainAssemblyLoadInfo.EndsWith(addition))
                    mainAssemblyLoadInfo = string.Format("{0}{1}", mainAssemblyLoadInfo, addition);
            }

            preWizardData["MainAssemblyLoadInformation"] = PropertyData.Create<string>(mainAssemblyLoadInfo);

            preWizardData["DteVersion"] = PropertyData.Create<string>(context.DTE.Version);
            // The distribution is flagged for adding to the solution exactly when the helper
            // reports it as redirected.
            preWizardData["ShouldAddDistributionToSolution"] = PropertyData.Create<bool>(distributionRedirectionHelper.IsDistributionRedirected);

            return preWizardData;
        }

        private IPropertyDataDictionary GetProjectUpgradePreWizardData()
        {
            var preWizardData = new PropertyDataDictionary();

            // Show only info about the DTE version. Everything else will be revalued.
            preWizardData["DteVersion"] = PropertyData.Create<string>(context.DTE.Version);

            // True when the solution has projects in the 2.0 to 3.5 range. Flags are stored as
            // bool.ToString() text, "True" or "False".
            bool shouldShowNet20Page = projectSearcher.CheckIfProjectsExist(TargetFrameworkConstants.Net20Version, TargetFrameworkConstants.Net35Version);
            preWizardData["ShouldShowNet20Page"] = PropertyData.Create(shouldShowNet20Page.ToString());

            // Same check for the 4.0 to maximum supported range.
            bool shouldShowNet40Page = projectSearcher.CheckIfProjectsExist(TargetFrameworkConstants.Net40Version, TargetFrameworkConstants.NetMaximumSupportedVersion);
            preWizardData["ShouldShowNet40Page"] = PropertyData.Create(shouldShowNet40Page.ToString());

            // The toolbox page appears only when exactly one range is present. With only 3.5
            // projects, Net20 is True and Net40 is False, so ShouldUpdateToolBoxWithNet20 is True,
            // ShouldShowUpdateToolBoxPage is True and UseValidationPage is False. With both ranges
            // or neither, both toolbox flags are False and the validation page is used.
            bool shouldUpdateToolBoxWithNet20 = shouldShowNet20Page && (!shouldShowNet40Page);
            preWizardData["ShouldUpdateToolBoxWithNet20"] = PropertyData.Create(shouldUpdateToolBoxWithNet20.ToString());

            bool shouldUpdateToolBoxWithNet40 = !shouldShowNet20Page && shouldShowNet40Page;
            preWizardData["ShouldUpdateToolBoxWithNet40"] = PropertyData.Create(shouldUpdateToolBoxWithNet40.ToString());

            bool hasToolBoxPage = shouldUpdateToolBoxWithNet20 || shouldUpdateToolBoxWithNet40;
            preWizardData["ShouldShowUpdateToolBoxPage"] = PropertyData.Create(hasToolBoxPage.ToString());

            // Adding validation page if the wizard doesn't have toolbox page.
            preWizardData["UseValidationPage"] = PropertyData.Create((!hasToolBoxPage).ToString());

            // These framework versions are stored as Version objects, unlike the string flags
            // above.
            preWizardData["Net20TargetFramework"] = PropertyData.Create<Version>(TargetFrameworkConstants.Net20Version);
            preWizardData["Net35TargetFramework"] = PropertyData.Create<Version>(TargetFrameworkConstants.Net35Version);
            preWizardData["Net40TargetFramework"] = PropertyData.Create<Version>(TargetFrameworkConstants.Net40Version);
            preWizardData["Net45TargetFramework"] = PropertyData.Create<Version>(TargetFrameworkConstants.Net45Version);
            preWizardData["NetMaximumTargetFramework"] = PropertyData.Create<Version>(TargetFrameworkConstants.NetMaximumSupportedVersion);

            // Uses the solution directory and the maximum allowed directory length to decide
            // whether the distribution can be copied into the solution. It writes its findings
            // into this dictionary under the given reason key.
            addDistributionToSolutionHelper.CheckSolutionDistribution(preWizardData, context.GetSolutionDirectory(), ConfigurationConstants.MaxAllowedSolutionDirectoryLength, "SuppressSolutionDistributionReason");

            return preWizardData;
        }

        private IPropertyDataDictionary GetConvertProjectPreWizardData()
        {
            var preWizardData = new PropertyDataDictionary();


            // Conversion needs only the solution distribution check, so the dictionary has nothing
            // else.
            addDistributionToSolutionHelper.CheckSolutionDistribution(preWizardData, context.GetSolutionDirectory(), ConfigurationConstants.MaxAllowedSolutionDirectoryLength, "SuppressSolutionDistributionReason");

            return preWizardData;
        }

        private IPropertyDataDictionary GetNewProjectPreWizardData()
        {
            var preWizardData = new PropertyDataDictionary();

            // Starts with an empty, writable list of chosen references for the wizard pages to
            // fill.
            preWizardData["SelectedAssemblyReferences"] = PropertyData.Create<System.Collections.Generic.IList<string>>(new System.Collections.Generic.List<string>());

            // Adds entries based on the save-new-projects option and the context.
            addDistributionToSolutionHelper.CheckSaveNewProjectsOption(context, preWizardData);

            return preWizardData;
        }
        #endregion
    }
}
