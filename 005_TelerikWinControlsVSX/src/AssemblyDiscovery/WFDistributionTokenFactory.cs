/*
 * Supplies WinForms naming for distribution tokens: the product code serves as the distribution
 * name, and each token gets a formatted display title.
 */
using Telerik.VSX.DistributionListing.DistributionDiscovery;
using Telerik.VSX.Internal;

namespace Telerik.WinControls.VSX.AssemblyDiscovery
{
    public class WFDistributionTokenFactory : DistributionTokenFactory
    {
        private const string TitleFormatString = "UI for WinForms, v.{0} ({1}) [{2}]";

        public WFDistributionTokenFactory(DistributionSearchInfo searchInfo)
            : base(searchInfo)
        {
        }

        protected override string DistributionName
        {
            get
            {
                return GlobalConstants.RadControlsForWinFormsProductCode;
            }
        }

        protected override string GetDistributionTitle(AssemblyWrap assemblyWrap, DistributionKind kind, DistributionConfiguration configuration)
        {
            // Fills the title in the order version, configuration, kind; version 2014.1.402.40
            // gives "UI for WinForms, v.2014.1.402.40 (…) […]", with the configuration and kind
            // ToString values filling the brackets.
            return string.Format(TitleFormatString, assemblyWrap.AssemblyName.Version, configuration, kind);
        }
    }
}
