/*
 * Each test builds ProjectConfigurationTypeSelector over a context and reads the PreWizardData of
 * one wizard: configure, convert, upgrade or new project. Most flags come back as the strings
 * "True" and "False". ShouldAddDistributionToSolution is compared with a boolean false, and
 * Net35TargetFramework with a Version.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Telerik.WinControls.VSX.ProjectConfigurators;
using Telerik.WizardFramework;
using VisualStudio.StandIn;
using Xunit;

namespace Tests.VSX.Wizards
{
    /// <summary>The pre-wizard data each wizard starts with, built by ProjectConfigurationTypeSelector.</summary>
    [Collection("Distributions")]
    public class WizardDataTests : IDisposable
    {
        /// <summary>
        /// A new host per test, because some tests add references and projects or recreate the
        /// solution.
        /// </summary>
        private readonly WizardHost host = new WizardHost();

        public void Dispose()
        {
            host.Dispose();
        }

        private ProjectConfigurationTypeSelector Selector(ProjectStandIn project)
        {
            // The project is wrapped by ProjectWrapFactory, as the packages do it.
            return new ProjectConfigurationTypeSelector(host.Context(project));
        }

        private static object Value(IPropertyDataDictionary data, string key)
        {
            return data[key].Value;
        }

        [Fact]
        public void ConfigureStartsFromTheInstalledDistributionTheProjectReferences()
        {
            host.App.VSProject.References.Add(host.Distribution.Bin40Assembly);

            var data = Selector(host.App).ProjectConfiguration().PreWizardData;

            // The path of the referenced Bin40 assembly is what the configure wizard starts from.
            Assert.Equal(host.Distribution.Bin40Assembly, Value(data, "MainAssemblyLoadInformation"));
            Assert.Equal(WizardHost.DteVersion, Value(data, "DteVersion"));
            Assert.Equal(false, Value(data, "ShouldAddDistributionToSolution"));
        }

        [Fact]
        public void ConvertMayAddTheDistributionToTheSolutionUnlessItsFolderPathIsTooLong()
        {
            var data = Selector(host.App).ProjectConversion().PreWizardData;
            Assert.Equal("True", Value(data, "CanAddDistributionToSolution"));
            Assert.Equal(string.Empty, Value(data, "SuppressSolutionDistributionReason"));

            // Recreating the solution under a 160-character folder name makes its path long enough
            // to suppress adding the distribution, and the reason text contains "160".
            host.Dte.Solution.Create(Path.Combine(WizardHost.SolutionFolder, new string('d', 160)), "Solution");
            data = Selector(host.App).ProjectConversion().PreWizardData;
            Assert.Equal("False", Value(data, "CanAddDistributionToSolution"));
            Assert.Contains("160", (string)Value(data, "SuppressSolutionDistributionReason"));
        }

        /// <summary>
        /// Rows: a single framework family shows its own page and toolbox update, with the toolbox
        /// page and no validation page. Both families show both pages with the validation page and
        /// no toolbox update. No family shows only the validation page.
        /// </summary>
        [Theory]
        [InlineData(true, false, "True", "False", "True", "False", "True", "False")]
        [InlineData(false, true, "False", "True", "False", "True", "True", "False")]
        [InlineData(true, true, "True", "True", "False", "False", "False", "True")]
        [InlineData(false, false, "False", "False", "False", "False", "False", "True")]
        public void UpgradeShowsAPagePerFrameworkFamilyAndTheToolboxOnlyForOne(bool net20, bool net40, string show20, string show40, string toolbox20, string toolbox40, string toolboxPage, string validationPage)
        {
            if (net40)
            {
                host.App.VSProject.References.Add(host.Distribution.Bin40Assembly);
            }

            // Lib targets 3.5, so its Bin reference stands for the 2.0 family.
            var library = host.Dte.Solution.AddProject(ProjectStandIn.ClassLibrary("Lib", WizardHost.SolutionFolder, ".NETFramework,Version=v3.5"));
            if (net20)
            {
                library.VSProject.References.Add(host.Distribution.BinAssembly);
            }

            // The given dictionary is merged in, as the "Extra" assertion shows.
            var data = Selector(host.App).ProjectUpgrade(new PropertyDataDictionary { { "Extra", PropertyData.Create("given") } }).PreWizardData;

            Assert.Equal(new[] { show20, show40, toolbox20, toolbox40, toolboxPage, validationPage }, new[]
            {
                Value(data, "ShouldShowNet20Page"), Value(data, "ShouldShowNet40Page"), Value(data, "ShouldUpdateToolBoxWithNet20"),
                Value(data, "ShouldUpdateToolBoxWithNet40"), Value(data, "ShouldShowUpdateToolBoxPage"), Value(data, "UseValidationPage")
            });
            Assert.Equal("given", Value(data, "Extra"));
            Assert.Equal(new Version(3, 5), Value(data, "Net35TargetFramework"));
        }

        [Fact]
        public void NewProjectStartsWithNoReferencesAndNoSolutionDistributionWhileTheSolutionIsUnsaved()
        {
            var dte = new DTEStandIn(WizardHost.DteVersion);
            // A context with no project, over a DTE whose solution was never created, targeting
            // 4.8.
            var context = new Telerik.WinControls.VSX.Helpers.WFWizardContext(null, new DteServiceProvider(dte), new Version(4, 8));

            var data = new ProjectConfigurationTypeSelector(context).NewProject().PreWizardData;

            Assert.Empty((IList<string>)Value(data, "SelectedAssemblyReferences"));
            Assert.Equal("False", Value(data, "CanAddDistributionToSolution"));
        }
    }
}
