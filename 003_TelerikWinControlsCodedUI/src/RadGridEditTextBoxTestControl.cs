/*
 * Wraps a Coded UI control found as an Edit element and exposes its text as EditText. Reads and
 * writes go through GetPropertyCore and SetPropertyCore, using the name held in the nested
 * PropertyNames class. PropertyDescriptors describes Text as a readable and writable string.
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
    #region RadGridEditTextBoxTestControl
    public class RadGridEditTextBoxTestControl : RadBaseTestControl
    {
        public RadGridEditTextBoxTestControl(UITestControl c)
            : base(c)
        {
            // Narrows the search so that only elements whose control type is Edit match.
            SearchProperties.Add(UITestControl.PropertyNames.ControlType, "Edit");
        }
        #region Properties
        public virtual string EditText
        {
            get
            {
                // The cast throws InvalidCastException if the returned value is not a string; null
                // passes through unchanged.
                return ((string)GetPropertyCore(RadGridEditTextBoxTestControl.PropertyNames.Text));
            }
            set
            {
                SetPropertyCore(RadGridEditTextBoxTestControl.PropertyNames.Text, value);
            }
        }
        #endregion
        /// <summary>Groups the property names that are used as string constants for the GetProperty and SetProperty methods.</summary>
        public abstract class PropertyNames : UITestControl.PropertyNames
        {
            // Initializes a new instance of the PropertyNames class.
            protected PropertyNames()
            {
            }
            /// <summary>
            /// This value, EditText, is the name sent through GetPropertyCore and SetPropertyCore.
            /// </summary>
            public static readonly string Text = "EditText";
        }
        internal static Dictionary<string, UITestPropertyDescriptor> PropertyDescriptors
        {
            get
            {
                // Built once on first read and then reused. Keys compare ignoring case, so "text"
                // finds the Text entry.
                if ((propertyDescriptors == null))
                {
                    propertyDescriptors = new Dictionary<string, UITestPropertyDescriptor>(StringComparer.OrdinalIgnoreCase);
                    propertyDescriptors.Add("Text", new UITestPropertyDescriptor(typeof(string), UITestPropertyAttributes.Readable | UITestPropertyAttributes.Writable));
                }
                return propertyDescriptors;
            }
        }
        private static Dictionary<string, UITestPropertyDescriptor> propertyDescriptors;
    }
    #endregion
}
