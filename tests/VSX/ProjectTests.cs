using System.IO;
using Telerik.WinControls.VSX.Helpers;
using Telerik.WinControls.VSX.UserSettings;
using VisualStudio.StandIn;
using VSLangProj;
using Xunit;

namespace Tests.VSX
{
    /// <summary>
    /// FakeDistribution writes registry keys and SavedUserSettings moves the shared settings file,
    /// so tests in this collection must not run at the same time as the others.
    /// </summary>
    [Collection("Distributions")]
    public class ProjectTests
    {
        /// <summary>
        /// Held in constants because the InlineData attribute arguments below must be compile-time
        /// constants.
        /// </summary>
        private const string CSharp = ProjectStandIn.CSharpProjectKind;
        private const string VisualBasic = ProjectStandIn.VisualBasicProjectKind;
        /// <summary>
        /// The path of the controls assembly this test run loads; adding it as a reference is what
        /// makes a project reference the controls.
        /// </summary>
        private static readonly string ControlsAssembly = typeof(Telerik.WinControls.ControlTraceMonitor).Assembly.Location;
        private static readonly string Folder = Path.GetTempPath();

        /// <summary>
        /// The first two rows are the supported case. Each later row changes exactly one thing from
        /// it: an unlisted project kind, a flavor GUID ahead of the kind, a library output, or a
        /// missing controls or WinForms reference. Every one of those rows expects an unsupported
        /// project.
        /// </summary>
        [Theory]
        [InlineData(CSharp, null, prjOutputType.prjOutputTypeWinExe, true, true, true)]
        [InlineData(VisualBasic, null, prjOutputType.prjOutputTypeWinExe, true, true, true)]
        [InlineData("{F2A71F9B-5D33-465A-A702-920D77279786}", null, prjOutputType.prjOutputTypeWinExe, true, true, false)]
        [InlineData(CSharp, "{4D628B5B-2FBC-4AA6-8C16-197242AEB884}", prjOutputType.prjOutputTypeWinExe, true, true, false)]
        [InlineData(CSharp, "{68B1623D-7FB9-47D8-8664-7ECEA3297D4F}", prjOutputType.prjOutputTypeWinExe, true, true, false)]
        [InlineData(CSharp, null, prjOutputType.prjOutputTypeLibrary, true, true, false)]
        [InlineData(CSharp, null, prjOutputType.prjOutputTypeWinExe, false, true, false)]
        [InlineData(CSharp, null, prjOutputType.prjOutputTypeWinExe, true, false, false)]
        public void IsSupportedProjectNeedsAWinFormsCSharpOrVBApplicationReferencingTheControls(string kind, string flavor, prjOutputType outputType, bool controls, bool winForms, bool supported)
        {
            var project = new ProjectStandIn("App", Path.Combine(Folder, "App.csproj"), kind) { OutputType = outputType };
            // A flavored project lists the flavor first and the base kind second, so both rows
            // with a flavor still carry the C# kind.
            project.ProjectTypeGuids = flavor == null ? new[] { kind } : new[] { flavor, kind };
            if (controls)
            {
                project.VSProject.References.Add(ControlsAssembly);
            }

            if (winForms)
            {
                project.VSProject.References.Add("System.Windows.Forms");
            }

            Assert.Equal(supported, new ProjectWrap(project).IsSupportedProject);
        }

