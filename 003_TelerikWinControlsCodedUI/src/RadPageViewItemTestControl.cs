/*
 * Wraps one page item of a page view, found as a tab page, so tests can read or change its
 * Selected state and Text and ask for a click on it. Property reads and writes go through
 * GetChildPropertyCore and SetChildPropertyCore by name, while ItemClick sends a method-call
 * request over IPCServer. The static descriptor table marks both properties readable and writable,
 * matching the setters declared here.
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

    public class RadPageViewItemTestControl : RadBaseTestControl
    {
        #region Constructor
        public RadPageViewItemTestControl(UITestControl c) : base(c)
        {
            // Limits matching to controls whose control type is TabPage.
            this.SearchProperties.Add(UITestControl.PropertyNames.ControlType,
                ControlType.TabPage.Name);
        }
        #endregion

        #region Properties
        public virtual Boolean Selected
        {
            get
            {
                return (Boolean)this.GetChildPropertyCore(PropertyNames.Selected);
            }
            set
            {
                this.SetChildPropertyCore(PropertyNames.Selected, value);
            }
        }

        /// <summary>
        /// Text.
        /// </summary>
        public virtual String Text
        {
            get
            {
                return (String)this.GetChildPropertyCore(PropertyNames.Text);
            }
            set
            {
                this.SetChildPropertyCore(PropertyNames.Text, value);
            }
        }
        #endregion
        #region Methods
        public virtual void ItemClick()
        {
            // Sends a method-call message naming ItemClick to the window identified by this
            // control's WindowHandle, with a null third argument and this control's Name as the
            // fourth.
            IPCServer.SendRequest(this.WindowHandle, new IPCMessage(IPCMessage.MessageTypes.TypeControlMethodCall, "ItemClick",null, this.Name));
        }
        #endregion
        #region Overrides
        // This class supports just a few additional properties, and re-uses the rest of the surface from the control type.
        internal static Dictionary<string, UITestPropertyDescriptor> PropertyDescriptors
        {
            get
            {
                // Created once on first read and then reused by all instances; keys compare with
                // OrdinalIgnoreCase, so "selected" finds the same descriptor as "Selected".
                if (propertyDescriptors == null)
                {
                    propertyDescriptors = new Dictionary<string, UITestPropertyDescriptor>(StringComparer.OrdinalIgnoreCase);

                    propertyDescriptors.Add(PropertyNames.Selected, new UITestPropertyDescriptor(typeof(Boolean), UITestPropertyAttributes.Readable | UITestPropertyAttributes.Writable));
                    // Text is marked Writable here, matching the setter above that calls
                    // SetChildPropertyCore.
                    propertyDescriptors.Add(PropertyNames.Text, new UITestPropertyDescriptor(typeof(String), UITestPropertyAttributes.Readable | UITestPropertyAttributes.Writable));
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
            public static readonly String Selected = "Selected";
            public static readonly String Text = "Text";
        }
        #endregion
        private static Dictionary<string, UITestPropertyDescriptor> propertyDescriptors;
    }
}
