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
    /// Test-side wrapper for a masked edit box. Its properties are read with GetPropertyCore on the
    /// control itself, not through the child-property calls.
    /// </summary>
    public class RadMaskedEditBoxTestControl : RadBaseTestControl
    {
        #region Fields
        /// <summary>
        /// Public and static, so every instance and any outside code share this single map.
        /// </summary>
        public static Dictionary<string, UITestPropertyDescriptor> appPropertiesMap;
        static Dictionary<string, UITestPropertyDescriptor> propertiesMap;
        #endregion
        #region Constructor
        public RadMaskedEditBoxTestControl(UITestControl c) : base(c)
        {
            // The control is matched by the ControlType string "IpAddress". Other masked edit
            // boxes are found only if they report that same type.
            this.SearchProperties.Add(UITestControl.PropertyNames.ControlType,
                "IpAddress");
        }
        #endregion

        #region Properties
        /// <summary> 
        /// The maximum characters that this edit control can hold 
        /// </summary> 
        /// <value>Read Only</value>
        public virtual Int32 MaxLength
        {
            get
            {
                // The value must unbox as Int32 exactly. A null or differently typed result
                // throws.
                return (Int32)this.GetPropertyCore(PropertyNames.MaxLength);
            }
        }

        /// <summary> 
        /// Zero-based starting character index in the edit control of the current text selection 
        /// </summary> 
        /// <value>Read Only</value>
        public virtual Int32 SelectionStart
        {
            get
            {
                // Together with SelectionEnd this marks the selected range. It must unbox as
                // Int32.
                return (Int32)this.GetPropertyCore(PropertyNames.SelectionStart);
            }
        }

        /// <summary> 
        /// The zero-based position of the last character in the current 
        /// selection 
        /// </summary> 
        /// <value>Read Only</value>
        public virtual Int32 SelectionEnd
        {
            get
            {
                // The getter casts the result straight to Int32, whatever type the descriptor map
                // lists.
                return (Int32)this.GetPropertyCore(PropertyNames.SelectionEnd);
            }
        }

        /// <summary> 
        /// The currently selected text in the edit control 
        /// </summary> 
        /// <value>Read Only</value>
        public virtual String SelectedText
        {
            get
            {
                // When nothing is selected the result is whatever the control reports. The cast
                // passes null through without throwing.
                return (String)this.GetPropertyCore(PropertyNames.SelectedText);
            }
        }

        /// <summary> 
        /// The input mask used to limit the type of characters that can be entered in the edit control 
        /// </summary> 
        /// <value>Read Only</value>
        public virtual String Mask
        {
            get
            {
                return (String)this.GetPropertyCore(PropertyNames.Mask);
            }
        }

        /// <summary> 
        /// Indicates whether the text in the edit control is read-only.
        /// Users cannot edit the text in a read-only edit control.
        /// </summary> 
        /// <value>Read Only</value>
        public virtual Boolean ReadOnly
        {
            get
            {
                // Unboxing a null or non-Boolean result throws instead of reading as false.
                return (Boolean)this.GetPropertyCore(PropertyNames.ReadOnly);
            }
        }

        /// <summary> 
        /// The current text in the radEditControl.
        /// </summary> 
        /// <value>Read Only</value>
        public virtual String Text
        {
            get
            {
                // This wrapper has no setter for Text, so tests can read the text here but cannot
                // assign it.
                return (String)this.GetPropertyCore(PropertyNames.Text);
            }
        }
        #endregion

        #region Overrides
        // This class supports just a few additional properties, and re-uses the rest of the surface from the control type.
        internal static Dictionary<string, UITestPropertyDescriptor> PropertyDescriptors
        {
            get
            {
                // The map is built once on first access and then reused by every instance.
                if (propertyDescriptors == null)
                {
                    // Lookups ignore case, because the dictionary uses
                    // StringComparer.OrdinalIgnoreCase.
                    propertyDescriptors = new Dictionary<string, UITestPropertyDescriptor>(StringComparer.OrdinalIgnoreCase);

                    // Each entry pairs a name with a type and access flags. A duplicate name makes
                    // Add throw ArgumentException.
                    propertyDescriptors.Add(PropertyNames.MaxLength, new UITestPropertyDescriptor(typeof(Int32), UITestPropertyAttributes.Readable));
                    propertyDescriptors.Add(PropertyNames.SelectionStart, new UITestPropertyDescriptor(typeof(Int32), UITestPropertyAttributes.Readable));
                    propertyDescriptors.Add(PropertyNames.SelectedText, new UITestPropertyDescriptor(typeof(String), UITestPropertyAttributes.Readable));
                    propertyDescriptors.Add(PropertyNames.Mask, new UITestPropertyDescriptor(typeof(String), UITestPropertyAttributes.Readable));
                    propertyDescriptors.Add(PropertyNames.ReadOnly, new UITestPropertyDescriptor(typeof(Boolean), UITestPropertyAttributes.Readable));
                    propertyDescriptors.Add(PropertyNames.Text, new UITestPropertyDescriptor(typeof(String), UITestPropertyAttributes.Readable | UITestPropertyAttributes.Writable));
                    // SelectionEnd is added last. Dictionary lookups do not depend on the order
                    // entries were added.
                    propertyDescriptors.Add(PropertyNames.SelectionEnd, new UITestPropertyDescriptor(typeof(Int32), UITestPropertyAttributes.Readable));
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
            /// These strings are the keys for both the property calls and the descriptor map.
            /// </summary>
            public static readonly String MaxLength = "MaxLength";
            public static readonly String SelectionStart = "SelectionStart";
            public static readonly String SelectedText = "SelectedText";
            public static readonly String Mask = "Mask";
            public static readonly String ReadOnly = "ReadOnly";
            public static readonly String Text = "Text";
            public static readonly String SelectionEnd = "SelectionEnd";
        }
        #endregion
        private static Dictionary<string, UITestPropertyDescriptor> propertyDescriptors;
    }
}