        /// <summary>
        /// The first row has the builder file beside a registered distribution of the referenced
        /// version. Each later row flips one of those three conditions and expects no path.
        /// </summary>
        [Theory]
        [InlineData(true, true, true, true)]
        [InlineData(false, true, true, false)]
        [InlineData(true, false, true, false)]
        [InlineData(true, true, false, false)]
        public void StyleBuilderPathIsBesideAnInstalledDistributionOfTheReferencedVersion(bool installedByMsi, bool sameVersion, bool withBuilder, bool found)
        {
            // The settings file is moved aside first and restored last, so the test starts from
            // default settings.
            using (new SavedUserSettings())
            using (var distribution = new FakeDistribution("2015.1.225.40", register: installedByMsi))
            {
                // An unregistered distribution can only be found through the user's last selected
                // misc assembly, which the test stores here.
                if (!installedByMsi)
                {
                    new UserSettings().LastSelectedMiscAssembly = distribution.BinAssembly;
                }

                string builder = Path.Combine(Path.GetDirectoryName(distribution.BinAssembly), "VisualStyleBuilder.exe");
                if (withBuilder)
                {
                    // An empty file is enough for the builder's path to be expected.
                    File.WriteAllText(builder, string.Empty);
                }

                var dte = new DTEStandIn("12.0");
                var project = dte.Solution.AddProject(ProjectStandIn.WinFormsApplication("App", Folder));
                // The other reference has the same name but version 2015.1.225.41, one build after
                // the distribution's, and it lives in an "Other" folder inside the install folder.
                project.VSProject.References.Add(sameVersion ? distribution.BinAssembly : FakeDistribution.WriteAssembly(Path.Combine(distribution.InstallDir, "Other"), "Telerik.WinControls", "2015.1.225.41"));

                Assert.Equal(found ? builder : null, new ProjectWrap(project).StyleBuilderPath);
            }
        }

        /// <summary>
        /// A project counts only when it references the controls and its target framework falls in
        /// the range. The 3.5 library is matched by a range that ends at 3.5.
        /// </summary>
        [Fact]
        public void ProjectSearcherFindsProjectsUsingTheControlsByTargetFramework()
        {
            var dte = new DTEStandIn("12.0");
            dte.Solution.AddProject(ProjectStandIn.WinFormsApplication("App", Folder)).VSProject.References.Add(ControlsAssembly);
            var library = dte.Solution.AddProject(ProjectStandIn.ClassLibrary("Lib", Folder, ".NETFramework,Version=v3.5"));
            // The searcher is created before Lib gets its reference. The third assertion shows it
            // sees that later change.
            var searcher = new ProjectSearcher(dte.Solution);

            Assert.True(searcher.CheckIfProjectsExist(new System.Version(4, 0), new System.Version(4, 8)));
            Assert.False(searcher.CheckIfProjectsExist(new System.Version(2, 0), new System.Version(3, 5)));
            library.VSProject.References.Add(ControlsAssembly);
            Assert.True(searcher.CheckIfProjectsExist(new System.Version(2, 0), new System.Version(3, 5)));
        }

        [Fact]
        public void ProjectWrapFactoryWrapsTheFirstSelectedProjectOrTheProjectOfTheSelectedItem()
        {
            var dte = new DTEStandIn("12.0");
            var app = dte.Solution.AddProject(ProjectStandIn.WinFormsApplication("App", Folder));
            var library = dte.Solution.AddProject(ProjectStandIn.ClassLibrary("Lib", Folder));
            var factory = ProjectWrapFactory.Instance;

            // Lib is selected first, so it is the project that gets wrapped even though App is
            // also selected.
            dte.SelectProjects(library, app);
            Assert.Same(library, factory.GetForFirstSelectedProject(dte).DteProject);
            // This replaces the selection with a folder item of App, so the owning project is
            // wrapped. The factory accepts either the DTE or a service provider.
            dte.SelectProjectItems(app.ProjectItems.AddFolder("Forms"));
            Assert.Same(app, factory.GetForFirstSelectedProject(new DteServiceProvider(dte)).DteProject);
            dte.ClearSelection();
            Assert.Null(factory.GetForFirstSelectedProject(dte));
        }
    }

    /// <summary>The host's services: the DTE and, when given, the menu command service.</summary>
    public class DteServiceProvider : System.IServiceProvider
    {
        private readonly DTEStandIn dte;

        public DteServiceProvider(DTEStandIn dte)
        {
            this.dte = dte;
        }

        /// <summary>
        /// Counts every GetService call, whatever type is asked for.
        /// </summary>
        public int Requests { get; private set; }

        public System.ComponentModel.Design.IMenuCommandService CommandService { get; set; }

        public object GetService(System.Type serviceType)
        {
            this.Requests++;
            return serviceType == typeof(EnvDTE.DTE) ? this.dte : serviceType == typeof(System.ComponentModel.Design.IMenuCommandService) ? this.CommandService : null;
        }
    }
}
