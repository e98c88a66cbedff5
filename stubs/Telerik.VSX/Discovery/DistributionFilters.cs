// Stand-in for the VS-extension framework (area: discovery): the shared distribution filters
// (duplicates, latest only, update check, distinct assemblies, the project's current assembly).
using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.VSX.WizardEngine;

namespace Telerik.VSX.DistributionListing.DistributionDiscovery
{
    /// <summary>Removes a distribution of the same version, kind and configuration as an earlier one.</summary>
    public class DistinctDistributionFilter : IDistributionFilter
    {
        public void ApplyTo(IList<DistributionToken> distributions)
        {
            RemoveLaterDuplicates(distributions, token => token.Version + "|" + token.Kind + "|" + token.Configuration);
        }

        internal static void RemoveLaterDuplicates(IList<DistributionToken> distributions, Func<DistributionToken, string> key)
        {
            var seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < distributions.Count; i++)
            {
                if (!seen.Add(key(distributions[i])))
                {
                    distributions.RemoveAt(i--);
                }
            }
        }
    }

    /// <summary>Keeps only the first distribution of the highest version.</summary>
    public class LatestOnlyAssemblyFilter : IDistributionFilter
    {
        public void ApplyTo(IList<DistributionToken> distributions)
        {
            if (distributions.Count == 0)
            {
                return;
            }

            var latest = distributions.Aggregate((best, token) => token.Version > best.Version ? token : best);
            distributions.Clear();
            distributions.Add(latest);
        }
    }

    /// <summary>Removes a distribution whose assembly (load information) an earlier one has.</summary>
    public class DistinctAssemblyWrapFilterer : IDistributionFilter
    {
        public void ApplyTo(IList<DistributionToken> distributions)
        {
            DistinctDistributionFilter.RemoveLaterDuplicates(distributions, token => token.GetLoadInformation());
        }
    }

    /// <summary>The update check compares with the latest distinct distribution.</summary>
    public class UpdateCheckerAssemblyFilter : CompositeFilter
    {
        private readonly List<IDistributionFilter> filters = new List<IDistributionFilter>
        {
            new DistinctDistributionFilter(),
            new LatestOnlyAssemblyFilter()
        };

        protected override List<IDistributionFilter> Filters
        {
            get { return this.filters; }
        }
    }

    /// <summary>Keeps the distributions of the version the project references (all when it references none).</summary>
    public abstract class CurrentlyUsedAssemblyFilter : IDistributionFilter
    {
        protected CurrentlyUsedAssemblyFilter(WizardContext context)
        {
            this.Context = context;
        }

        protected WizardContext Context { get; private set; }

        protected abstract string MainAssemblyName { get; }

        public void ApplyTo(IList<DistributionToken> distributions)
        {
            var reference = this.Context.Project == null ? null : this.Context.Project.GetAssemblyReference(this.MainAssemblyName);
            if (reference == null)
            {
                return;
            }

            var version = reference.GetAssemblyReference().AssemblyName.Version;
            for (int i = distributions.Count - 1; i >= 0; i--)
            {
                if (distributions[i].Version != version)
                {
                    distributions.RemoveAt(i);
                }
            }
        }
    }
}
