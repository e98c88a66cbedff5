// Stand-in for the VS-extension framework (area: settings): a product's name, code and icon.
using System.Drawing;

namespace Telerik.VSX.Helpers
{
    public abstract class ProductInfo
    {
        protected ProductInfo(string productName, string productCode, Icon productIcon)
        {
            this.ProductName = productName;
            this.ProductCode = productCode;
            this.ProductIcon = productIcon;
        }

        public string ProductName { get; private set; }

        public string ProductCode { get; private set; }

        public Icon ProductIcon { get; private set; }

        public abstract string SolutionDirectory { get; }
    }
}
