/*
 * Refines a GAC-based distribution for WinForms in two ways. When deciding whether an assembly is
 * additional, it narrows the base answer so that Telerik.Windows assemblies count only at the root
 * assembly's exact version. After the base fills the item list, it keeps only the EQATEC monitor
 * items whose version matches the one referenced by the analytics assembly, or else by a
 * WinControls assembly. The reflection wrapper used for loading can be injected; otherwise it is
 * created on first use.
 */
using System;
using System.Linq;
using System.Reflection;
using Telerik.VSX.DistributionListing;
using Telerik.VSX.DistributionListing.Serialization;
using Telerik.VSX.Helpers;
using Telerik.VSX.Helpers.GlobalAssemblyCache;
using Telerik.VSX.Internal;

namespace Telerik.WinControls.VSX.AssemblyDiscovery
{
    public class WFGACBasedDistribution : GACBasedDistribution
    {
        private IReflectionWrapper reflectionWrapper;

        protected internal WFGACBasedDistribution(string rootAssemblyFullName, DistributionInfo distributionInfo)
            : base(rootAssemblyFullName, distributionInfo)
        {
        }

        protected internal WFGACBasedDistribution(string rootAssemblyFullName, IAssemblyCacheInterface assemblyCache, IAssemblyLoader assemblyLoader, DistributionInfo distributionInfo, IReflectionWrapper reflectionWrapper = null)
            : base(rootAssemblyFullName, assemblyCache, assemblyLoader, distributionInfo)
        {
            this.reflectionWrapper = reflectionWrapper;
        }

        private IReflectionWrapper ReflectionWrapper
        {
            get
            {
                if (reflectionWrapper == null)
                {
                    reflectionWrapper = new ReflectionWrapper();
                }

                return reflectionWrapper;
            }
        }

        protected override bool CheckIsAssemblyAdditional(AssemblyName assemblyName, DistributionInfo distributionInfo)
        {
            var isAdditional = base.CheckIsAssemblyAdditional(assemblyName, distributionInfo);
            var isActuallyAdditional = false;

            if (isAdditional)
            {
                // The prefix test ignores case. Additional assemblies outside this prefix pass
                // through unchanged.
                var isTelerikAssembly = assemblyName.FullName.StartsWith("Telerik.Windows", System.StringComparison.InvariantCultureIgnoreCase);
                if (isTelerikAssembly)
                {
                    // Version equality compares all four parts, so 2014.1.402.40 matches only
                    // 2014.1.402.40 and not 2014.1.402.
                    isActuallyAdditional = assemblyName.Version == this.RootAssembly.AssemblyName.Version;
                }
                else
                {
                    isActuallyAdditional = true;
                }
            }

            return isActuallyAdditional;
        }

        protected override void PopulateItems(DistributionItemList items)
        {
            // Filtering must run after the base fills the list, because it reads and removes
            // entries from it.
            base.PopulateItems(items);

            FilterEqatecItems(items);
        }

        private void FilterEqatecItems(DistributionItemList items)
        {
            var eqatecItems = items
                            .Where(item => item.AssemblyWrap.AssemblyName.ToString().StartsWith("EQATEC.Analytics.Monitor"))
                            .ToList();

            if (eqatecItems.Count == 0)
            {
                return;
            }

            Version referencedEqatecVersion = null;

            // The analytics name is checked first because it also begins with Telerik.WinControls;
            // this way the analytics assembly is preferred whenever it is present.
            if (items.Any(item => item.AssemblyWrap.AssemblyName.ToString().StartsWith("Telerik.WinControls.Analytics")))
            {
                referencedEqatecVersion = GetReferencedEqatecAssemblyVersion("Telerik.WinControls.Analytics", items);
            }
            else if (items.Any(item => item.AssemblyWrap.AssemblyName.ToString().StartsWith("Telerik.WinControls")))
            {
                referencedEqatecVersion = GetReferencedEqatecAssemblyVersion("Telerik.WinControls", items);
            }

            // When neither assembly is present, or no monitor reference is found, the required
            // version stays null, and every monitor item that has a version is then removed.
            RemoveIncompatibleEqatecItems(referencedEqatecVersion, items, eqatecItems);
        }

        private Version GetReferencedEqatecAssemblyVersion(string assemblyName, DistributionItemList items)
        {
            var item = items.FirstOrDefault(x => x.AssemblyWrap.AssemblyName.ToString().StartsWith(assemblyName));

            // The item is non-null here because the caller first confirmed with Any that an item
            // with the same prefix exists. Loading the assembly gives access to its reference
            // list.
            var analyticsAssembly = ReflectionWrapper.LoadAssembly(item.AssemblyWrap.AssemblyName.FullName);

            var referencedAssemblies = analyticsAssembly.GetReferencedAssemblies();
            var referencedEqatec = referencedAssemblies.FirstOrDefault(
                reference => reference.Name.StartsWith(ConfigurationConstants.WinFormsEqatecAssemblyName));

            if (referencedEqatec != null)
            {
                return referencedEqatec.Version;
            }
            else
            {
                return null;
            }
        }

        private void RemoveIncompatibleEqatecItems(Version requiredVersion, DistributionItemList items, System.Collections.Generic.IList<IDistributionItem> allEqatecItems)
        {
            // Iterates the separate monitor list rather than items itself, so removing from items
            // inside the loop doesn't disturb the enumeration.
            foreach (var eqatecItem in allEqatecItems)
            {
                if (eqatecItem.AssemblyWrap.AssemblyName.Version != requiredVersion)
                {
                    items.Remove(eqatecItem);
                }
            }
        }
    }
}
