// Stand-in for the VS-extension framework (area: discovery): a distribution with its root
// assembly and the list of its items (assemblies).
using System.Collections.Generic;
using Telerik.VSX.DistributionListing.Serialization;
using Telerik.VSX.Internal;

namespace Telerik.VSX.DistributionListing
{
    public interface IDistributionItem
    {
        AssemblyWrap AssemblyWrap { get; }
    }

    public class DistributionItem : IDistributionItem
    {
        public DistributionItem(AssemblyWrap assemblyWrap)
        {
            this.AssemblyWrap = assemblyWrap;
        }

        public AssemblyWrap AssemblyWrap { get; private set; }
    }

    public class DistributionItemList : List<IDistributionItem>
    {
    }

    public abstract class Distribution
    {
        private DistributionItemList items;

        protected Distribution(AssemblyWrap rootAssembly, DistributionInfo distributionInfo)
        {
            this.RootAssembly = rootAssembly;
            this.DistributionInfo = distributionInfo;
        }

        public AssemblyWrap RootAssembly { get; private set; }

        public DistributionInfo DistributionInfo { get; private set; }

        public DistributionItemList Items
        {
            get
            {
                if (this.items == null)
                {
                    this.items = new DistributionItemList();
                    this.PopulateItems(this.items);
                }

                return this.items;
            }
        }

        protected abstract void PopulateItems(DistributionItemList items);
    }
}
