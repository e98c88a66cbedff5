// Stand-in for the VS-extension framework (area: discovery): a distribution whose assemblies are
// in the global assembly cache, read through an injectable cache and loader.
using System;
using System.Reflection;
using Telerik.VSX.DistributionListing.Serialization;
using Telerik.VSX.Helpers.GlobalAssemblyCache;
using Telerik.VSX.Internal;

namespace Telerik.VSX.DistributionListing
{
    public class GACBasedDistribution : Distribution
    {
        public GACBasedDistribution(string rootAssemblyFullName, DistributionInfo distributionInfo)
            : this(rootAssemblyFullName, null, null, distributionInfo)
        {
        }

        public GACBasedDistribution(string rootAssemblyFullName, IAssemblyCacheInterface assemblyCache, IAssemblyLoader assemblyLoader, DistributionInfo distributionInfo)
            : base(new AssemblyWrap(rootAssemblyFullName), distributionInfo)
        {
            this.AssemblyCache = assemblyCache;
            this.AssemblyLoader = assemblyLoader;
        }

        protected IAssemblyCacheInterface AssemblyCache { get; private set; }

        protected IAssemblyLoader AssemblyLoader { get; private set; }

        protected virtual bool CheckIsAssemblyAdditional(AssemblyName assemblyName, DistributionInfo distributionInfo)
        {
            throw new NotImplementedException("stand-in: filled by issue 5");
        }

        protected override void PopulateItems(DistributionItemList items)
        {
            throw new NotImplementedException("stand-in: filled by issue 5");
        }
    }
}
