/*
 * Wraps a tree node found by control type TreeItem and exposes its expanded, selected, checked and
 * check-state values, its text, and whether it has child nodes. Getters read through
 * GetChildPropertyCore and cast to the property's type. Setters pass the value to
 * SetChildPropertyCore under the same name. PropertyDescriptors records each name's type, with
 * CheckState described as a string.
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
    #region RadTreeNodeTestControl
    public class RadTreeNodeTestControl : RadBaseTestControl
    {
        public RadTreeNodeTestControl(UITestControl c)
            : base(c)
        {
            // Only elements whose control type is TreeItem match.
            SearchProperties.Add(UITestControl.PropertyNames.ControlType, ControlType.TreeItem.Name);
        }
        #region Properties
        public virtual bool Expanded
        {
            get
            {
                // Unboxed to bool, so a null or non-bool reply throws.
                return ((bool)GetChildPropertyCore(RadTreeNodeTestControl.PropertyNames.Expanded));
            }
            set
            {
                SetChildPropertyCore(RadTreeNodeTestControl.PropertyNames.Expanded, value);
            }
        }
        public virtual bool Selected
        {
            get
            {
                return ((bool)GetChildPropertyCore(RadTreeNodeTestControl.PropertyNames.Selected));
            }
            set
            {
                SetChildPropertyCore(RadTreeNodeTestControl.PropertyNames.Selected, value);
            }
        }
        public virtual string Text
        {
            get
            {
                // A plain cast: null passes through, while a non-string value throws
                // InvalidCastException.
                return ((string)GetChildPropertyCore(RadTreeNodeTestControl.PropertyNames.Text));
            }
            set
            {
                SetChildPropertyCore(RadTreeNodeTestControl.PropertyNames.Text, value);
            }
        }
        public virtual bool Checked
        {
            get
            {
                return ((bool)GetChildPropertyCore(RadTreeNodeTestControl.PropertyNames.Checked));
            }
            set
            {
                SetChildPropertyCore(RadTreeNodeTestControl.PropertyNames.Checked, value);
            }
        }

        /// <summary>
        /// CheckState is typed as a string in both the accessor and the descriptor, so callers
        /// compare and pass text rather than a bool, unlike Checked.
        /// </summary>
        public virtual string CheckState
        {
            get
            {
                return ((string)GetChildPropertyCore(RadTreeNodeTestControl.PropertyNames.CheckState));
            }
            set
            {
                SetChildPropertyCore(RadTreeNodeTestControl.PropertyNames.CheckState, value);
            }
        }

        public virtual bool HasChildNodes
        {
            get
            {
                // Read-only: there is no setter, and the descriptor marks it as readable only.
                return ((bool)GetChildPropertyCore(RadTreeNodeTestControl.PropertyNames.HasChildNodes));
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
            /// These values are the names passed to the child property calls, and they match the
            /// descriptor keys exactly.
            /// </summary>
            public static readonly string Expanded = "Expanded";
            public static readonly string Selected = "Selected";
            public static readonly string Text = "Text";
            public static readonly string HasChildNodes = "HasChildNodes";
            public static readonly string Checked = "Checked";
            public static readonly string CheckState = "CheckState";
        }
        internal static Dictionary<string, UITestPropertyDescriptor> PropertyDescriptors
        {
            get
            {
                if ((propertyDescriptors == null))
                {
                    // Built on first read and cached. Lookups ignore case, so "expanded" finds
                    // Expanded. Expanded, Selected and Text are marked writable; the rest are
                    // readable only.
                    propertyDescriptors = new Dictionary<string, UITestPropertyDescriptor>(StringComparer.OrdinalIgnoreCase);
                    propertyDescriptors.Add("Expanded", new UITestPropertyDescriptor(typeof(bool), UITestPropertyAttributes.Readable | UITestPropertyAttributes.Writable));
                    propertyDescriptors.Add("Selected", new UITestPropertyDescriptor(typeof(bool), UITestPropertyAttributes.Readable | UITestPropertyAttributes.Writable));
                    propertyDescriptors.Add("Text", new UITestPropertyDescriptor(typeof(string), UITestPropertyAttributes.Readable | UITestPropertyAttributes.Writable));
                    propertyDescriptors.Add("HasChildNodes", new UITestPropertyDescriptor(typeof(bool), UITestPropertyAttributes.Readable));
                    propertyDescriptors.Add("Checked", new UITestPropertyDescriptor(typeof(bool), UITestPropertyAttributes.Readable));
                    propertyDescriptors.Add("CheckState", new UITestPropertyDescriptor(typeof(string), UITestPropertyAttributes.Readable));
                }
                return propertyDescriptors;
            }
        }
        /// <summary>
        /// Shared by every tree node control; null until PropertyDescriptors is first read.
        /// </summary>
        private static Dictionary<string, UITestPropertyDescriptor> propertyDescriptors;
    }
    #endregion
}
