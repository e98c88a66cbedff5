/*
 * Typed test control for a grid that is reported as a Table, with read-only RowCount and
 * ColumnCount. Both values come from GetPropertyCore using the names in the nested PropertyNames
 * class. The same names key the lazily built descriptor table that RadControlsPropertyProvider
 * registers under Table.
 */
using Microsoft.VisualStudio.TestTools.UITesting;
using Microsoft.VisualStudio.TestTools.UITesting.WinControls;
using System;
using System.Collections.Generic;

namespace Telerik.WinControls.CodedUI
{
    public class RadGridViewTestControl : RadBaseTestControl
    {
        /// <summary>
        /// Adds ControlType = Table to the search properties, so only table-typed controls match.
        /// </summary>
        public RadGridViewTestControl(UITestControl c)
            : base(c)
        {
            this.SearchProperties.Add(
                UITestControl.PropertyNames.ControlType, ControlType.Table.Name);
        }

        public virtual int RowCount
        {
            get
            {
                // Unboxes the returned object directly to int.
                return (int)GetPropertyCore(RadGridViewTestControl.PropertyNames.RowCount);
            }
        }

        public virtual int ColumnCount
        {
            get
            {
                return (int)GetPropertyCore(RadGridViewTestControl.PropertyNames.ColumnCount);
            }
        }

        private static Dictionary<string, UITestPropertyDescriptor> propertyDescriptors;
        internal static Dictionary<string, UITestPropertyDescriptor> PropertyDescriptors
        {
            get
            {
                if (RadGridViewTestControl.propertyDescriptors == null)
                {
                    // Uses a case-insensitive comparer, so a request for "rowcount" finds the
                    // RowCount descriptor. The table is built on first access, and the provider's
                    // static constructor is one such access. Both descriptors are readable only.
                    RadGridViewTestControl.propertyDescriptors = new Dictionary<string, UITestPropertyDescriptor>(StringComparer.OrdinalIgnoreCase);
                    RadGridViewTestControl.propertyDescriptors.Add(RadGridViewTestControl.PropertyNames.RowCount, new UITestPropertyDescriptor(typeof(int), UITestPropertyAttributes.Readable));
                    RadGridViewTestControl.propertyDescriptors.Add(RadGridViewTestControl.PropertyNames.ColumnCount, new UITestPropertyDescriptor(typeof(int), UITestPropertyAttributes.Readable));
                }
                return RadGridViewTestControl.propertyDescriptors;
            }
        }

        /// <summary>
        /// Abstract, with a protected constructor, so it only carries name constants. It adds the
        /// grid's two names to the ones inherited from WinControl.PropertyNames.
        /// </summary>
        public abstract class PropertyNames : WinControl.PropertyNames
        {
            protected PropertyNames()
            {
            }
            public static readonly string RowCount = "RowCount";
            public static readonly string ColumnCount = "ColumnCount";
        }
    }
}
