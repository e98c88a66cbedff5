/*
 * Covers how WinForms distributions are found and narrowed. WFDistributionSearcher lists
 * registered installs. WFAssemblyFilterer and LatestSupportedAssemblyFilter trim a token list in
 * place by target framework. WFGACBasedDistribution gathers a cache-based distribution's
 * assemblies, and WFDistributionFactory picks the kind of distribution from its input. The
 * assembly cache and assembly loading are replaced by small fakes, so results depend only on the
 * names listed in each test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Telerik.VSX.DistributionListing;
using Telerik.VSX.DistributionListing.DistributionDiscovery;
using Telerik.VSX.DistributionListing.Serialization;
using Telerik.VSX.Helpers;
using Telerik.VSX.Helpers.GlobalAssemblyCache;
using Telerik.VSX.Internal;
using Telerik.WinControls.VSX.AssemblyDiscovery;
using Telerik.WinControls.VSX.TemplateProcessing;
using Xunit;

namespace Tests.VSX
{
    [Collection("Distributions")]
    public class DiscoveryTests
    {
        /// <summary>
        /// Makes a Release MSI token for Telerik.WinControls at the given version, which also
        /// serves as its version string.
        /// </summary>
        private static DistributionToken Token(string version)
        {
            return new DistributionToken(new AssemblyWrap("Telerik.WinControls, Version=" + version), DistributionKind.MSI, DistributionConfiguration.Release, version);
        }

        /// <summary>
        /// With DTE "9.0", only the .20 build of the fake install is found; with "10.0", its .40
        /// build is found too.
        /// </summary>
        [Theory]
        [InlineData("9.0", new[] { "UI for WinForms, v.2015.1.225.20 (Release) [MSI]" })]
        [InlineData("10.0", new[] { "UI for WinForms, v.2015.1.225.20 (Release) [MSI]", "UI for WinForms, v.2015.1.225.40 (Release) [MSI]" })]
        public void SearcherFindsTheRegisteredDistributionsAndSearchesBin40OnlyAboveVS9(string dteVersion, string[] titles)
        {
            using (var distribution = new FakeDistribution("2015.1.225.20", "2015.1.225.40"))
            {
                var found = new WFDistributionSearcher(dteVersion).GetDistributions()
                    .Where(token => token.GetLoadInformation().StartsWith(distribution.InstallDir)).ToList();

                Assert.Equal(titles, found.Select(token => token.Title));
                Assert.Equal(distribution.BinAssembly, found[0].GetLoadInformation());
            }
        }

        /// <summary>
        /// Cases: the build ending in .1104 is kept for 2.0 and 4.5 alike. A .20 build is kept for
        /// 3.5 but not for 4.0. A .40 build is kept for 4.8 but not for 3.5. The .45 build is
        /// dropped for 4.5.
        /// </summary>
        [Theory]
        [InlineData("2012.1.321.1104", "2.0", true)]
        [InlineData("2012.1.321.1104", "4.5", true)]
        [InlineData("2015.1.225.20", "3.5", true)]
        [InlineData("2015.1.225.40", "3.5", false)]
        [InlineData("2015.1.225.40", "4.8", true)]
        [InlineData("2015.1.225.20", "4.0", false)]
        [InlineData("2015.1.225.45", "4.5", false)]
        public void TargetFrameworkFilterKeepsOldBuildsAndThoseOfTheProjectsFramework(string version, string targetFramework, bool kept)
        {
            // Two equal tokens go in, yet a kept version leaves a count of 1, so the filter also
            // drops duplicates.
            var distributions = new List<DistributionToken> { Token(version), Token(version) };

            new WFAssemblyFilterer(new Version(targetFramework)).ApplyTo(distributions);

            Assert.Equal(kept ? 1 : 0, distributions.Count);
        }

        [Fact]
        public void LatestSupportedFilterPicksTheLatestAfterTheFrameworkFilter()
        {
            // With framework 4.0, the .20 build drops out, leaving 2015.1.225.40 and
            // 2014.3.1104.40; the later of the two is picked.
            var distributions = new List<DistributionToken> { Token("2015.1.225.40"), Token("2015.2.300.20"), Token("2014.3.1104.40") };

            new LatestSupportedAssemblyFilter(new Version(4, 0)).ApplyTo(distributions);

            Assert.Equal(new Version("2015.1.225.40"), distributions.Single().Version);
        }

        [Theory]
        [InlineData(true, new[] { "Telerik.WinControls.Analytics 2015.1.225.40", "EQATEC.Analytics.Monitor 1.0.0.0" })]
        [InlineData(false, new string[0])]
        public void GacDistributionKeepsTheReferencedAnalyticsMonitorAndSameVersionTelerikWindows(bool withAnalytics, string[] expectedExtras)
        {
            // The analytics assembly (001) references the monitor stand-in, 1.0.0.0; the controls stand-in references none.
            var cache = new FakeCache
            {
                "Telerik.WinControls, Version=2015.1.225.40",
                "Telerik.WinControls.UI, Version=2015.1.225.40",
                "Telerik.Windows.Zip, Version=2015.1.225.40",
                "Telerik.Windows.Zip, Version=2014.1.1.40",
                "Other, Version=2015.1.225.40",
                "Unrelated, Version=1.0.0.0",
            };
            if (withAnalytics)
            {
                cache.Add("Telerik.WinControls.Analytics, Version=2015.1.225.40");
            }

            cache.Add("EQATEC.Analytics.Monitor, Version=1.0.0.0");
            cache.Add("EQATEC.Analytics.Monitor, Version=3.1.0.0");
            // Besides the distribution's own assemblies, Telerik.Windows.Zip appears only at the
            // distribution's version, never at 2014.1.1.40, and Unrelated never appears.
            var info = new DistributionInfo { AdditionalAssemblyNames = { "EQATEC.Analytics.Monitor", "Telerik.Windows" } };
            var distribution = new WFGACBasedDistribution("Telerik.WinControls, Version=2015.1.225.40", cache, cache, info, new FakeReflection());

            var names = distribution.Items.Select(item => item.AssemblyWrap.AssemblyName.Name + " " + item.AssemblyWrap.AssemblyName.Version);
            var own = new[] { "Telerik.WinControls 2015.1.225.40", "Telerik.WinControls.UI 2015.1.225.40", "Telerik.Windows.Zip 2015.1.225.40", "Other 2015.1.225.40" };
            Assert.Equal(own.Concat(expectedExtras), names);
        }

        [Fact]
        public void FactoryMakesTheWinFormsGacDistributionForANameAndAFolderDistributionForAPath()
        {
            var factory = new WFDistributionFactory();

            // A full assembly name gives the cache-based kind. A file path gives a distribution of
            // the assemblies in that folder, in this case the one the fake writes plus the one
            // added here.
            Assert.IsType<WFGACBasedDistribution>(factory.GetDistribution("Telerik.WinControls, Version=2015.1.225.40"));
            using (var distribution = new FakeDistribution("2015.1.225.40", register: false))
            {
                FakeDistribution.WriteAssembly(System.IO.Path.GetDirectoryName(distribution.BinAssembly), "Telerik.WinControls.UI", "2015.1.225.40");
                var items = factory.GetDistribution(distribution.BinAssembly).Items;
                Assert.Equal(new[] { "Telerik.WinControls", "Telerik.WinControls.UI" }, items.Select(item => item.AssemblyWrap.AssemblyName.Name));
            }
        }

        /// <summary>
        /// Each entry is an assembly display name standing in for a file; GetAssemblyName just
        /// parses it back into an AssemblyName.
        /// </summary>
        private class FakeCache : List<string>, IAssemblyCacheInterface, IAssemblyLoader
        {
            public IEnumerable<string> GetAssemblyFiles()
            {
                return this;
            }

            public AssemblyName GetAssemblyName(string assemblyFile)
            {
                return new AssemblyName(assemblyFile);
            }
        }

        /// <summary>
        /// Names starting with the analytics assembly's name load the assembly of TraceMonitor;
        /// every other name loads the assembly of ControlTraceMonitor.
        /// </summary>
        private class FakeReflection : IReflectionWrapper
        {
            public Assembly LoadAssembly(string assemblyFullName)
            {
                return assemblyFullName.StartsWith("Telerik.WinControls.Analytics")
                    ? typeof(Telerik.WinControls.Analytics.TraceMonitor).Assembly
                    : typeof(Telerik.WinControls.ControlTraceMonitor).Assembly;
            }
        }
    }
}
