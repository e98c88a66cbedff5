namespace Telerik.WinControls.CodedUI
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using Microsoft.VisualStudio.TestTools.UITesting;
    using Microsoft.VisualStudio.TestTools.UITesting.WinControls;
    using Microsoft.VisualStudio.TestTools.UITest.Extension;
    using Keyboard = Microsoft.VisualStudio.TestTools.UITesting.Keyboard;
    using Mouse = Microsoft.VisualStudio.TestTools.UITesting.Mouse;

    /// <summary>
    /// Test-side wrapper for one list item. Its extra properties are read through the
    /// child-property calls, so each value is taken from this item and not from the list that owns
    /// it.
    /// </summary>
    public class RadListDataItemTestControl : RadBaseTestControl
    {
        #region Constructor
        public RadListDataItemTestControl(UITestControl c) : base(c)
        {
            // This ControlType search condition stays on the control for its whole life, so a
            // search through this wrapper only matches list items.
            this.SearchProperties.Add(UITestControl.PropertyNames.ControlType,
                ControlType.ListItem.Name);
        }
        #endregion

        #region Properties
        public virtual string Text
        {
            get
            {
                // The cast throws InvalidCastException when the returned object is not a string. A
                // null result comes back as null.
                return (string)this.GetChildPropertyCore(PropertyNames.Text);
            }
        }

        public virtual Color ForeColor
        {
            get
            {
                // Color is a value type, so a null result throws here instead of giving a default
                // colour.
                return (Color)this.GetChildPropertyCore(PropertyNames.ForeColor);
            }
        }

        /// <summary>
        /// True if the list item is selected, false if not
        /// </summary>
        /// <value>read and write property that returns the boolean value of the selection state of the .NET control</value>
        public virtual Boolean Selected
        {
            get
            {
                // Unboxing needs a boxed Boolean exactly. A null result or any other type throws
                // instead of being read as false.
                return (Boolean)this.GetChildPropertyCore(PropertyNames.Selected);
            }
            set        
            {
                // The value goes out through the child-property path, the same path the getter
                // reads from.
                this.SetChildPropertyCore(PropertyNames.Selected, value);
            }
        }

        /// <summary>
        /// True if the list item has the keyboard focus, false if not
        /// </summary>
        /// <value>Read Only.</value>
        public virtual Boolean Active
        {
            get
            {
                return (Boolean)this.GetChildPropertyCore(PropertyNames.Active);
            }
        }

        /// <summary>
        /// Index of this item in the list
        /// </summary>
        public virtual System.Int32 RowIndex
        {
            get
            {
                // Unboxing needs a boxed Int32 exactly. A long or short value throws even when the
                // number would fit.
                return (System.Int32)this.GetChildPropertyCore(PropertyNames.RowIndex);
            }
        }
        #endregion

        #region Overrides
        // This class supports just a few additional properties, and re-uses the rest of the surface from the control type.
        internal static Dictionary<string, UITestPropertyDescriptor> PropertyDescriptors
        {
            get
            {
                // The map is built on first use and shared by all instances, because the field is
                // static.
                if (propertyDescriptors == null)
                {
                    // Keys are compared with OrdinalIgnoreCase, so "text" and "Text" find the same
                    // descriptor.
                    propertyDescriptors = new Dictionary<string, UITestPropertyDescriptor>(StringComparer.OrdinalIgnoreCase);

                    // Each name may be added only once. A repeated name makes Add throw
                    // ArgumentException and the map is never returned.
                    propertyDescriptors.Add(PropertyNames.Text, new UITestPropertyDescriptor(typeof(String), UITestPropertyAttributes.Readable));
                    propertyDescriptors.Add(PropertyNames.ForeColor, new UITestPropertyDescriptor(typeof(Color), UITestPropertyAttributes.Readable));
                    // Selected is the only entry marked Writable here, which matches the only
                    // property with a setter.
                    propertyDescriptors.Add(PropertyNames.Selected, new UITestPropertyDescriptor(typeof(Boolean), UITestPropertyAttributes.Readable | UITestPropertyAttributes.Writable));
                    propertyDescriptors.Add(PropertyNames.Active, new UITestPropertyDescriptor(typeof(Boolean), UITestPropertyAttributes.Readable));
                    propertyDescriptors.Add(PropertyNames.RowIndex, new UITestPropertyDescriptor(typeof(System.Int32), UITestPropertyAttributes.Readable));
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
            /// These strings are the keys used for both the descriptor map and the property calls,
            /// so renaming one changes both lookups.
            /// </summary>
            public static readonly String Text = "Text";
            public static readonly String ForeColor = "ForeColor";
            public static readonly String Selected = "Selected";
            public static readonly String Active = "Active";
            public static readonly String RowIndex = "RowIndex";            
        }
        #endregion
        private static Dictionary<string, UITestPropertyDescriptor> propertyDescriptors;
    }
}
