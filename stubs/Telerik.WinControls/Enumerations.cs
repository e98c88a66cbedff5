// Stand-in for the controls library (Telerik.WinControls): the enumerations of its
// Telerik.WinControls.Enumerations namespace that the project's files name.
namespace Telerik.WinControls.Enumerations
{
    public enum ToggleState
    {
        Off,
        On,
        Indeterminate
    }

    public enum SortStyle
    {
        None,
        Ascending,
        Descending
    }
}
