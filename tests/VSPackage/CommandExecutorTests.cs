using System;
using System.IO;
using System.Linq;
using EnvDTE;
using Telerik.WinControls.VSPackage;
using Tests.VSX;
using Tests.VSX.Wizards;
using VisualStudio.StandIn;
using Xunit;
using Name = Telerik.WinControls.VSPackage.CommandIds.CommandName;

namespace Tests.VSPackage
{
    [Collection("Distributions")]
    public class CommandExecutorTests
    {
        private readonly DTEStandIn dte = new DTEStandIn("17.0");

        private CommandExecutor CreateExecutor()
        {
            return new CommandExecutor(new DteServiceProvider(this.dte));
        }

        /// <summary>
        /// Each context-menu variant must produce the same request as its plain command.
        /// </summary>
        [Theory]
        [InlineData((uint)Name.CreateProject, @"File.NewProject Telerik\Telerik C# Windows Forms Application")]
        [InlineData((uint)Name.AddRadForm, @"Project.AddNewItem Root\Telerik RadForm")]
        [InlineData((uint)Name.AddRadFormContext, @"Project.AddNewItem Root\Telerik RadForm")]
        [InlineData((uint)Name.AddRadRibbonForm, @"Project.AddNewItem Root\Telerik RadRibbonForm")]
        [InlineData((uint)Name.AddRadRibbonFormContext, @"Project.AddNewItem Root\Telerik RadRibbonForm")]
        [InlineData((uint)Name.AddShapedForm, @"Project.AddNewItem Root\Telerik ShapedForm")]
        [InlineData((uint)Name.AddShapedFormContext, @"Project.AddNewItem Root\Telerik ShapedForm")]
        [InlineData((uint)Name.AddRadAboutBox, @"Project.AddNewItem Root\Telerik RadAboutBox")]
        [InlineData((uint)Name.AddRadAboutBoxContext, @"Project.AddNewItem Root\Telerik RadAboutBox")]
        public void TemplateCommandsOpenVisualStudiosDialogOnTheirTemplate(uint id, string request)
        {
            this.CreateExecutor().Execute(id);

            // Comparing with a one-element array also checks that exactly one command was
            // executed.
            Assert.Equal(new[] { request }, this.dte.ExecutedCommands.Select(c => c.ToString()));
        }

        [Theory]
        [InlineData((uint)Name.ConvertProject, "Project Configuration Wizard", "Choose the distribution the project will use.")]
        [InlineData((uint)Name.ConvertProjectContext, "Project Configuration Wizard", "Choose the distribution the project will use.")]
        [InlineData((uint)Name.ConfigureProject, "Project Configuration Wizard", "Choose the distribution the project uses.")]
        [InlineData((uint)Name.ConfigureProjectContext, "Project Configuration Wizard", "Choose the distribution the project uses.")]
        [InlineData((uint)Name.UpgradeProject, "Solution Upgrade Wizard", "Choose the distribution and the projects to upgrade.")]
        [InlineData((uint)Name.UpgradeProjectContext, "Solution Upgrade Wizard", "Choose the distribution and the projects to upgrade.")]
        [InlineData((uint)Name.LaunchToolboxConfigurator, "Toolbox Configurator", "Choose the distribution whose controls go into the toolbox.")]
        public void WizardCommandsOpenTheirWizard(uint id, string title, string description)
        {
            using (var host = new WizardHost())
            {
                // The host's project is given a reference to the distribution's controls assembly
                // before the wizard opens on it.
                host.App.VSProject.References.Add(host.Distribution.Bin40Assembly);
                string shown = null;
                // Drive handles the wizard form only while the using block lasts. Cancelling
                // inside the handler closes the form, so Execute can return.
                using (WizardHost.Drive(form =>
                {
                    // Find with false searches only the form's direct children, and Single
                    // requires exactly one control with that name.
                    shown = form.Text + ": " + form.Controls.Find("pageDescription", false).Single().Text;
                    form.Cancel();
                }))
                {
                    new CommandExecutor(host.Services).Execute(id);
                }

                Assert.Equal(title + ": " + description, shown);
            }
        }

        [Fact]
        public void AnUnknownIdDoesNothing()
        {
            this.CreateExecutor().Execute(0x9999);

            Assert.Empty(this.dte.ExecutedCommands);
        }

        [Fact]
        public void StyleBuilderStartsFromBesideTheSelectedProjectsDistribution()
        {
            using (var distribution = new FakeDistribution("3.1.4.40"))
            {
                // A script in the style builder's place leaves a file behind when it runs.
                string styleBuilder = Path.Combine(Path.GetDirectoryName(distribution.BinAssembly), "VisualStyleBuilder.exe");
                // A shell script stands in for the style builder: when run, it creates its own
                // path with ".started" appended. chmod marks it executable, so the test expects a
                // Unix-like host.
                File.WriteAllText(styleBuilder, "#!/bin/sh\ntouch \"$0.started\"\n");
                System.Diagnostics.Process.Start("chmod", "+x \"" + styleBuilder + "\"").WaitForExit();
                ProjectStandIn project = this.dte.Solution.AddProject(ProjectStandIn.WinFormsApplication("StyledApp", distribution.InstallDir));
                project.VSProject.References.Add(distribution.BinAssembly);
                // The executor looks for the builder beside the distribution referenced by the
                // selected project, so the project is selected before the command runs.
                this.dte.SelectProjects(project);

                this.CreateExecutor().Execute((uint)Name.LaunchStyleBuilder);

                // The process starts asynchronously, so the test polls for the marker file: at
                // most 50 tries of 100 ms, about five seconds.
                for (int i = 0; i < 50 && !File.Exists(styleBuilder + ".started"); i++)
                {
                    System.Threading.Thread.Sleep(100);
                }

                Assert.True(File.Exists(styleBuilder + ".started"));
            }
        }
    }
}
