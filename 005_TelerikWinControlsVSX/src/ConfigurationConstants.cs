using Telerik.VSX;

namespace Telerik.WinControls.VSX
{
    /// <summary>
    /// Names and limits used by the WinForms tooling.
    /// </summary>
    internal class ConfigurationConstants : global::Telerik.VSX.ConfigurationConstants
    {
        /// <summary>
        /// The main assembly name of the WinControls distribution.
        /// </summary>
        public const string WinControlsAssemblyName = "Telerik.WinControls";

        /// <summary>
        /// The main assembly file name of the WinControls distribution.
        /// </summary>
        public const string WinControlsAssemblyFileName = "Telerik.WinControls.dll";

        /// <summary>
        /// The name of the WinForms assembly.
        /// </summary>
        public const string WinFormsAssemblyName = "System.Windows.Forms";

        /// <summary>
        /// The executable filename of the VisualStyleBuilder tool.
        /// </summary>
        public const string StyleBuilderExecutableFileName = "VisualStyleBuilder.exe";

        /// <summary>
        /// The name of the EQATEC assembly.
        /// </summary>
        public const string WinFormsEqatecAssemblyName = "EQATEC.Analytics.Monitor";

        /// <summary>
        /// The name of the Telerik Analytics assembly, included in WinForms.
        /// </summary>
        public const string WinControlsTelerikAnalyticsAssemblyName = "Telerik.WinControls.Analytics";

        /// <summary>
        /// Equals 160 characters.
        /// </summary>
        public const int MaxAllowedSolutionDirectoryLength = 160;
    }
}
