// Stand-in for the Coded UI engine's Windows Forms and HTML test controls
// (Microsoft.VisualStudio.TestTools.UITesting.WinControls and .HtmlControls).
namespace Microsoft.VisualStudio.TestTools.UITesting.WinControls
{
    public class WinControl : UITestControl
    {
        /// <summary>
        /// Unlike the Coded UI WinControl, whose constructor sets TechnologyName to MSAA, this
        /// stub's constructor only passes the container on.
        /// </summary>
        public WinControl(UITestControl searchLimitContainer) : base(searchLimitContainer)
        {
        }

        public new abstract class PropertyNames : UITestControl.PropertyNames
        {
            protected PropertyNames() { }
        }
    }

    public class WinEdit : WinControl
    {
        public WinEdit(UITestControl searchLimitContainer) : base(searchLimitContainer)
        {
            SearchProperties.Add(UITestControl.PropertyNames.ControlType, ControlType.Edit.Name);
        }

        public new abstract class PropertyNames : WinControl.PropertyNames
        {
            protected PropertyNames() { }

            public static readonly string Text = "Text";
        }
    }
}

namespace Microsoft.VisualStudio.TestTools.UITesting.HtmlControls
{
    public class HtmlControl : UITestControl
    {
        public HtmlControl(UITestControl searchLimitContainer) : base(searchLimitContainer)
        {
        }
    }
}
