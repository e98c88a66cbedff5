/*
 * Decides for each distribution token whether to drop it for the project's target framework. A
 * token is kept when the framework decoded from its version revision falls in the project's band.
 * Old tokens are always kept.
 */
using System;
using System.Collections.Generic;
using Telerik.VSX.DistributionListing.DistributionDiscovery;
using Telerik.VSX.Internal;
using Telerik.VSX.Internal.Helpers;

namespace Telerik.WinControls.VSX.AssemblyDiscovery
{
    internal class WFTargetFrameworkDistributionFilter : TargetFrameworkDistributionFilter
    {
        public WFTargetFrameworkDistributionFilter(Version targetFramework)
            : base(targetFramework)
        {
        }

        public override bool ShouldRemoveItem(IList<DistributionToken> distributions, int itemIndex)
        {
            // Old versions do not store TFM
            if (distributions[itemIndex].Version.Revision > 100)
            {
                return false;
            }

            // Below .NET 4.0, only tokens decoded as .NET 2.0 survive; at 4.0 or higher, only
            // tokens decoded as .NET 4.0 survive.
            if (TargetFramework < TargetFrameworkConstants.Net40Version)
            {
                var itemTFM = TargetFrameworkVersionConverter.FromRevision(distributions[itemIndex].Version.Revision);

                if (itemTFM == TargetFrameworkConstants.Net20Version)
                {
                    return false;
                }
            }

            if (TargetFramework >= TargetFrameworkConstants.Net40Version)
            {
                var itemTFM = TargetFrameworkVersionConverter.FromRevision(distributions[itemIndex].Version.Revision);

                if (itemTFM == TargetFrameworkConstants.Net40Version)
                {
                    return false;
                }
            }

            // Reached for any decoded framework outside the project's band, so such tokens are
            // removed.
            return true;
        }
    }
}
