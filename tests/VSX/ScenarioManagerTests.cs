/*
 * Runs VSItemTemplateWizard the way an add-form item template run does, against the DTE of a fresh
 * WizardHost. A successful run opens a wizard titled after the scenario and adds the main assembly
 * to App. A failed run throws ScenarioManagerException, whose message adds the category, template,
 * item name and DTE version.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.VisualStudio.TemplateWizard;
using Telerik.VSX.WizardEngine.ScenarioManagement;
using Telerik.WinControls.VSPackage;
using Tests.VSX.Wizards;
using VisualStudio.StandIn;
using Xunit;

namespace Tests.VSX
{
    /// <summary>The scenario manager of the add-form item templates, launched by the item template wizard as a template run does.</summary>
    [Collection("Distributions")]
    public class ScenarioManagerTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own distribution and
        /// solution, and Dispose removes them.
        /// </summary>
        private readonly WizardHost host = new WizardHost();

        public void Dispose()
        {
            host.Dispose();
        }

        [Theory]
        [InlineData("RadForm")]
        [InlineData("RadRibbonForm")]
        [InlineData("ShapedForm")]
        [InlineData("RadAboutBox")]
        public void LaunchGivesTheSelectedProjectTheMainAssembly(string scenarioName)
        {
            string title = null;
            // The timer must be running before the run starts so it can act once the wizard opens.
            // The title is read inside the callback while the form still exists.
            using (WizardHost.Drive(form => { title = WizardHost.PageTitle(form); form.Finish(); }))
            {
                RunItemWizard(scenarioName);
            }

            Assert.Equal("Telerik " + scenarioName, title);
            // The version added is that of the Bin40 main assembly in WizardHost's distribution,
            // not the Bin version ending in .20.
            Assert.Contains("Telerik.WinControls 2014.3.1104.40", host.References(host.App));
        }

        [Fact]
        public void NoProjectSelectedNamesTheSelectedItemOrUnknown()
        {
            host.Dte.ClearSelection();
            Assert.Contains("Selected item full path: Unknown.", Launch("RadForm").Message);

            string file = Path.Combine(WizardHost.SolutionFolder, "Notes.txt");
            // A loose file whose item collection has no project, so the message can only name the
            // item's full path, followed by a period.
            host.Dte.SelectProjectItems(new ProjectItemStandIn(new ProjectItemsStandIn(null, null), "Notes.txt", file, ProjectItemsStandIn.PhysicalFileKind));
            Assert.Contains("Selected item full path: " + file + ".", Launch("RadForm").Message);
        }

        [Fact]
        public void FailureIsWrappedWithCategoryTemplateItemNameAndDteVersion()
        {
            var error = Launch("NoSuchForm");

            Assert.IsAssignableFrom<IOException>(error.InnerException);
            string nl = Environment.NewLine;
            // Each context line comes from a value of the run: "Root" from $ScenarioPath$, "Form1"
            // from $rootname$, and "15.0" from WizardHost's DTE. The lines are joined with
            // Environment.NewLine.
            Assert.Equal("Unable to add the scenario: " + error.InnerException.Message + nl + "Category: Root" + nl + "Item template: NoSuchForm" + nl + "Item name: Form1" + nl + "DTE version: 15.0", error.Message);
        }

        private void RunItemWizard(string scenarioName)
        {
            var parameters = new Dictionary<string, string> { { "$rootname$", "Form1" }, { "$ScenarioPath$", "Root" }, { "$ScenarioName$", scenarioName } };
            new VSItemTemplateWizard().RunStarted(host.Dte, parameters, WizardRunKind.AsNewItem, new object[0]);
        }

        private ScenarioManagerException Launch(string scenarioName)
        {
            return Assert.Throws<ScenarioManagerException>(() => RunItemWizard(scenarioName));
        }
    }
}
