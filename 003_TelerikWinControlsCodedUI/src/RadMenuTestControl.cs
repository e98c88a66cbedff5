/*
 * Wraps a menu bar so tests can read its item count, whether it has child nodes, and its text. The
 * constructor narrows the search to the menu-bar control type. Each getter reads a named value
 * through GetPropertyCore, and a static descriptor table declares the type and read access of
 * those same three names. The keys in that table and the strings in the nested PropertyNames class
 * describe the same properties, so they must be changed together.
 */
namespace Telerik.WinControls.CodedUI
{
    using System;
    using System.Collections.Generic;
    using Microsoft.VisualStudio.TestTools.UITesting;
    using Microsoft.VisualStudio.TestTools.UITesting.WinControls;
    using Microsoft.VisualStudio.TestTools.UITest.Extension;
    using Keyboard = Microsoft.VisualStudio.TestTools.UITesting.Keyboard;
    using Mouse = Microsoft.VisualStudio.TestTools.UITesting.Mouse;

    public class RadMenuTestControl : RadBaseTestControl
    {
        #region Constructor
        public RadMenuTestControl(UITestControl c) : base(c)
        {
            // Adds a control-type condition to the inherited search properties, so only menu-bar
            // controls match this wrapper.
            this.SearchProperties.Add(UITestControl.PropertyNames.ControlType, ControlType.MenuBar.Name);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Retrieves the number or Items in a Menu.
        /// </summary>
        public virtual int ItemsCount
        {
            get
            {
                // The returned object is unboxed straight to int, which matches the Int32 type
                // declared for ItemsCount in the descriptor table.
                return (int)this.GetPropertyCore(PropertyNames.ItemsCount);
            }
        }

        /// <summary>
        /// Retrieves if a Menu item contanins child nodes.
        /// </summary>
        public virtual bool HasChildNodes
        {
            get
            {
                return (bool)this.GetPropertyCore(PropertyNames.HasChildNodes);
            }
        }

        /// <summary>
        /// Retrieves the text associated with a menu item.
        /// </summary>
        public virtual string Text
        {
            get
            {
                // Calls ToString on the returned object instead of casting it, so the result is
                // whatever text form that object gives.
                return this.GetPropertyCore(PropertyNames.Text).ToString();
            }
        }
        #endregion
        #region Overrides
        internal static Dictionary<string, UITestPropertyDescriptor> PropertyDescriptors
        {
            get
            {
                // Built on first access and then kept in the static field, so every instance of
                // this class shares one table.
                if (propertyDescriptors == null)
                {
                    propertyDescriptors = new Dictionary<string, UITestPropertyDescriptor>(StringComparer.OrdinalIgnoreCase);

                    propertyDescriptors.Add("ItemsCount", new UITestPropertyDescriptor(typeof(Int32), UITestPropertyAttributes.Readable));
                    propertyDescriptors.Add("HasChildNodes", new UITestPropertyDescriptor(typeof(Boolean), UITestPropertyAttributes.Readable));
                    propertyDescriptors.Add("Text", new UITestPropertyDescriptor(typeof(String), UITestPropertyAttributes.Readable));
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
            public static readonly String ItemsCount = "ItemsCount";
            public static readonly String HasChildNodes = "HasChildNodes";
            public static readonly String Text = "Text";
        }
        #endregion
        private static Dictionary<string, UITestPropertyDescriptor> propertyDescriptors;
    }
}
