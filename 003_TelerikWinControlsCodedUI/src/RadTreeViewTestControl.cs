/*
 * Wraps a tree view found by control type Tree and exposes two read-only values: TreeViewXml as a
 * string, and an item count. Both getters use GetPropertyCore, not the child variant the tree node
 * wrapper uses, with names taken from the nested PropertyNames. PropertyDescriptors lists both
 * values as readable.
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
    #region RadTreeViewTestControl
    public class RadTreeViewTestControl : RadBaseTestControl
    {
        public RadTreeViewTestControl(UITestControl c)
            : base(c)
        {
            // Only elements whose control type is Tree match.
            SearchProperties.Add(UITestControl.PropertyNames.ControlType, ControlType.Tree.Name);
        }
        #region Properties
        /// <summary>
        /// The getter casts the value to string, the type the descriptor lists.
        /// </summary>
        public virtual string TreeViewXml
        {
            get
            {
                return ((string)GetPropertyCore(RadTreeViewTestControl.PropertyNames.TreeViewXml));
            }
        }
        public virtual int ItemsCount
        {
            get
            {
                // Unboxed to int, so a null reply throws NullReferenceException rather than giving
                // 0.
                return ((int)GetPropertyCore(RadTreeViewTestControl.PropertyNames.ItemsCount));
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
            /// These names are passed to GetPropertyCore and repeated as literal descriptor keys
            /// below, so changing one without the other breaks the match.
            /// </summary>
            public static readonly string TreeViewXml = "TreeViewXml";
            public static readonly string ItemsCount = "ItemsCount";
        }
        internal static Dictionary<string, UITestPropertyDescriptor> PropertyDescriptors
        {
            get
            {
                if ((propertyDescriptors == null))
                {
                    // Built once and cached in propertyDescriptors; keys are matched ignoring
                    // case.
                    propertyDescriptors = new Dictionary<string, UITestPropertyDescriptor>(StringComparer.OrdinalIgnoreCase);
                    propertyDescriptors.Add("TreeViewXml", new UITestPropertyDescriptor(typeof(string), UITestPropertyAttributes.Readable));
                    propertyDescriptors.Add("ItemsCount", new UITestPropertyDescriptor(typeof(int), UITestPropertyAttributes.Readable));
                }
                return propertyDescriptors;
            }
        }
        private static Dictionary<string, UITestPropertyDescriptor> propertyDescriptors;
    }
    #endregion
}
