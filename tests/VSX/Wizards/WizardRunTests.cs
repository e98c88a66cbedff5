/*
 * Tests that launch each wizard with a callback from WizardHost.Drive acting on the form it shows,
 * then check the project's references, the toolbox tabs or the registry. Each test gets its own
 * host, which Dispose releases afterwards. The Collection attribute keeps these tests from running
 * in parallel with others in the same collection.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Telerik.WinControls.VSX.ProjectConfigurators;
using VisualStudio.StandIn;
using Xunit;

namespace Tests.VSX.Wizards
{
    /// <summary>Each wizard shown on the Visual Studio stand-in and finished as a user would.</summary>
    [Collection("Distributions")]
    public class WizardRunTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance of this class for every fact, so each test starts from an
        /// untouched host.
        /// </summary>
        private readonly WizardHost host = new WizardHost();

        public void Dispose()
        {
            host.Dispose();
        }

        [Fact]
        public void ConfigureGivesTheProjectTheAssembliesCheckedAndAnalytics()
        {
            host.App.VSProject.References.Add(host.Distribution.Bin40Assembly);
            // The wizard is started inside the using block of Drive, so the callback is in place
            // when the form appears.
            using (WizardHost.Drive(form =>
            {
                form.Next();
                var assemblies = WizardHost.Find<CheckedListBox>(form);
                // Only the UI assembly is checked here, yet the Analytics reference is asserted as
                // well.
                assemblies.SetItemChecked(assemblies.Items.IndexOf("Telerik.WinControls.UI"), true);
                form.Finish();
            }))
            {
                new StreamlinedProjectConfiguration(host.Services).StartConfigureWizard();
            }

            Assert.Contains("Telerik.WinControls.UI 2014.3.1104.40", host.References(host.App));
            Assert.Contains("Telerik.WinControls.Analytics 2014.3.1104.40", host.References(host.App));
        }

        [Fact]
        public void ConfigureIsRefusedWhenTheProjectsDistributionIsNotInstalled()
        {
            // Writes an assembly with an older version into a separate folder under the install
            // directory, so the project points at a distribution other than the one installed.
            string other = Path.Combine(host.Distribution.InstallDir, "Other");
            host.App.VSProject.References.Add(FakeDistribution.WriteAssembly(other, "Telerik.WinControls", "2013.1.220.40"));
            bool shown = false;
            using (WizardHost.Drive(form => { shown = true; form.Cancel(); }))
            {
                new StreamlinedProjectConfiguration(host.Services).StartConfigureWizard();
            }

            // The callback never ran, so the wizard was refused before showing any form.
            Assert.False(shown);
        }

        [Fact]
        public void ConvertGivesTheProjectTheMainAssemblyOfItsFramework()
        {
            using (WizardHost.Drive(form => form.Finish()))
            {
                new StreamlinedProjectConfiguration(host.Services).StartConvertWizard();
            }

            Assert.Contains("Telerik.WinControls 2014.3.1104.40", host.References(host.App));
        }

        [Fact]
        public void UpgradePointsTheListedProjectsToTheChosenDistributionAndFillsTheToolbox()
        {
            host.App.VSProject.References.Add(host.Distribution.BinAssembly);
            string title = null;
            // The title is read after one Next, so it is the second page's title.
            using (WizardHost.Drive(form => { form.Next(); title = WizardHost.PageTitle(form); form.Finish(); }))
            {
                new StreamlinedProjectConfiguration(host.Services).StartUpgradeWizard();
            }

            Assert.Equal("Toolbox", title);
            Assert.Contains("Telerik.WinControls 2014.3.1104.40", host.References(host.App));
            // Single() also fails the test unless exactly one toolbox tab exists.
            Assert.Equal("Telerik UI for WinForms 2014.3.1104", host.Dte.ToolBox.ToolBoxTabs.Tabs.Single().Name);
        }

        [Fact]
        public void ToolboxConfiguratorAddsAVersionTabRegistersTheFolderAndKnowsItNextTime()
        {
            using (WizardHost.Drive(form => form.Finish()))
            {
                new WFToolboxConfigurator(host.Services).Launch();
            }

            var tab = host.Dte.ToolBox.ToolBoxTabs.Tabs.Single();
            Assert.Equal("Telerik UI for WinForms 2014.3.1104", tab.Name);
            Assert.Equal(new[] { "Telerik.WinControls", "Telerik.WinControls.Analytics", "Telerik.WinControls.UI" }, tab.ToolBoxItems.Items.Select(i => i.Name));
            using (var key = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\.NETFramework\v4.0\AssemblyFoldersEx\RadControls for WinForms"))
            {
                // The key's default value must be the folder that holds the Bin40 assembly.
                Assert.Equal(Path.GetDirectoryName(host.Distribution.Bin40Assembly), key.GetValue(string.Empty));
            }

            // The second launch on the same host has to notice the tab added by the first launch.
            string title = null;
            using (WizardHost.Drive(form => { form.Next(); title = WizardHost.PageTitle(form); form.Finish(); }))
            {
                new WFToolboxConfigurator(host.Services).Launch();
            }

            Assert.Equal("Already in the toolbox", title);
            // The item count stays at 3, so the second run added no duplicates.
            Assert.Equal(3, host.Dte.ToolBox.ToolBoxTabs.Tabs.Single().ToolBoxItems.Count);
        }
    }
}
