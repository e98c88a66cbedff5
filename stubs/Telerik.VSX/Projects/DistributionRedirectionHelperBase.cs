// Stand-in for the VS-extension framework (area: projects): which distribution a project uses,
// whether it is redirected to a copy kept with the solution, and whether it is installed.
using System;
using System.IO;
using System.Linq;
using Telerik.VSX.DistributionListing.DistributionDiscovery;
using Telerik.VSX.Internal;
using Telerik.VSX.Internal.ProjectManagement;

namespace Telerik.VSX.Helpers
{
    public class DistributionRedirectionHelperBase
    {
        public DistributionRedirectionHelperBase(IProjectWrap projectWrap, DistributionSearcher distributionSearcher)
        {
            this.ProjectWrap = projectWrap;
            this.DistributionSearcher = distributionSearcher;
        }

        protected IProjectWrap ProjectWrap { get; private set; }

        protected DistributionSearcher DistributionSearcher { get; private set; }

        /// <summary>The project's identifier assembly reference is a file under the solution's folder.</summary>
        public bool IsDistributionRedirected
        {
            get
            {
                var assembly = this.GetReferencedAssembly();
                var solution = this.ProjectWrap.DteProject.DTE == null ? null : this.ProjectWrap.DteProject.DTE.Solution;
                if (assembly == null || assembly.Type != AssemblyWrapType.Path || solution == null || string.IsNullOrEmpty(solution.FullName))
                {
                    return false;
                }

                var solutionFolder = Path.GetDirectoryName(Path.GetFullPath(solution.FullName)) + Path.DirectorySeparatorChar;
                return Path.GetFullPath(assembly.LoadInformation).StartsWith(solutionFolder, StringComparison.OrdinalIgnoreCase);
            }
        }

        /// <summary>A distribution of the referenced version is installed.</summary>
        public bool IsDistributionInstalled
        {
            get { return this.GetInstalledDistribution() != null; }
        }

        /// <summary>
        /// The redirected reference's path, else the load information of the installed distribution
        /// of the referenced version; null when there is neither.
        /// </summary>
        public string GetMainAssemblyLoadInfo()
        {
            if (this.IsDistributionRedirected)
            {
                return this.GetReferencedAssembly().LoadInformation;
            }

            var installed = this.GetInstalledDistribution();
            return installed == null ? null : installed.GetLoadInformation();
        }

        private DistributionToken GetInstalledDistribution()
        {
            var assembly = this.GetReferencedAssembly();
            if (assembly == null || assembly.AssemblyName == null)
            {
                return null;
            }

            return this.DistributionSearcher.GetDistributions().FirstOrDefault(token => token.Version == assembly.AssemblyName.Version);
        }

        private AssemblyWrap GetReferencedAssembly()
        {
            foreach (var name in this.DistributionSearcher.IdentifierAssemblyNames)
            {
                var reference = this.ProjectWrap.GetAssemblyReference(name);
                if (reference != null)
                {
                    return reference.GetAssemblyReference();
                }
            }

            return null;
        }
    }
}
