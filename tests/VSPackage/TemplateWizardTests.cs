using System;
using System.Collections.Generic;
using EnvDTE;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.TemplateWizard;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.ProjectConfiguration;
using Telerik.WinControls.VSPackage;
using Telerik.WizardFramework;
using Telerik.WizardFramework.ScenarioDriven;
using Telerik.WizardFramework.UI;
using VisualStudio.StandIn;
using Xunit;

namespace Tests.VSPackage
{
    public class TemplateWizardTests
    {
        private const string TemplatePath = @"C:\Templates\RadWinFormsApp.vstemplate";

        /// <summary>
        /// Runs the entry wizard with the DTE as automation object; its new-project wizard is
        /// finished at once with analytics on and the key "KEY" (the real one needs the Shell's
        /// service provider, which fails under Mono).
        /// </summary>
        private static AnsweredEntryWizard RunEntryWizard(string language, Dictionary<string, string> replacements)
        {
            replacements["$targetframeworkversion$"] = "4.8";
            replacements["$Language$"] = language;
            var wizard = new AnsweredEntryWizard();
            wizard.RunStarted(new DTEStandIn("17.0"), replacements, WizardRunKind.AsMultiProject,
                new object[] { TemplatePath + "|{FAE04EC0-301F-11D3-BF4B-00C04F79EFBC}" });
            return wizard;
        }

        [Theory]
        [InlineData("CSharp", "\r\n\r\nTelerik.WinControls.Analytics.TraceMonitor.Initialize(\"KEY\");\r\n")]
        [InlineData("VisualBasic", "\r\n\r\n\t\tTelerik.WinControls.Analytics.TraceMonitor.Initialize(\"KEY\")\r\n")]
        public void EntryWizardPutsTheAnalyticsStartIntoTheTemplate(string language, string sourceCode)
        {
            var replacements = new Dictionary<string, string>();

            RunEntryWizard(language, replacements);

            Assert.Equal(sourceCode, replacements["$analyticssourcecode$"]);
        }

        [Fact]
        public void EntryWizardRefusesOtherLanguages()
        {
            Assert.Throws<ArgumentException>(() => RunEntryWizard("FSharp", new Dictionary<string, string>()));
        }

        [Fact]
        public void TemplatePathLosesTheLanguageGuid()
        {
            Assert.Equal(TemplatePath, RunEntryWizard("CSharp", new Dictionary<string, string>()).GetPath());
        }

        [Fact]
        public void ProjectWizardMergesTheEntryWizardsParametersAndCachesItsProject()
        {
            RunEntryWizard("CSharp", new Dictionary<string, string>());
            var project = new ProjectStandIn("NewApp", @"C:\NewApp\NewApp.csproj", ProjectStandIn.CSharpProjectKind);
            var templateParameters = new Dictionary<string, string> { { "$targetframeworkversion$", "4.0" }, { "$Language$", "VisualBasic" } };
            var wizard = new VSTemplateWizard();

            wizard.RunStarted(null, templateParameters, WizardRunKind.AsNewProject, new object[0]);
            wizard.ProjectFinishedGenerating(project);

            Assert.Equal("4.8", templateParameters["$targetframeworkversion$"]);
            Assert.Equal("VisualBasic", templateParameters["$Language$"]);
            Assert.Contains("Initialize(\"KEY\");", templateParameters["$analyticssourcecode$"]);
            Assert.Null(VSTemplateEntryPointWizard.GetReplacementsDictionary());
            Assert.Same(project, VSTemplateWizard.GetProject());
            Assert.Null(VSTemplateWizard.GetProject());
        }

        private class AnsweredEntryWizard : VSTemplateEntryPointWizard
        {
            public string GetPath()
            {
                return this.GetTemplatePath();
            }

            protected override DiscontinuousProjectConfiguration GetNewProjectConfigurator(ServiceProvider serviceProvider, Version targetFramework, Dictionary<string, string> replacementsDictionary)
            {
                return new AnsweredConfiguration();
            }
        }

        private class AnsweredConfiguration : DiscontinuousProjectConfiguration, IWizardUI
        {
            protected override IProjectWrap GetProjectWrap(Project project)
            {
                return null;
            }

            protected override ProjectConfigurator GetProjectConfigurator()
            {
                var scenario = new ScenarioDef { Values = new Dictionary<string, string> { { "ShouldUseEqatec", "False" } }, Pages = new List<PageDef>(), Actions = new List<ScenarioItemDef>() };
                return new ProjectConfigurator(new ProjectConfigurationType { Scenario = scenario, WizardForm = this, PreWizardData = new PropertyDataDictionary() });
            }

            public bool Run(ScenarioDef scenario, Telerik.VSX.WizardEngine.WizardContext context, IPropertyDataDictionary values)
            {
                values["ShouldUseEqatec"] = PropertyData.Create("True");
                values["ProductEqatecKey"] = PropertyData.Create("KEY");
                return true;
            }
        }
    }
}
