// Stand-in for the VS-extension framework (area: discovery): one distribution found on the machine,
// with how it was installed and its build configuration.
using System;
using Telerik.VSX.Internal;

namespace Telerik.VSX.DistributionListing.DistributionDiscovery
{
    public enum DistributionKind
    {
        MSI,
        SX,
        GAC,
        Misc
    }

    public enum DistributionConfiguration
    {
        Release
    }

    public class DistributionToken
    {
        public DistributionToken(AssemblyWrap assemblyWrap, DistributionKind kind, DistributionConfiguration configuration, string title)
        {
            this.AssemblyWrap = assemblyWrap;
            this.Kind = kind;
            this.Configuration = configuration;
            this.Title = title;
        }

        public AssemblyWrap AssemblyWrap { get; private set; }

        public DistributionKind Kind { get; private set; }

        public DistributionConfiguration Configuration { get; private set; }

        public string Title { get; private set; }

        public Version Version
        {
            get { return this.AssemblyWrap.AssemblyName.Version; }
        }

        public string GetLoadInformation()
        {
            return this.AssemblyWrap.LoadInformation;
        }

        public override string ToString()
        {
            return this.Title;
        }
    }
}
