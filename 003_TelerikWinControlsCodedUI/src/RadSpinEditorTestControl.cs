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
    /// Test-side wrapper for a numeric spin editor. All four properties are Decimal and can be read
    /// and written.
    /// </summary>
    public class RadSpinEditorTestControl : RadBaseTestControl
    {
        #region Constructor
        public RadSpinEditorTestControl(UITestControl c) : base(c)
        {
            // The control is matched by the ControlType string "WhiteSpace".
            this.SearchProperties.Add(UITestControl.PropertyNames.ControlType,
                "WhiteSpace");
        }
        #endregion

        #region Properties
        /// <summary>
        /// Read/Write decimal property representing the number by which the Value will be incremented or decremented.
        /// </summary>
        public virtual Decimal Increment
        {
            get
            {
                // Unboxing needs a boxed Decimal exactly. A Double or Int32 result throws
                // InvalidCastException even when its value is whole.
                return (Decimal)this.GetPropertyCore(PropertyNames.Increment);
            }
            set
            {
                // The value is sent as a boxed Decimal.
                this.SetPropertyCore(PropertyNames.Increment, value);
            }
        }

        /// <summary>
        /// Read/Write decimal property representing the minimum Value of the numeric editor.
        /// </summary>
        public virtual Decimal Minimum
        {
            get
            {
                // The getter returns a Decimal, whatever type the descriptor map lists.
                return (Decimal)this.GetPropertyCore(PropertyNames.Minimum);
            }
            set
            {
                // This wrapper does not check the value against Maximum, so the order of setting
                // Minimum and Maximum is left to the control.
                this.SetPropertyCore(PropertyNames.Minimum, value);
            }
        }

        /// <summary>
        /// Read/Write decimal property representing the maximum Value of the numeric editor.
        /// </summary>
        public virtual Decimal Maximum
        {
            get
            {
                return (Decimal)this.GetPropertyCore(PropertyNames.Maximum);
            }
            set
            {
                // For example, setting Maximum to 5 while Value is 8 is sent unchanged. Any
                // clamping is up to the control.
                this.SetPropertyCore(PropertyNames.Maximum, value);
            }
        }

        /// <summary>
        /// Read/Write property representing the current inner numeric value of the editor.
        /// </summary>
        public virtual Decimal Value
        {
            get
            {
                // Value is the one entry with Decimal in the map, and the cast here is also
                // Decimal.
                return (Decimal)this.GetPropertyCore(PropertyNames.Value);
            }
            set
            {
                // This wrapper does not keep the value within the Minimum to Maximum range or
                // round it to Increment.
                this.SetPropertyCore(PropertyNames.Value, value);
            }
        }
        #endregion
        #region Overrides
        // This class supports just a few additional properties, and re-uses the rest of the surface from the control type.
        internal static Dictionary<string, UITestPropertyDescriptor> PropertyDescriptors
        {
            get
            {
                // The map is built once on first use and then shared.
                if (propertyDescriptors == null)
                {
                    // Lookups ignore case.
                    propertyDescriptors = new Dictionary<string, UITestPropertyDescriptor>(StringComparer.OrdinalIgnoreCase);

                    propertyDescriptors.Add(PropertyNames.Maximum, new UITestPropertyDescriptor(typeof(Decimal), UITestPropertyAttributes.Readable | UITestPropertyAttributes.Writable));
                    propertyDescriptors.Add(PropertyNames.Minimum, new UITestPropertyDescriptor(typeof(Decimal), UITestPropertyAttributes.Readable | UITestPropertyAttributes.Writable));
                    propertyDescriptors.Add(PropertyNames.Value, new UITestPropertyDescriptor(typeof(Decimal), UITestPropertyAttributes.Readable | UITestPropertyAttributes.Writable));
                    propertyDescriptors.Add(PropertyNames.Increment, new UITestPropertyDescriptor(typeof(Decimal), UITestPropertyAttributes.Readable | UITestPropertyAttributes.Writable));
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
            /// These names are the keys for GetPropertyCore, SetPropertyCore and the descriptor
            /// map.
            /// </summary>
            public static readonly String Maximum = "Maximum";
            public static readonly String Minimum = "Minimum";
            public static readonly String Value = "Value";
            public static readonly String Increment = "Increment";
        }
        #endregion
        private static Dictionary<string, UITestPropertyDescriptor> propertyDescriptors;
    }
}
