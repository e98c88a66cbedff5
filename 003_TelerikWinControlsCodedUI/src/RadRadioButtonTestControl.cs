/*
 * Wraps a radio button so tests can read whether it is checked and read or change its text. The
 * constructor adds a control-type search condition, and the properties read and write through
 * GetPropertyCore and SetPropertyCore by name. A lazily built static table declares IsChecked as
 * read-only and Text as readable and writable.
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

    public class RadRadioButtonTestControl : RadBaseTestControl
    {
        #region Constructor
        public RadRadioButtonTestControl(UITestControl c) : base(c)
        {
            // The control type is given as the literal string "RadioButton" rather than taken from
            // ControlType, so matching depends on that exact text.
            this.SearchProperties.Add(UITestControl.PropertyNames.ControlType, "RadioButton");
        }
        #endregion

        #region Properties
        /// <summary>
        /// Has no setter, in line with the Readable-only descriptor registered for IsChecked.
        /// </summary>
        public virtual Boolean IsChecked
        {
            get
            {
                return (Boolean)this.GetPropertyCore(PropertyNames.IsChecked);
            }
        }

        public virtual string Text
        {
            get
            {
                return (string)this.GetPropertyCore(PropertyNames.Text);
            }
            set
            {
                this.SetPropertyCore(PropertyNames.Text, value);
            }
        }
        #endregion
        #region Overrides
        internal static Dictionary<string, UITestPropertyDescriptor> PropertyDescriptors
        {
            get
            {
                // Built only while the static field is still null, so the table is created once
                // and shared by all instances.
                if (propertyDescriptors == null)
                {
                    propertyDescriptors = new Dictionary<string, UITestPropertyDescriptor>(StringComparer.OrdinalIgnoreCase);

                    // Keys here are string literals, so renaming a field in PropertyNames would
                    // not change them; the two must be edited together.
                    propertyDescriptors.Add("IsChecked", new UITestPropertyDescriptor(typeof(Boolean), UITestPropertyAttributes.Readable));
                    propertyDescriptors.Add("Text", new UITestPropertyDescriptor(typeof(String), UITestPropertyAttributes.Readable | UITestPropertyAttributes.Writable));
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
            public static readonly String IsChecked = "IsChecked";
            public static readonly String Text = "Text";
        }
        #endregion
        private static Dictionary<string, UITestPropertyDescriptor> propertyDescriptors;
    }
}
