// Stand-in for the VS-extension framework (area: settings): the shared constant holders a product
// extends with its own names.
namespace Telerik.VSX
{
    public class ConfigurationConstants
    {
    }

    public class GlobalConstants
    {
    }
}
