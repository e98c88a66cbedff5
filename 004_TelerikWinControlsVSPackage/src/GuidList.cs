using System;

namespace Telerik.WinControls.VSPackage
{
    /// <summary>
    /// Contains Guids for the shim.
    /// </summary>
    static class GuidList
    {
        /// <summary>
        /// Package Guid for this Package.
        /// </summary>
        public const string GuidTelerik_WinControls_VSPackagePkgString = "6d4bd4ea-594d-4ddc-bca8-512b6d3c7fa1";
        /// <summary>
        /// Represents the a command set Guid for this shim.
        /// </summary>
        public const string MainCmdSetString = "98f4ba71-c872-4aeb-bd3d-12b7a3cf9923";
        /// <summary>
        /// The command set Guid for this shim.
        /// </summary>
        public static readonly Guid MainCmdSet = new Guid(MainCmdSetString);
    };
}
