// Stand-in for the VS-extension framework (area: VS package): offers the upgrade when an opened
// solution uses an older distribution than the newest found.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EnvDTE;
using Telerik.VSX.DistributionListing.DistributionDiscovery;
using VSLangProj;

namespace Telerik.VSX.VSPackage
{
    public class UpgradeAvailabilityMonitor
    {
        private readonly SolutionEvents solutionEvents;

        /// <summary>Listens for the host's solutions being opened.</summary>
        public UpgradeAvailabilityMonitor(IList<DistributionToken> distributions, IServiceProvider serviceProvider, string productName)
        {
            this.Distributions = distributions;
            this.ServiceProvider = serviceProvider;
            this.ProductName = productName;

            var dte = serviceProvider.GetService(typeof(DTE)) as DTE;
            if (dte != null)
            {
                this.solutionEvents = dte.Events.SolutionEvents;
                this.solutionEvents.Opened += () => this.CheckSolution(dte.Solution);
            }
        }

        public event EventHandler UpdateRequested;

        public IList<DistributionToken> Distributions { get; private set; }

        public IServiceProvider ServiceProvider { get; private set; }

        public string ProductName { get; private set; }

        /// <summary>
        /// The projects referencing a distribution's assembly in an older version than the newest
        /// distribution found are listed to the user; accepting raises UpdateRequested.
        /// </summary>
        private void CheckSolution(Solution solution)
        {
            DistributionToken newest = this.Distributions.OrderByDescending(d => d.Version).FirstOrDefault();
            if (newest == null)
            {
                return;
            }

            var assemblyNames = new HashSet<string>(this.Distributions.Select(d => d.AssemblyWrap.AssemblyName.Name), StringComparer.OrdinalIgnoreCase);
            var outdated = new List<string>();
            foreach (Project project in solution.Projects)
            {
                var vsProject = project.Object as VSProject;
                if (vsProject != null && vsProject.References.Cast<Reference>().Any(r => assemblyNames.Contains(r.Name) && new Version(r.Version) < newest.Version))
                {
                    outdated.Add(project.Name);
                }
            }

            if (outdated.Count == 0)
            {
                return;
            }

            string text = string.Format("{0} {1} is available. These projects use an older version: {2}. Upgrade them now?",
                this.ProductName, newest.Version, string.Join(", ", outdated));
            if (MessageBox.Show(text, this.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
            {
                this.UpdateRequested?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
