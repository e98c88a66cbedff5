/*
 * Wraps a status strip, found as a status bar, so tests can read its fore and back colors and item
 * count and read or change its text. Each property passes its name from the nested PropertyNames
 * class to GetPropertyCore or SetPropertyCore and casts the result to the declared type. A static
 * descriptor table, created on first use and then shared by all instances, records those four
 * names with their types. Only Text is marked writable, which matches the one setter.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualStudio.TestTools.UITesting;
using Microsoft.VisualStudio.TestTools.UITesting.WinControls;
using Microsoft.VisualStudio.TestTools.UITest.Extension;
using Keyboard = Microsoft.VisualStudio.TestTools.UITesting.Keyboard;
using Mouse = Microsoft.VisualStudio.TestTools.UITesting.Mouse;
using System.Drawing;

namespace Telerik.WinControls.CodedUI
{
    public class RadStatusStripTestControl : RadBaseTestControl
    {
        #region Constructor
        public RadStatusStripTestControl(UITestControl c) : base(c)
        {
            // Restricts the search to controls whose control type is StatusBar.
            this.SearchProperties.Add(UITestControl.PropertyNames.ControlType,
                ControlType.StatusBar.Name);
        }
        #endregion

        #region Properties
        public virtual Color ForeColor
        {
            get
            {
                // Unboxed directly to System.Drawing.Color, the type registered for ForeColor in
                // the descriptor table.
                return (Color)this.GetPropertyCore(PropertyNames.ForeColor);
            }
        }

        public virtual Color BackColor
        {
            get
            {
                return (Color)this.GetPropertyCore(PropertyNames.BackColor);
            }
        }

        /// <summary>
        /// Text.
        /// </summary>
        public virtual String Text
        {
            get
            {
                return (String)this.GetPropertyCore(PropertyNames.Text);
            }
            set
            {
                this.SetPropertyCore(PropertyNames.Text, value);
            }
        }

        public virtual Int32 ItemsCount
        {
            get
            {
                // Unboxed directly to Int32, matching the type in the ItemsCount descriptor.
                return (Int32)this.GetPropertyCore(PropertyNames.ItemsCount);
            }
        }
        #endregion
        #region Overrides
        internal static Dictionary<string, UITestPropertyDescriptor> PropertyDescriptors
        {
            get
            {
                if (propertyDescriptors == null)
                {
                    propertyDescriptors = new Dictionary<string, UITestPropertyDescriptor>(StringComparer.OrdinalIgnoreCase);

                    // Keys are literals equal to the PropertyNames values, and with
                    // OrdinalIgnoreCase comparison "forecolor" or "FORECOLOR" finds the same
                    // entry.
                    propertyDescriptors.Add("ForeColor", new UITestPropertyDescriptor(typeof(Color), UITestPropertyAttributes.Readable));
                    propertyDescriptors.Add("BackColor", new UITestPropertyDescriptor(typeof(Color), UITestPropertyAttributes.Readable));
                    propertyDescriptors.Add("Text", new UITestPropertyDescriptor(typeof(String), UITestPropertyAttributes.Readable | UITestPropertyAttributes.Writable));
                    propertyDescriptors.Add("ItemsCount", new UITestPropertyDescriptor(typeof(Int32), UITestPropertyAttributes.Readable));

                }

                // Returns the cached dictionary on every later call.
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
            /// Static readonly strings, so code that queries or filters by name can use these
            /// fields; their values must stay equal to the descriptor keys above.
            /// </summary>
            public static readonly String ForeColor = "ForeColor";
            public static readonly String BackColor = "BackColor";
            public static readonly String Text = "Text";
            public static readonly String ItemsCount = "ItemsCount";
        }
        #endregion
        private static Dictionary<string, UITestPropertyDescriptor> propertyDescriptors;
    }
}
