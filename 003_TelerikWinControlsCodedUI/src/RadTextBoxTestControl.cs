/*
 * Wraps a text box found by control type Edit and exposes, all as getters, its line count, maximum
 * length, selection range and selected text, its password and read-only flags, and the text
 * itself. Each getter calls GetPropertyCore with a name from the nested PropertyNames and casts or
 * unboxes the result. PropertyDescriptors is keyed by the same PropertyNames constants, so
 * changing a constant changes both the requested name and its descriptor key.
 */
#region Using Directives

using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Windows.Input;
using Microsoft.VisualStudio.TestTools.UITest.Extension; 

using Microsoft.VisualStudio.TestTools.UITesting;
using Microsoft.VisualStudio.TestTools.UITesting.WinControls;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Microsoft.VisualStudio.TestTools.UITest.Extension;
using Keyboard = Microsoft.VisualStudio.TestTools.UITesting.Keyboard;
using Mouse = Microsoft.VisualStudio.TestTools.UITesting.Mouse;
using MouseButtons = System.Windows.Forms.MouseButtons;

#endregion

namespace Telerik.WinControls.CodedUI
{
    #region RadTextBoxTestControl
    public class RadTextBoxTestControl : RadBaseTestControl
    {
        public static Dictionary<string, UITestPropertyDescriptor> appPropertiesMap;
        private static Dictionary<string, UITestPropertyDescriptor> propertiesMap;
        public RadTextBoxTestControl(UITestControl c)
            : base(c)
        {
            // Only elements whose control type is Edit match.
            SearchProperties.Add(UITestControl.PropertyNames.ControlType, ControlType.Edit.Name);
        }
        #region Properties
        public virtual int LineCount
        {
            get
            {
                // Unboxed to int, so a null or non-int reply throws.
                return ((int)GetPropertyCore(RadTextBoxTestControl.PropertyNames.LineCount));
            }
        }
        public virtual int MaxLength
        {
            get
            {
                return ((int)GetPropertyCore(RadTextBoxTestControl.PropertyNames.MaxLength));
            }
        }
        public virtual int SelectionStart
        {
            get
            {
                // SelectionStart and SelectionEnd are fetched in separate calls, so a selection
                // that changes between them can give a mismatched pair.
                return ((int)GetPropertyCore(RadTextBoxTestControl.PropertyNames.SelectionStart));
            }
        }
        public virtual int SelectionEnd
        {
            get
            {
                return ((int)GetPropertyCore(RadTextBoxTestControl.PropertyNames.SelectionEnd));
            }
        }
        public virtual string SelectionText
        {
            get
            {
                // A plain cast: null passes through unchanged, while a non-string value throws
                // InvalidCastException.
                return ((string)GetPropertyCore(RadTextBoxTestControl.PropertyNames.SelectionText));
            }
        }
        public virtual bool IsPassword
        {
            get
            {
                // Unboxed to bool, so a null reply throws NullReferenceException.
                return ((bool)GetPropertyCore(RadTextBoxTestControl.PropertyNames.IsPassword));
            }
        }
        public virtual bool ReadOnly
        {
            get
            {
                return ((bool)GetPropertyCore(RadTextBoxTestControl.PropertyNames.ReadOnly));
            }
        }
        public virtual string Text
        {
            get
            {
                return ((string)GetPropertyCore(RadTextBoxTestControl.PropertyNames.Text));
            }
        }
        #endregion
        /// <summary>Groups the property names that are used as string constants for the GetProperty and SetProperty methods.</summary>
        public abstract class PropertyNames : WinControl.PropertyNames
        {
            // Initializes a new instance of the PropertyNames class.
            protected PropertyNames()
            {
            }
            /// <summary>
            /// These constants are declared in a different order from the getters. Only their
            /// string values matter, since they serve as the keys below.
            /// </summary>
            public static readonly string LineCount = "LineCount";
            public static readonly string MaxLength = "MaxLength";
            public static readonly string SelectionStart = "SelectionStart";
            public static readonly string SelectionText = "SelectionText";
            public static readonly string IsPassword = "IsPassword";
            public static readonly string ReadOnly = "ReadOnly";
            public static readonly string Text = "Text";
            public static readonly string SelectionEnd = "SelectionEnd";
        }
        internal static Dictionary<string, UITestPropertyDescriptor> PropertyDescriptors
        {
            get
            {
                if ((propertyDescriptors == null))
                {
                    // Created once and cached. Keys compare ignoring case, and Add throws
                    // ArgumentException on a duplicate key, so every constant must differ from the
                    // others even when case is ignored.
                    propertyDescriptors = new Dictionary<string, UITestPropertyDescriptor>(StringComparer.OrdinalIgnoreCase);
                    propertyDescriptors.Add(RadTextBoxTestControl.PropertyNames.LineCount, new UITestPropertyDescriptor(typeof(int), UITestPropertyAttributes.Readable));
                    propertyDescriptors.Add(RadTextBoxTestControl.PropertyNames.MaxLength, new UITestPropertyDescriptor(typeof(int), UITestPropertyAttributes.Readable));
                    propertyDescriptors.Add(RadTextBoxTestControl.PropertyNames.SelectionStart, new UITestPropertyDescriptor(typeof(int), UITestPropertyAttributes.Readable));
                    propertyDescriptors.Add(RadTextBoxTestControl.PropertyNames.SelectionText, new UITestPropertyDescriptor(typeof(string), UITestPropertyAttributes.Readable));
                    propertyDescriptors.Add(RadTextBoxTestControl.PropertyNames.IsPassword, new UITestPropertyDescriptor(typeof(bool), UITestPropertyAttributes.Readable));
                    propertyDescriptors.Add(RadTextBoxTestControl.PropertyNames.ReadOnly, new UITestPropertyDescriptor(typeof(bool), UITestPropertyAttributes.Readable));
                    // Text is the only entry marked writable.
                    propertyDescriptors.Add(RadTextBoxTestControl.PropertyNames.Text, new UITestPropertyDescriptor(typeof(string), UITestPropertyAttributes.Readable | UITestPropertyAttributes.Writable));
                    propertyDescriptors.Add(RadTextBoxTestControl.PropertyNames.SelectionEnd, new UITestPropertyDescriptor(typeof(int), UITestPropertyAttributes.Readable));
                }
                return propertyDescriptors;
            }
        }
        /// <summary>
        /// Null until PropertyDescriptors is first read, then shared by every instance.
        /// </summary>
        private static Dictionary<string, UITestPropertyDescriptor> propertyDescriptors;
    }
    #endregion
}
