// Stand-in for the VS-extension framework (area: discovery): a distribution whose assemblies are
// in the global assembly cache, read through an injectable cache and loader: the assemblies with
// the root assembly's version and public key token, and the additional ones its info names.
using System;
using System.Linq;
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
            this.AssemblyCache = assemblyCache ?? new AssemblyCache();
            this.AssemblyLoader = assemblyLoader ?? new AssemblyLoader();
        }

        protected IAssemblyCacheInterface AssemblyCache { get; private set; }

        protected IAssemblyLoader AssemblyLoader { get; private set; }

        /// <summary>An assembly named (or name-prefixed) in the distribution info's additional names.</summary>
        protected virtual bool CheckIsAssemblyAdditional(AssemblyName assemblyName, DistributionInfo distributionInfo)
        {
            return distributionInfo != null && distributionInfo.AdditionalAssemblyNames
                .Any(name => assemblyName.Name.StartsWith(name, StringComparison.OrdinalIgnoreCase));
        }

        protected override void PopulateItems(DistributionItemList items)
        {
            var root = this.RootAssembly.AssemblyName;
            var rootToken = KeyToken(root);

            foreach (var file in this.AssemblyCache.GetAssemblyFiles())
            {
                var name = this.AssemblyLoader.GetAssemblyName(file);
                bool isOwn = name.Version == root.Version && KeyToken(name) == rootToken;
                if (isOwn || this.CheckIsAssemblyAdditional(name, this.DistributionInfo))
                {
                    items.Add(new DistributionItem(new AssemblyWrap(name.FullName)));
                }
            }
        }

        private static string KeyToken(AssemblyName name)
        {
            return BitConverter.ToString(name.GetPublicKeyToken() ?? new byte[0]);
        }
    }

    /// <summary>A distribution kept in a folder: the assemblies beside its root assembly file.</summary>
    public class FolderBasedDistribution : Distribution
    {
        public FolderBasedDistribution(string rootAssemblyPath, DistributionInfo distributionInfo)
            : base(new AssemblyWrap(rootAssemblyPath), distributionInfo)
        {
        }

        protected override void PopulateItems(DistributionItemList items)
        {
            var folder = System.IO.Path.GetDirectoryName(this.RootAssembly.LoadInformation);
            foreach (var file in System.IO.Directory.GetFiles(folder, "*.dll").OrderBy(f => f, StringComparer.OrdinalIgnoreCase))
            {
                items.Add(new DistributionItem(new AssemblyWrap(file)));
            }
        }
    }
}
