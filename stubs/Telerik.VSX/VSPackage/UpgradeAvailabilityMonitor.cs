// Stand-in for the VS-extension framework (area: VS package): offers the upgrade when an opened
// solution uses an older distribution than the newest found.
using System;
using System.Collections.Generic;
using Telerik.VSX.DistributionListing.DistributionDiscovery;

namespace Telerik.VSX.VSPackage
{
    public class UpgradeAvailabilityMonitor
    {
        public UpgradeAvailabilityMonitor(IList<DistributionToken> distributions, IServiceProvider serviceProvider, string productName)
        {
            this.Distributions = distributions;
            this.ServiceProvider = serviceProvider;
            this.ProductName = productName;
        }

        public event EventHandler UpdateRequested;

        public IList<DistributionToken> Distributions { get; private set; }

        public IServiceProvider ServiceProvider { get; private set; }

        public string ProductName { get; private set; }
    }
}
