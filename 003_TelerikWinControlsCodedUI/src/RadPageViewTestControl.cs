/*
 * Wraps a page view control, found as a tab list, so tests can read and set the selected index and
 * read the tab count, view mode and selected page. Every property goes through GetPropertyCore or
 * SetPropertyCore, using its name from the nested PropertyNames class. ViewMode and SelectedPage
 * are turned into text with ToString, so tests compare them as strings whatever type the
 * underlying value has. A static descriptor table, built once on first use, declares each name's
 * type and whether it can be written; only SelectedIndex is writable.
 */
namespace Telerik.WinControls.CodedUI
{
    using System;
    using System.Collections.Generic;
    using Microsoft.VisualStudio.TestTools.UITesting;
    using Microsoft.VisualStudio.TestTools.UITesting.WinControls;
    using Microsoft.VisualStudio.TestTools.UITest.Extension;
    using Keyboard = Microsoft.VisualStudio.TestTools.UITesting.Keyboard;
    using Mouse = Microsoft.VisualStudio.TestTools.UITesting.Mouse;

    public class RadPageViewTestControl : RadBaseTestControl
    {
        #region Constructor
        public RadPageViewTestControl(UITestControl c) : base(c)
        {
            this.SearchProperties.Add(UITestControl.PropertyNames.ControlType,
                ControlType.TabList.Name);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the selected index.
        /// </summary>
        public virtual Int32 SelectedIndex
        {
            get
            {
                return (Int32)this.GetPropertyCore(PropertyNames.SelectedIndex);
            }
            set
            {
                // This is the only setter in this class, and SelectedIndex is also the only entry
                // the descriptor table marks Writable.
                this.SetPropertyCore(PropertyNames.SelectedIndex, value);
            }
        }

        /// <summary>
        /// Gets the tab count.
        /// </summary>
        public virtual Int32 TabCount
        {
            get
            {
                return (Int32)this.GetPropertyCore(PropertyNames.TabCount);
            }
        }

        /// <summary>
        /// Gets View mode of the PageView
        /// </summary>
        public virtual String ViewMode
        {
            get
            {
                // ToString is called on the returned object rather than casting it, so a
                // non-string value arrives as its text form.
                return this.GetPropertyCore(PropertyNames.ViewMode).ToString();
            }
        }

        /// <summary>
        /// Gets currently selected page.
        /// </summary>
        public virtual String SelectedPage
        {
            get
            {
                // Uses the same ToString conversion as ViewMode; the descriptor below declares
                // this property as String.
                return this.GetPropertyCore(PropertyNames.SelectedPage).ToString();
            }
        }
        #endregion
        #region Overrides
        internal static Dictionary<string, UITestPropertyDescriptor> PropertyDescriptors
        {
            get
            {
                if (propertyDescriptors == null)
                {
                    // Keys use OrdinalIgnoreCase, so a lookup for "tabcount" finds the TabCount
                    // descriptor.
                    propertyDescriptors = new Dictionary<string, UITestPropertyDescriptor>(StringComparer.OrdinalIgnoreCase);

                    propertyDescriptors.Add(PropertyNames.SelectedIndex, new UITestPropertyDescriptor(typeof(Int32), UITestPropertyAttributes.Readable | UITestPropertyAttributes.Writable));
                    propertyDescriptors.Add(PropertyNames.TabCount, new UITestPropertyDescriptor(typeof(Int32), UITestPropertyAttributes.Readable));
                    propertyDescriptors.Add(PropertyNames.ViewMode, new UITestPropertyDescriptor(typeof(String), UITestPropertyAttributes.Readable));
                    propertyDescriptors.Add(PropertyNames.SelectedPage, new UITestPropertyDescriptor(typeof(String), UITestPropertyAttributes.Readable));
                }

                // Returns the same dictionary instance on every later call.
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
            public static readonly String SelectedIndex = "SelectedIndex";
            public static readonly String TabCount = "TabCount";
            public static readonly String ViewMode = "ViewMode";
            public static readonly String SelectedPage = "SelectedPage";
        }
        #endregion
        private static Dictionary<string, UITestPropertyDescriptor> propertyDescriptors;
    }
}
