/*
 * Configures distribution discovery for WinForms. The search info and the token factory are each
 * created on first access and then cached. The token factory is built from SearchInfo, so both
 * share one search info object. The last selected misc path is read from a new WFConfiguration on
 * every access.
 */
using Telerik.VSX.DistributionListing.DistributionDiscovery;

namespace Telerik.WinControls.VSX.AssemblyDiscovery
{
    internal class WFDistributionSearcher : DistributionSearcher
    {
        private readonly string dteVersion;
        private DistributionSearchInfo searchInfo;
        private WFDistributionTokenFactory distributionTokenFactory;

        public WFDistributionSearcher(string dteVersion)
        {
            this.dteVersion = dteVersion;
        }

        internal DistributionSearchInfo PredefinedDistributionSearchInfo
        {
            get
            {
                if (searchInfo == null)
                {
                    searchInfo = new DistributionSearchInfo
                    {
                        ProductInstallationKeyName = GlobalConstants.RadControlsForWinFormsProductKeyName,

                        BinaryFileFolderNames = { "Bin" },
                        DistributionIdentifierAssemblyNames = { ConfigurationConstants.WinControlsAssemblyName }
                    };

                    // Compares the DTE version as a System.Version. "10.0" is greater than "9.0"
                    // and adds the Bin40 folder, while "9.0" keeps only Bin. A DTE version string
                    // that Version cannot parse throws here.
                    if (new System.Version(dteVersion) > new System.Version("9.0"))
                    {
                        searchInfo.BinaryFileFolderNames.Add("Bin40");
                    }
                }

                return searchInfo;
            }
        }

        internal override string LastSelectedMiscDistributionPath
        {
            get { return new WFConfiguration().LastSelectedMiscAssembly; }
        }

        internal WFDistributionTokenFactory SpecificDistributionTokenFactory
        {
            get
            {
                if (distributionTokenFactory == null)
                {
                    distributionTokenFactory = new WFDistributionTokenFactory(SearchInfo);
                }

                return distributionTokenFactory;
            }
        }

        internal override DistributionTokenFactory DistributionTokenFactory
        {
            get
            {
                return SpecificDistributionTokenFactory;
            }
        }

        protected override DistributionSearchInfo SearchInfo
        {
            get { return PredefinedDistributionSearchInfo; }
        }
    }
}
