// Stand-in for the VS-extension framework (area: discovery): the stored description of a
// distribution; its members are added where the discovery needs them (issue 5).
namespace Telerik.VSX.DistributionListing.Serialization
{
    public class DistributionInfo
    {
    }
}
