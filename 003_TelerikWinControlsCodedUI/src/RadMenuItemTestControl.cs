namespace Telerik.WinControls.CodedUI
{
    using System;
    using System.Collections.Generic;
    using Microsoft.VisualStudio.TestTools.UITesting;
    using Microsoft.VisualStudio.TestTools.UITesting.WinControls;
    using Microsoft.VisualStudio.TestTools.UITest.Extension;
    using Keyboard = Microsoft.VisualStudio.TestTools.UITesting.Keyboard;
    using Mouse = Microsoft.VisualStudio.TestTools.UITesting.Mouse;

    /// <summary>
    /// Test-side wrapper for one menu item. Its values are reached through the child-property
    /// calls.
    /// </summary>
    public class RadMenuItemTestControl : RadBaseTestControl
    {
        #region Constructor
        public RadMenuItemTestControl(UITestControl c) : base(c)
        {
            // The MenuItem type condition keeps searches through this wrapper from matching the
            // menu bar itself.
            this.SearchProperties.Add(UITestControl.PropertyNames.ControlType, ControlType.MenuItem.Name);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets whether the Menu item is checked.
        /// </summary>
        public virtual bool Checked
        {
            get
            {
                // The bool cast throws on a null or non-Boolean result.
                return (bool)this.GetChildPropertyCore(PropertyNames.Checked);
            }
            set
            {
                // Checked is writable here and marked Writable in the descriptor map.
                this.SetChildPropertyCore(PropertyNames.Checked, value);
            }
        }
        /// <summary>
        /// Retrieves if the Menu item is a top level menu.
        /// </summary>
        public virtual bool IsTopLevelMenu
        {
            get
            {
                // Read only. The descriptor map lists it as Readable only.
                return (bool)this.GetChildPropertyCore(PropertyNames.IsTopLevelMenu);
            }
        }

        /// <summary>
        /// Gets or sets the text of the Menu item.
        /// </summary>
        public virtual string Text
        {
            get
            {
                return (string)this.GetChildPropertyCore(PropertyNames.Text);
            }
            set
            {
                // The new text is sent through the same child-property path the getter reads from.
                this.SetChildPropertyCore(PropertyNames.Text, value);
            }
        }

        /// <summary>
        /// Retrieves if a Menu item contanins child nodes.
        /// </summary>
        public virtual Boolean HasChildNodes
        {
            get
            {
                // Unboxing a null or non-Boolean result throws.
                return (Boolean)this.GetChildPropertyCore(PropertyNames.HasChildNodes);
            }
        }

        /// <summary>
        /// Retrieves the number or Item nodes in a MenuItem.
        /// </summary>
        public virtual Int32 ItemsCount
        {
            get
            {
                // The value must be a boxed Int32. A menu item with no children should report 0
                // and not null, or this cast throws.
                return (Int32)this.GetChildPropertyCore(PropertyNames.ItemsCount);
            }
        }
        #endregion
        #region Overrides
         // This class supports just a few additional properties, and re-uses the rest of the surface from the control type.
        internal static Dictionary<string, UITestPropertyDescriptor> PropertyDescriptors
        {
            get
            {
                // The map is created once and reused by all instances, because the field is
                // static.
                if (propertyDescriptors == null)
                {
                    propertyDescriptors = new Dictionary<string, UITestPropertyDescriptor>(StringComparer.OrdinalIgnoreCase);

                    // These keys are literal strings. They must stay spelled like the
                    // PropertyNames fields, although case does not matter because the comparer
                    // ignores it.
                    propertyDescriptors.Add("IsTopLevelMenu", new UITestPropertyDescriptor(typeof(Boolean), UITestPropertyAttributes.Readable));
                    propertyDescriptors.Add("Text", new UITestPropertyDescriptor(typeof(String), UITestPropertyAttributes.Readable | UITestPropertyAttributes.Writable));
                    propertyDescriptors.Add("HasChildNodes", new UITestPropertyDescriptor(typeof(Boolean), UITestPropertyAttributes.Readable));
                    // Adding the same name twice would make Add throw ArgumentException.
                    propertyDescriptors.Add("Checked", new UITestPropertyDescriptor(typeof(Boolean), UITestPropertyAttributes.Readable | UITestPropertyAttributes.Writable));
                    propertyDescriptors.Add("ItemsCount", new UITestPropertyDescriptor(typeof(Int32), UITestPropertyAttributes.Readable));
                }

                return propertyDescriptors;
            }
        }
        #endregion
        #region PropertyNames
        /// <summary>
        /// Nested class used for querying and filtering by
        /// property name. 
        /// </summary>
        public abstract new class PropertyNames : WinControl.PropertyNames
        {
            protected PropertyNames()
            {
            }
            /// <summary>
            /// These names are the keys passed to the child-property calls.
            /// </summary>
            public static readonly String Checked = "Checked";
            public static readonly String IsTopLevelMenu = "IsTopLevelMenu";
            public static readonly String Text = "Text";
            public static readonly String HasChildNodes = "HasChildNodes";
            public static readonly String ItemsCount = "ItemsCount";
        }
        #endregion
        private static Dictionary<string, UITestPropertyDescriptor> propertyDescriptors;
    }
}
