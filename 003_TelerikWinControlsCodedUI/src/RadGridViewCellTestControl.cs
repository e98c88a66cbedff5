/*
 * Wraps a grid cell found by control type Cell and exposes its colours, text, selection state and
 * row and column indices. Every property goes through GetChildPropertyCore or
 * SetChildPropertyCore, using a name from the nested PropertyNames class, and each read is
 * converted to the property's type. PropertyDescriptors separately lists the six names, each with
 * its type and whether it is readable or writable.
 */
#region Using Directives

using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Windows.Input;
using System.Drawing;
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
    #region RadGridViewCellTestControl
    public class RadGridViewCellTestControl : RadBaseTestControl
    {
        public RadGridViewCellTestControl(UITestControl c)
            : base(c)
        {
            // Restricts matches to elements whose control type is Cell.
            SearchProperties.Add(UITestControl.PropertyNames.ControlType, ControlType.Cell.Name);
        }
        #region Properties
        public virtual Color ForeColor
        {
            get
            {
                // The result is unboxed to Color: any other boxed type throws
                // InvalidCastException, and null throws NullReferenceException.
                return ((System.Drawing.Color)GetChildPropertyCore(RadGridViewCellTestControl.PropertyNames.ForeColor));
            }
        }
        public virtual System.Drawing.Color BackColor
        {
            get
            {
                return ((System.Drawing.Color)GetChildPropertyCore(RadGridViewCellTestControl.PropertyNames.BackColor));
            }
        }
        public virtual string Text
        {
            get
            {
                // Uses ToString instead of a cast, so a non-string value still yields text; for
                // example, a boxed 5 reads as "5". A null result throws NullReferenceException.
                return GetChildPropertyCore(RadGridViewCellTestControl.PropertyNames.Text).ToString();
            }
            set
            {
                SetChildPropertyCore(RadGridViewCellTestControl.PropertyNames.Text, value);
            }
        }
        public virtual bool Selected
        {
            get
            {
                // Unboxed to bool, so a null or non-bool reply throws.
                return ((bool)GetChildPropertyCore(RadGridViewCellTestControl.PropertyNames.Selected));
            }
            set
            {
                SetChildPropertyCore(RadGridViewCellTestControl.PropertyNames.Selected, value);
            }
        }
        public virtual int RowIndex
        {
            get
            {
                // Unboxed to int, so the reply must be a boxed int; a long or null throws.
                return ((int)GetChildPropertyCore(RadGridViewCellTestControl.PropertyNames.RowIndex));
            }
            set
            {
                SetChildPropertyCore(RadGridViewCellTestControl.PropertyNames.RowIndex, value);
            }
        }
        public virtual int ColumnIndex
        {
            get
            {
                // Follows the same unboxing rule as RowIndex.
                return ((int)GetChildPropertyCore(RadGridViewCellTestControl.PropertyNames.ColumnIndex));
            }
            set
            {
                SetChildPropertyCore(RadGridViewCellTestControl.PropertyNames.ColumnIndex, value);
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
            /// These strings are the property names passed to the child property calls.
            /// PropertyNames is abstract, so it is only read for its static fields.
            /// </summary>
            public static readonly string ForeColor = "ForeColor";
            public static readonly string BackColor = "BackColor";
            public static readonly string Text = "Text";
            public static readonly string Selected = "Selected";
            public static readonly string RowIndex = "RowIndex";
            public static readonly string ColumnIndex = "ColumnIndex";
        }
        internal static Dictionary<string, UITestPropertyDescriptor> PropertyDescriptors
        {
            get
            {
                if ((propertyDescriptors == null))
                {
                    // Created on first read and cached in propertyDescriptors. Comparison ignores
                    // case, so "backcolor" finds BackColor. Only Text and Selected are marked
                    // writable.
                    propertyDescriptors = new Dictionary<string, UITestPropertyDescriptor>(StringComparer.OrdinalIgnoreCase);
                    propertyDescriptors.Add("ForeColor", new UITestPropertyDescriptor(typeof(System.Drawing.Color), UITestPropertyAttributes.Readable));
                    propertyDescriptors.Add("BackColor", new UITestPropertyDescriptor(typeof(System.Drawing.Color), UITestPropertyAttributes.Readable));
                    propertyDescriptors.Add("Text", new UITestPropertyDescriptor(typeof(string), UITestPropertyAttributes.Readable | UITestPropertyAttributes.Writable));
                    propertyDescriptors.Add("Selected", new UITestPropertyDescriptor(typeof(bool), UITestPropertyAttributes.Readable | UITestPropertyAttributes.Writable));
                    propertyDescriptors.Add("RowIndex", new UITestPropertyDescriptor(typeof(int), UITestPropertyAttributes.Readable));
                    propertyDescriptors.Add("ColumnIndex", new UITestPropertyDescriptor(typeof(int), UITestPropertyAttributes.Readable));
                }
                return propertyDescriptors;
            }
        }
        /// <summary>
        /// Null until PropertyDescriptors first runs, then shared by every instance.
        /// </summary>
        private static Dictionary<string, UITestPropertyDescriptor> propertyDescriptors;
    }
    #endregion
}
