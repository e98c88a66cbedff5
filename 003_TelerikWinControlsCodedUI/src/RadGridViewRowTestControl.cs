/*
 * Wraps a grid row found by control type Row and exposes its cell count, selection state and row
 * index, all as getters. Each getter reads through GetChildPropertyCore, using a name from the
 * nested PropertyNames, and unboxes the result to the property's type. PropertyDescriptors marks
 * all three names as readable only.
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
    #region RadGridViewRowTestControl
    public class RadGridViewRowTestControl : RadBaseTestControl
    {
        public RadGridViewRowTestControl(UITestControl c)
            : base(c)
        {
            // Only elements whose control type is Row match.
            SearchProperties.Add(UITestControl.PropertyNames.ControlType, ControlType.Row.Name);
        }
        #region Properties
        public virtual int CellCount
        {
            get
            {
                // Unboxed to int, so a reply of another type, or null, throws.
                return ((int)GetChildPropertyCore(RadGridViewRowTestControl.PropertyNames.CellCount));
            }
        }
        public virtual bool Selected
        {
            get
            {
                return ((bool)GetChildPropertyCore(RadGridViewRowTestControl.PropertyNames.Selected));
            }
        }
        public virtual int RowIndex
        {
            get
            {
                return ((int)GetChildPropertyCore(RadGridViewRowTestControl.PropertyNames.RowIndex));
            }
        }
        #endregion
        /// <summary>Groups the property names that are used as string constants for the GetProperty and SetProperty methods.</summary>
        public new abstract class PropertyNames : WinControl.PropertyNames
        {
            // Initializes a new instance of the PropertyNames class.
            protected PropertyNames()
            {
            }
            /// <summary>
            /// These are the names passed to GetChildPropertyCore, and they match the descriptor
            /// keys exactly.
            /// </summary>
            public static readonly string CellCount = "CellCount";
            public static readonly string Selected = "Selected";
            public static readonly string RowIndex = "RowIndex";
        }
        internal static Dictionary<string, UITestPropertyDescriptor> PropertyDescriptors
        {
            get
            {
                if ((propertyDescriptors == null))
                {
                    // Built lazily and cached in propertyDescriptors. Lookups ignore case, so
                    // "rowindex" finds RowIndex.
                    propertyDescriptors = new Dictionary<string, UITestPropertyDescriptor>(StringComparer.OrdinalIgnoreCase);
                    propertyDescriptors.Add("CellCount", new UITestPropertyDescriptor(typeof(int), UITestPropertyAttributes.Readable));
                    propertyDescriptors.Add("Selected", new UITestPropertyDescriptor(typeof(bool), UITestPropertyAttributes.Readable));
                    propertyDescriptors.Add("RowIndex", new UITestPropertyDescriptor(typeof(int), UITestPropertyAttributes.Readable));
                }
                return propertyDescriptors;
            }
        }
        /// <summary>
        /// Shared by every row control and filled the first time PropertyDescriptors is read.
        /// </summary>
        private static Dictionary<string, UITestPropertyDescriptor> propertyDescriptors;
    }
    #endregion
}
