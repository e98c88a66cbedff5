// Stand-in for the Coded UI engine's Windows Forms and HTML test controls
// (Microsoft.VisualStudio.TestTools.UITesting.WinControls and .HtmlControls).
using System;
using System.Collections.Generic;

namespace Microsoft.VisualStudio.TestTools.UITesting.WinControls
{
    public class WinControl : UITestControl
    {
        public WinControl(UITestControl searchLimitContainer) : base(searchLimitContainer)
        {
        }

        protected override Dictionary<string, bool> GetValidSearchProperties()
        {
            Dictionary<string, bool> valid = base.GetValidSearchProperties();
            valid.Add(PropertyNames.ControlName, true);
            valid.Add(PropertyNames.AccessibleName, true);
            return valid;
        }

        public new abstract class PropertyNames : UITestControl.PropertyNames
        {
            protected PropertyNames() { }

            public static readonly string ControlName = "ControlName";
            public static readonly string AccessibleName = "AccessibleName";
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
