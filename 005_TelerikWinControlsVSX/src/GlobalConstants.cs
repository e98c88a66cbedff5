/*
 * Holds the WinForms product identifiers used across the extension: display names, the product
 * code used for tokens, update checks and solution folders, and the installation key names used in
 * searches.
 */
namespace Telerik.WinControls.VSX
{
    internal class GlobalConstants : global::Telerik.VSX.GlobalConstants
    {
        public const string WinControlsVsExtensionsProductName = "Telerik WinForms VSExtensions";
        public const string RadControlsForWinFormsProductCode = "RCWF";
        public const string SolutionDistributionProductDirectoryName = "RCWF";
        public const string RadControlsForWinFormsProductName = "Telerik UI for WinForms";
        public const string RadControlsForWinFormsProductKeyName = "RadControlsForWinForms";
        public const string RadControlsForWinFormsAssemblyFoldersExKeyName = "RadControls for WinForms";
    }
}
