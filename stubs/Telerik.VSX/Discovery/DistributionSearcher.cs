// Stand-in for the VS-extension framework (area: discovery): finds the installed distributions of
// a product and makes a token for each through the product's token factory.
using System;
using System.Collections.Generic;
using System.IO;
using Telerik.VSX.Internal;

namespace Telerik.VSX.DistributionListing.DistributionDiscovery
{
    public abstract class DistributionSearcher
    {
        protected abstract DistributionSearchInfo SearchInfo { get; }

        internal abstract DistributionTokenFactory DistributionTokenFactory { get; }

        internal virtual string LastSelectedMiscDistributionPath
        {
            get { return null; }
        }

        internal IList<string> IdentifierAssemblyNames
        {
            get { return this.SearchInfo.DistributionIdentifierAssemblyNames; }
        }

        /// <summary>
        /// The distributions installed under the product's registry key (an identifier assembly
        /// in one of the binary folders of an install folder, MSI), then the one at the
        /// last-selected misc path (an identifier assembly file, or a folder holding one; Misc).
        /// </summary>
        public IList<DistributionToken> GetDistributions()
        {
            var searchInfo = this.SearchInfo;
            var tokens = new List<DistributionToken>();

            foreach (var installDir in InstallDirsReader.Read(searchInfo.ProductInstallationKeyName))
            {
                foreach (var folderName in searchInfo.BinaryFileFolderNames)
                {
                    this.AddTokens(tokens, Path.Combine(installDir, folderName), DistributionKind.MSI);
                }
            }

            var miscPath = this.LastSelectedMiscDistributionPath;
            if (!string.IsNullOrEmpty(miscPath))
            {
                if (File.Exists(miscPath))
                {
                    if (searchInfo.DistributionIdentifierAssemblyNames.Exists(name => string.Equals(name, Path.GetFileNameWithoutExtension(miscPath), StringComparison.OrdinalIgnoreCase)))
                    {
                        tokens.Add(this.DistributionTokenFactory.CreateToken(new AssemblyWrap(Path.GetFullPath(miscPath)), DistributionKind.Misc, DistributionConfiguration.Release));
                    }
                }
                else
                {
                    this.AddTokens(tokens, miscPath, DistributionKind.Misc);
                }
            }

            return tokens;
        }

        private void AddTokens(List<DistributionToken> tokens, string folder, DistributionKind kind)
        {
            foreach (var assemblyName in this.SearchInfo.DistributionIdentifierAssemblyNames)
            {
                var file = Path.Combine(folder, assemblyName + ".dll");
                if (File.Exists(file))
                {
                    tokens.Add(this.DistributionTokenFactory.CreateToken(new AssemblyWrap(Path.GetFullPath(file)), kind, DistributionConfiguration.Release));
                }
            }
        }

        private class InstallDirsReader : Helpers.Registry
        {
            public static List<string> Read(string productKeyName)
            {
                return GetInstallDirsForKey(productKeyName);
            }
        }
    }
}
