/*
 * Provides one shared product-info instance for WinForms, built once from the product name, code
 * and icon. Callers reach it through Get, since the constructor is private.
 */
using Telerik.VSX.Internal.ProjectManagement;

namespace Telerik.WinControls.VSX.Helpers
{
    internal class WFProductInfo : global::Telerik.VSX.Helpers.ProductInfo
    {
        private static WFProductInfo instance = new WFProductInfo();

        public static global::Telerik.VSX.Helpers.ProductInfo Get()
        {
            return WFProductInfo.instance;
        }

        private WFProductInfo()
            : base(
                  GlobalConstants.RadControlsForWinFormsProductName,
                  GlobalConstants.RadControlsForWinFormsProductCode,
                  ProjectResources.ProductIcon)    
        {
        }

        /// <summary>
        /// Reports the product directory name as the solution directory; that name has the same
        /// value as the product code.
        /// </summary>
        public override string SolutionDirectory
        {
            get
            {
                return GlobalConstants.SolutionDistributionProductDirectoryName;
            }
        }
    }
}
