/*
 * Runs the template wizards against a WizardHost that is disposed after each test. The entry-point
 * wizard runs as for a multi-project template. It drives its new-project wizard form through Next
 * and Finish and puts the analytics start-up code for C# or Visual Basic into the replacements.
 * The per-project VSTemplateWizard then takes over the entry wizard's parameters. After the entry
 * wizard's RunFinished, the project has references to the distribution, and both wizards' static
 * accessors return null.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualStudio.TemplateWizard;
using Telerik.WinControls.VSPackage;
using Tests.VSX.Wizards;
using VisualStudio.StandIn;
using Xunit;

namespace Tests.VSPackage
{
    [Collection("Distributions")]
    public class TemplateWizardTests : IDisposable
    {
        /// <summary>
        /// The template run passes this path with "|" and a GUID appended; GetPath must return it
        /// without that suffix.
        /// </summary>
        private const string TemplatePath = @"C:\Templates\RadWinFormsApp.vstemplate";

        private readonly WizardHost host = new WizardHost();

        public void Dispose()
        {
            host.Dispose();
        }

        /// <summary>
        /// Runs the entry wizard as a template run does, with the DTE as automation object; its
        /// new-project wizard is finished as a user would, analytics left on (the scenario's key).
        /// </summary>
        private EntryWizard RunEntryWizard(string language, Dictionary<string, string> replacements)
        {
            // The entry wizard's framework is 4.8, which the merge test later expects to win over
            // the project template's own 4.0.
            replacements["$targetframeworkversion$"] = "4.8";
            replacements["$Language$"] = language;
            var wizard = new EntryWizard();
            // The handler finishes the new-project wizard form without a user, so RunStarted can
            // return.
            using (WizardHost.Drive(form => { form.Next(); form.Finish(); }))
            {
                wizard.RunStarted(host.Dte, replacements, WizardRunKind.AsMultiProject,
                    new object[] { TemplatePath + "|{FAE04EC0-301F-11D3-BF4B-00C04F79EFBC}" });
            }

            return wizard;
        }

        [Theory]
        [InlineData("CSharp", "\r\n\r\nTelerik.WinControls.Analytics.TraceMonitor.Initialize(\"product-analytics-key\");\r\n")]
        [InlineData("VisualBasic", "\r\n\r\n\t\tTelerik.WinControls.Analytics.TraceMonitor.Initialize(\"product-analytics-key\")\r\n")]
        public void EntryWizardPutsTheAnalyticsStartIntoTheTemplate(string language, string sourceCode)
        {
            var replacements = new Dictionary<string, string>();

            RunEntryWizard(language, replacements);

            Assert.Equal(sourceCode, replacements["$analyticssourcecode$"]);
        }

        [Fact]
        public void EntryWizardRefusesOtherLanguages()
        {
            // Any language other than C# or Visual Basic makes RunStarted throw ArgumentException.
            Assert.Throws<ArgumentException>(() => RunEntryWizard("FSharp", new Dictionary<string, string>()));
        }

        [Fact]
        public void TemplatePathLosesTheLanguageGuid()
        {
            Assert.Equal(TemplatePath, RunEntryWizard("CSharp", new Dictionary<string, string>()).GetPath());
        }

        [Fact]
        public void ProjectWizardMergesTheEntryWizardsParametersAndTheEntryWizardConfiguresItsProject()
        {
            var entryWizard = RunEntryWizard("CSharp", new Dictionary<string, string>());
            var project = host.Dte.Solution.AddProject(ProjectStandIn.WinFormsApplication("NewApp", WizardHost.SolutionFolder));
            var templateParameters = new Dictionary<string, string> { { "$targetframeworkversion$", "4.0" }, { "$Language$", "VisualBasic" } };
            var wizard = new VSTemplateWizard();

            // The order follows a template run: the project wizard starts, its project is
            // generated, then the entry wizard finishes and configures that project.
            wizard.RunStarted(host.Dte, templateParameters, WizardRunKind.AsNewProject, new object[0]);
            wizard.ProjectFinishedGenerating(project);
            entryWizard.RunFinished();

            // The framework comes from the entry wizard (4.8 over 4.0), while the language keeps
            // the project template's value (VisualBasic over CSharp).
            Assert.Equal("4.8", templateParameters["$targetframeworkversion$"]);
            Assert.Equal("VisualBasic", templateParameters["$Language$"]);
            Assert.Contains("Initialize(\"product-analytics-key\");", templateParameters["$analyticssourcecode$"]);
            Assert.Null(VSTemplateEntryPointWizard.GetReplacementsDictionary());
            Assert.Contains("Telerik.WinControls 2014.3.1104.40", host.References(project));
            Assert.Contains("Telerik.WinControls.Analytics 2014.3.1104.40", host.References(project));
            Assert.Null(VSTemplateWizard.GetProject());
        }

        /// <summary>
        /// Exists only to make the protected GetTemplatePath callable from the tests.
        /// </summary>
        private class EntryWizard : VSTemplateEntryPointWizard
        {
            public string GetPath()
            {
                return this.GetTemplatePath();
            }
        }
    }
}
