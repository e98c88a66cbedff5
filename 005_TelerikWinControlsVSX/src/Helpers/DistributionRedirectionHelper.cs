using Telerik.VSX.DistributionListing.DistributionDiscovery;
using Telerik.VSX.Helpers;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.WinControls.VSX.AssemblyDiscovery;

namespace Telerik.WinControls.VSX.Helpers
{
    /// <summary>
    /// Wraps functionality for updating the redirected assemblies.
    /// </summary>
    public class DistributionRedirectionHelper : DistributionRedirectionHelperBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DistributionRedirectionHelper" /> class.
        /// </summary>
        /// <param name="projectWrap">The project wrap.</param>
        /// <param name="dteVersion">The dte version.</param>
        public DistributionRedirectionHelper(IProjectWrap projectWrap, string dteVersion)
            : base(projectWrap, new WFDistributionSearcher(dteVersion))
        {
        }
    }
}
