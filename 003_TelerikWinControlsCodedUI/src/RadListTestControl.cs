/*
 * Wraps a Telerik list control for Coded UI tests on top of RadBaseTestControl. The constructor
 * adds a List ControlType condition, and each property getter reads its value from the control's
 * window through GetPropertyCore, casting the reply. Only SelectedIndex can also be written,
 * through SetPropertyCore. A static descriptor map is built on first read and shared by all
 * instances; it is keyed case-insensitively by the names in the nested PropertyNames class and
 * states each value's type and access.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualStudio.TestTools.UITesting;
using Microsoft.VisualStudio.TestTools.UITesting.HtmlControls;
using Microsoft.VisualStudio.TestTools.UITesting.WinControls;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Microsoft.VisualStudio.TestTools.UITest.Extension;
using Keyboard = Microsoft.VisualStudio.TestTools.UITesting.Keyboard;
using Mouse = Microsoft.VisualStudio.TestTools.UITesting.Mouse;
using MouseButtons = System.Windows.Forms.MouseButtons;

namespace Telerik.WinControls.CodedUI
{
    #region RadControl

    /// <summary>
    /// Wrapper class to be used in Coded UI tests to represent controls within the RadControl representation in the tree.
    /// </summary>
    public class RadListTestControl : RadBaseTestControl
    {
        public static Dictionary<string, UITestPropertyDescriptor> appPropertiesMap = null;
        private static Dictionary<string, UITestPropertyDescriptor> propertiesMap;

        /// <summary>
        /// CodedUI Extension class List 
        /// </summary>
        /// <param name="c"></param>
        public RadListTestControl(UITestControl c) :
            base(c)
        {
            // A search only matches elements whose ControlType is List, in addition to the
            // caller's conditions.
            SearchProperties.Add(UITestControl.PropertyNames.ControlType, ControlType.List.Name);
        }

        #region Properties

        public virtual int SelectedIndex
        {
            get
            {
                // Unboxed to int; a null Data throws NullReferenceException.
                return (int)GetPropertyCore(PropertyNames.SelectedIndex);
            }
            set
            {
                // Sent with SetPropertyCore, which discards the reply, so nothing here confirms
                // that the selection changed.
                SetPropertyCore(PropertyNames.SelectedIndex, value);
            }
        }

        public virtual string SelectedValue
        {

            get
            {
                // The value is not cast; any object is turned into text, so a reply of 42 reads as
                // "42".
                object o = GetPropertyCore(PropertyNames.SelectedValue);
                // A null reply reads as string.Empty instead of throwing, unlike the other
                // getters.
                if (o != null)
                    return o.ToString();
                else
                    return string.Empty;
            }
        }

        public virtual int ItemsCount
        {
            get
            {

                // Unboxed to int; a missing value throws rather than reading as zero.
                return (int)GetPropertyCore(PropertyNames.ItemsCount);
            }
        }

        public virtual int ItemHeight
        {
            get
            {
                return (int)GetPropertyCore(PropertyNames.ItemHeight);
            }
        }

        public virtual string DataSource
        {
            get
            {
                // A string cast: null Data gives null, and a non-string Data throws
                // InvalidCastException.
                return (string)GetPropertyCore(PropertyNames.DataSource);
            }
        }

        public virtual string DataMember
        {
            get
            {
                return (string)GetPropertyCore(PropertyNames.DataMember);
            }
        }

        public virtual string ValueMember
        {
            get
            {
                return (string)GetPropertyCore(PropertyNames.ValueMember);
            }
        }

        public virtual bool AutoSizeItems
        {
            get
            {
                return (bool)GetPropertyCore(PropertyNames.AutoSizeItems);
            }
        }

        public virtual bool IsMultipleSelection
        {
            get
            {
                // Unboxed to bool; a null Data throws NullReferenceException.
                return (bool)GetPropertyCore(PropertyNames.IsMultipleSelection);
            }

        }

        #endregion

        #region TreeProperties

        private static Dictionary<string, UITestPropertyDescriptor> propertyDescriptors;
        internal static Dictionary<string, UITestPropertyDescriptor> PropertyDescriptors
        {
            get
            {
                if (propertyDescriptors == null)
                {
                    // Built once and reused across instances; OrdinalIgnoreCase lets "itemscount"
                    // find ItemsCount. Only SelectedIndex is marked writable.
                    propertyDescriptors = new Dictionary<string, UITestPropertyDescriptor>(StringComparer.OrdinalIgnoreCase);

                    // int
                    propertyDescriptors.Add(PropertyNames.SelectedIndex,
                        new UITestPropertyDescriptor(typeof(int),
                        UITestPropertyAttributes.Readable | UITestPropertyAttributes.Writable));

                    // string
                    propertyDescriptors.Add(PropertyNames.SelectedValue,
                        new UITestPropertyDescriptor(typeof(string),
                        UITestPropertyAttributes.Readable));

                    // int
                    propertyDescriptors.Add(PropertyNames.ItemsCount,
                        new UITestPropertyDescriptor(typeof(int),
                        UITestPropertyAttributes.Readable));

                    // DataSource
                    propertyDescriptors.Add(PropertyNames.DataSource,
                        new UITestPropertyDescriptor(typeof(string),
                        UITestPropertyAttributes.Readable));

                    // DataMember
                    propertyDescriptors.Add(PropertyNames.DataMember,
                        new UITestPropertyDescriptor(typeof(string),
                        UITestPropertyAttributes.Readable));

                    // ValueMember
                    propertyDescriptors.Add(PropertyNames.ValueMember,
                        new UITestPropertyDescriptor(typeof(string),
                        UITestPropertyAttributes.Readable));

                    // AutoSizeItems
                    propertyDescriptors.Add(PropertyNames.AutoSizeItems,
                        new UITestPropertyDescriptor(typeof(bool),
                        UITestPropertyAttributes.Readable));

                    // ItemHeight
                    propertyDescriptors.Add(PropertyNames.ItemHeight,
                        new UITestPropertyDescriptor(typeof(int),
                        UITestPropertyAttributes.Readable));

                    // IsMultipleSelection
                    propertyDescriptors.Add(PropertyNames.IsMultipleSelection,
                          new UITestPropertyDescriptor(typeof(bool),
                          UITestPropertyAttributes.Readable));
                }
                return propertyDescriptors;
            }
        }


        #endregion

        #region PropertyNames

        /// <summary>
        /// The new modifier hides WinControl.PropertyNames while inheriting its names; abstract
        /// with a protected constructor, it only carries the static name strings.
        /// </summary>
        public new abstract class PropertyNames : WinControl.PropertyNames
        {
            protected PropertyNames() { }

            public static readonly string SelectedIndex = "SelectedIndex";
            public static readonly string SelectedValue = "SelectedValue";
            public static readonly string ItemsCount = "ItemsCount";
            public static readonly string DataSource = "DataSource";
            public static readonly string DataMember = "DataMember";
            public static readonly string ValueMember = "ValueMember";
            public static readonly string AutoSizeItems = "AutoSizeItems";
            public static readonly string ItemHeight = "ItemHeight";
            public static readonly string IsMultipleSelection = "IsMultipleSelection";

        }

        #endregion
    }

    #endregion
}
