using System;
using System.ComponentModel.Design;
using System.IO;
using Microsoft.VisualStudio.Shell;
using Telerik.WinControls.VSPackage;
using Tests.VSX;
using VisualStudio.StandIn;
using Xunit;
using Name = Telerik.WinControls.VSPackage.CommandIds.CommandName;

namespace Tests.VSPackage
{
    [Collection("Distributions")]
    public class CommandStateControllerTests
    {
        private readonly DTEStandIn dte = new DTEStandIn("17.0");

        /// <summary>A WinForms application on the controls and a class library without them, in one solution.</summary>
        private readonly ProjectStandIn app;
        private readonly ProjectStandIn library;

        /// <summary>
        /// Projects are only created here; which of them the solution holds, and which one is
        /// selected, is left to each test. Only the application is given a reference to the
        /// controls assembly.
        /// </summary>
        public CommandStateControllerTests()
        {
            string folder = Path.Combine(Path.GetTempPath(), "VSPackageTests");
            this.app = ProjectStandIn.WinFormsApplication("App", folder);
            this.app.VSProject.References.Add("Telerik.WinControls, Version=1.0.0.0");
            this.library = ProjectStandIn.ClassLibrary("Library", folder);
        }

        /// <summary>Queries the command's status as the package does; it starts disabled and shown.</summary>
        private OleMenuCommand Query(Name name, EnvDTE.DTE dte, Guid commandSet)
        {
            // A command that starts disabled and visible shows any change: a true Enabled or a
            // false Visible can only come from the controller. The invoke handler is empty because
            // only status is queried.
            var command = new OleMenuCommand(delegate { }, new CommandID(commandSet, (int)name)) { Enabled = false, Visible = true };
            new CommandStateController().UpdateCommandState(command, dte);
            return command;
        }

        /// <summary>
        /// Uses the shared DTE and the package's main command set.
        /// </summary>
        private OleMenuCommand Query(Name name)
        {
            return this.Query(name, this.dte, GuidList.MainCmdSet);
        }

        [Fact]
        public void WithoutDteOrForAnotherCommandSetTheCommandIsLeftAsItIs()
        {
            OleMenuCommand noDte = this.Query(Name.LaunchToolboxConfigurator, null, GuidList.MainCmdSet);
            OleMenuCommand foreign = this.Query(Name.LaunchToolboxConfigurator, this.dte, Guid.NewGuid());

            // Both commands keep their starting flags, so the controller touched neither of them.
            Assert.False(noDte.Enabled);
            Assert.True(noDte.Visible);
            Assert.False(foreign.Enabled);
            Assert.True(foreign.Visible);
        }

        [Fact]
        public void ToolboxConfiguratorIsOfferedWithoutASolution()
        {
            // No project is added, so the solution is empty.
            OleMenuCommand command = this.Query(Name.LaunchToolboxConfigurator);

            Assert.True(command.Enabled);
            Assert.True(command.Visible);
        }

        /// <summary>
        /// Cases: CreateProject is offered even for a solution with only the library.
        /// UpgradeProject is offered only when the solution holds the controls app.
        /// ConfigureProject and AddRadFormContext stay hidden without a selection, even when the
        /// app is present. In every case the two flags move together.
        /// </summary>
        [Theory]
        [InlineData((uint)Name.CreateProject, false, true)]
        [InlineData((uint)Name.UpgradeProject, true, true)]
        [InlineData((uint)Name.UpgradeProject, false, false)]
        [InlineData((uint)Name.ConfigureProject, true, false)]
        [InlineData((uint)Name.AddRadFormContext, true, false)]
        public void WithNoProjectSelectedOnlyCreateAndTheSolutionsUpgradeAreOffered(uint id, bool solutionUsesControls, bool offered)
        {
            // Only one project is added and none is selected.
            this.dte.Solution.AddProject(solutionUsesControls ? this.app : this.library);

            OleMenuCommand command = this.Query((Name)id);

            Assert.Equal(offered, command.Enabled);
            Assert.Equal(offered, command.Visible);
        }

        /// <summary>
        /// Among the cases, ConvertProject is offered only for the library. The configure and
        /// add-form commands are offered only for the app. CreateProject and UpgradeProject are
        /// offered for both, while UpgradeProjectContext is offered only for the app. The style
        /// builder is offered for neither, since neither project references a distribution that has
        /// it.
        /// </summary>
        [Theory]
        [InlineData((uint)Name.CreateProject, true, true)]
        [InlineData((uint)Name.ConvertProject, false, true)]
        [InlineData((uint)Name.ConvertProjectContext, false, true)]
        [InlineData((uint)Name.ConfigureProject, true, false)]
        [InlineData((uint)Name.ConfigureProjectContext, true, false)]
        [InlineData((uint)Name.UpgradeProject, true, true)]
        [InlineData((uint)Name.UpgradeProjectContext, true, false)]
        [InlineData((uint)Name.AddRadForm, true, false)]
        [InlineData((uint)Name.AddRadRibbonForm, true, false)]
        [InlineData((uint)Name.AddShapedForm, true, false)]
        [InlineData((uint)Name.AddRadAboutBox, true, false)]
        [InlineData((uint)Name.AddRadFormContext, true, false)]
        [InlineData((uint)Name.AddRadRibbonFormContext, true, false)]
        [InlineData((uint)Name.AddShapedFormContext, true, false)]
        [InlineData((uint)Name.AddRadAboutBoxContext, true, false)]
        [InlineData((uint)Name.LaunchStyleBuilder, false, false)]
        public void WithAProjectSelectedTheProjectDecides(uint id, bool offeredForControlsApp, bool offeredForPlainLibrary)
        {
            this.dte.Solution.AddProject(this.app);
            this.dte.Solution.AddProject(this.library);

            // Both queries run against the same solution; only the selection changes, so any
            // difference comes from the selected project.
            this.dte.SelectProjects(this.app);
            OleMenuCommand forApp = this.Query((Name)id);
            this.dte.SelectProjects(this.library);
            OleMenuCommand forLibrary = this.Query((Name)id);

            // Putting both flags in arrays checks Enabled and Visible in a single assert.
            Assert.Equal(new[] { offeredForControlsApp, offeredForControlsApp }, new[] { forApp.Enabled, forApp.Visible });
            Assert.Equal(new[] { offeredForPlainLibrary, offeredForPlainLibrary }, new[] { forLibrary.Enabled, forLibrary.Visible });
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void StyleBuilderIsOfferedWhenFoundBesideTheReferencedDistribution(bool installed)
        {
            using (var distribution = new FakeDistribution("3.1.4.40"))
            {
                if (installed)
                {
                    // An empty file with the builder's name beside the distribution's assembly is
                    // enough for the command to be offered.
                    File.WriteAllText(Path.Combine(Path.GetDirectoryName(distribution.BinAssembly), "VisualStyleBuilder.exe"), string.Empty);
                }

                ProjectStandIn project = this.dte.Solution.AddProject(ProjectStandIn.WinFormsApplication("StyledApp", distribution.InstallDir));
                project.VSProject.References.Add(distribution.BinAssembly);
                this.dte.SelectProjects(project);

                OleMenuCommand command = this.Query(Name.LaunchStyleBuilder);

                Assert.Equal(installed, command.Enabled);
                Assert.Equal(installed, command.Visible);
            }
        }
    }
}
