/*
 * Wraps Telerik controls for Coded UI tests. RadBaseTestControl derives from WinControl and adds
 * AccessibleDescription to the valid search properties. Each Rad*TestControl subclass adds a
 * ControlType condition in its constructor, and RadDateTimePickerTestControl also adds a ClassName
 * condition. Their typed properties pass a property name to the base Core methods, which send an
 * IPCMessage through IPCServer.SendRequest to the control's WindowHandle and hand back
 * response.Data for the caller to cast. Each subclass also builds, on first read, a static
 * case-insensitive map from the names in its nested PropertyNames class to a descriptor of the
 * value's type and whether it is readable or writable.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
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
    public class RadBaseTestControl : WinControl
    {
        /// <summary>
        /// Passes the located control straight to WinControl; subclass constructors run after this
        /// and add their own conditions to SearchProperties.
        /// </summary>
        public RadBaseTestControl(UITestControl c) :
            base(c)
        {
        }

        #region Tree Properties
        
        /// <summary>
        /// Adds or modifies the tree properties
        /// </summary>
        /// <returns>The found valid properties</returns>
        protected override Dictionary<string, bool> GetValidSearchProperties()
        {
            // Starts from WinControl's dictionary so every search property the base accepts stays
            // valid.
            Dictionary<string, bool> validSearchProperties = base.GetValidSearchProperties();
            // The ContainsKey guard keeps Dictionary.Add from throwing ArgumentException when the
            // base dictionary already holds AccessibleDescription, so the entry is added at most
            // once and marked true.
            if (!validSearchProperties.ContainsKey("AccessibleDescription"))
                validSearchProperties.Add("AccessibleDescription", true);

            return validSearchProperties;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Gets the value of the currently selected property
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns>The value of the queried property.</returns>
        protected virtual object GetPropertyCore(string propertyName)
        {
            // Addresses the request with the value of the "Name" search condition, not the Name
            // property that the other Core methods send. The reply's Data comes back as a plain
            // object, and each typed getter casts it to its own type.
            IPCMessage response = IPCServer.SendRequest(WindowHandle, propertyName, this.SearchProperties["Name"]);
            return response.Data;
        }

        /// <summary>
        /// Gets the value of the currently selected property choice
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns>The value of the selected choice.</returns>
        protected virtual object GetChildPropertyCore(string propertyName)
        {
            // Builds a GetChildProperty message from the property name, this control's Name and
            // the name of its ControlType, so the receiver gets both the element and its kind; the
            // reply's Data is returned uncast.
            IPCMessage response = IPCServer.SendRequest(WindowHandle, new IPCMessage(IPCMessage.MessageTypes.GetChildProperty, propertyName, this.Name, ControlType.Name));
            return response.Data;
        }

        /// <summary>
        /// Sets the value of the property
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="value"></param>
        protected virtual void SetPropertyCore(string propertyName, object value)
        {
            // Sends a SetProperty message carrying only the property name and the new value, with
            // no control name; the reply is discarded, so the caller gets no result back.
            IPCServer.SendRequest(WindowHandle, new IPCMessage(IPCMessage.MessageTypes.SetProperty, propertyName, value));
        }

        /// <summary>
        /// Sets the value of the child property
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="value"></param>
        protected virtual object SetChildPropertyCore(string propertyName, object value)
        {
            // Unlike SetPropertyCore, it adds the control's Name to the SetChildProperty message
            // and returns the reply's Data to the caller.
            IPCMessage response = IPCServer.SendRequest(WindowHandle, new IPCMessage(IPCMessage.MessageTypes.SetChildProperty, propertyName, value, Name));
            return response.Data;
        }
        #endregion
    }

    /// <summary>
    /// Coded UI wrapper for a Telerik button: colors, text and pressed state are read over IPC, and
    /// ButtonClick sends an InvokeMethod request.
    /// </summary>
    public class RadButtonTestControl : RadBaseTestControl
    {
        /// <summary>
        /// CodedUI Extension class Button 
        /// </summary>
        /// <param name="c"></param>
        public RadButtonTestControl(UITestControl c) :
            base(c)
        {
            // A search only matches elements whose ControlType is Button, on top of the conditions
            // the caller supplied.
            SearchProperties.Add(UITestControl.PropertyNames.ControlType, ControlType.Button.Name);

        }

        public virtual Color ForeColor
        {
            get
            {
                // The reply's Data is unboxed to Color: if Data is null, this throws
                // NullReferenceException, and if Data holds another type, it throws
                // InvalidCastException.
                return (Color)GetPropertyCore(PropertyNames.ForeColor);
            }
        }

        public virtual Color BackColor
        {
            get
            {
                return (Color)GetPropertyCore(PropertyNames.BackColor);
            }
        }

        public virtual string Text
        {
            get
            {
                // A string cast of a null Data returns null instead of throwing, so a missing
                // value reads as null.
                return (string)GetPropertyCore(PropertyNames.Text);
            }
            set
            {
                // Routed through SetPropertyCore, which sends no control name and discards the
                // reply, so a failed set is not reported here.
                SetPropertyCore(PropertyNames.Text, value);
            }
        }

        public virtual bool IsPressed
        {
            get
            {
                // Unboxed to bool; a null Data throws NullReferenceException.
                return (bool)GetPropertyCore(PropertyNames.IsPressed);
            }
            set
            {
                // The assigned value is not read: any assignment, true or false, sends one
                // ButtonClick request.
                ButtonClick();
            }
        }

        public virtual void ButtonClick()
        {
            // Asks the control's window to run the method named "ButtonClick" with a null argument
            // for the element with this Name; the reply is ignored.
            IPCServer.SendRequest(this.WindowHandle, new IPCMessage(IPCMessage.MessageTypes.InvokeMethod, "ButtonClick", null, this.Name));
        }
        #region Methods

        private static Dictionary<string, UITestPropertyDescriptor> propertyDescriptors;
        /// <summary>
        /// Built on the first read and then shared by every instance, because the field is static.
        /// </summary>
        internal static Dictionary<string, UITestPropertyDescriptor> PropertyDescriptors
        {
            get
            {
                if (propertyDescriptors == null)
                {
                    // With OrdinalIgnoreCase, a lookup for "forecolor" finds the ForeColor entry.
                    propertyDescriptors = new Dictionary<string, UITestPropertyDescriptor>(StringComparer.OrdinalIgnoreCase);

                    propertyDescriptors.Add(PropertyNames.ForeColor,
                        new UITestPropertyDescriptor(typeof(System.Drawing.Color),
                        UITestPropertyAttributes.Readable));

                    propertyDescriptors.Add(PropertyNames.BackColor,
                        new UITestPropertyDescriptor(typeof(System.Drawing.Color),
                        UITestPropertyAttributes.Readable));

                    propertyDescriptors.Add(PropertyNames.Text,
                        new UITestPropertyDescriptor(typeof(string),
                        UITestPropertyAttributes.Readable | UITestPropertyAttributes.Writable));

                    // IsPressed is marked writable, and writing it goes through the setter above,
                    // which clicks.
                    propertyDescriptors.Add(PropertyNames.IsPressed,
                        new UITestPropertyDescriptor(typeof(bool),
                        UITestPropertyAttributes.Readable | UITestPropertyAttributes.Writable));

                }
                return propertyDescriptors;
            }
        }


        #endregion

        #region PropertyNames

        /// <summary>
        /// The new modifier hides WinControl.PropertyNames, so unqualified PropertyNames in this
        /// class resolves here while still inheriting WinControl's names. The class is abstract
        /// with a protected constructor, so it only carries static names.
        /// </summary>
        public new abstract class PropertyNames : WinControl.PropertyNames
        {
            protected PropertyNames() { }

            public static readonly string ForeColor = "ForeColor";
            public static readonly string BackColor = "BackColor";
            public static readonly string Text = "Text";
            public static readonly string IsPressed = "IsPressed";

        }

        #endregion

    }

    /// <summary>
    /// Coded UI wrapper for a Telerik check box; its checked flag, toggle state and text are read
    /// over IPC.
    /// </summary>
    public class RadCheckBoxTestControl : RadBaseTestControl
    {
        /// <summary>
        /// CodedUI Extension class CheckBox 
        /// </summary>
        /// <param name="c"></param>
        public RadCheckBoxTestControl(UITestControl c) :
            base(c)
        {
            // A search only matches elements whose ControlType is CheckBox.
            SearchProperties.Add(UITestControl.PropertyNames.ControlType, ControlType.CheckBox.Name);
        }

        public virtual bool IsChecked
        {
            get
            {
                // Unboxed to bool; a null Data throws NullReferenceException.
                return (bool)GetPropertyCore(PropertyNames.IsChecked);
            }
        }

        public virtual string ToggleState
        {
            get
            {
                // The reply is cast to the Telerik ToggleState enum and returned as the member's
                // name through ToString; Data of another type throws InvalidCastException.
                return ((Telerik.WinControls.Enumerations.ToggleState)GetPropertyCore(PropertyNames.ToggleState)).ToString();
            }
        }

        public virtual string Text
        {
            get
            {
                return (string)GetPropertyCore(PropertyNames.Text);
            }
            set
            {
                // Sent through SetPropertyCore with no control name; the reply is discarded.
                SetPropertyCore(PropertyNames.Text, value);
               
            }
        }


        #region Methods

        private static Dictionary<string, UITestPropertyDescriptor> propertyDescriptors;
        internal static Dictionary<string, UITestPropertyDescriptor> PropertyDescriptors
        {
            get
            {
                if (propertyDescriptors == null)
                {
                    propertyDescriptors = new Dictionary<string, UITestPropertyDescriptor>(StringComparer.OrdinalIgnoreCase);

                    propertyDescriptors.Add(PropertyNames.IsChecked,
                        new UITestPropertyDescriptor(typeof(bool),
                        UITestPropertyAttributes.Readable));

                    // The descriptor declares the enum type, while the ToggleState property above
                    // hands callers a string.
                    propertyDescriptors.Add(PropertyNames.ToggleState,
                        new UITestPropertyDescriptor(typeof(Telerik.WinControls.Enumerations.ToggleState),
                        UITestPropertyAttributes.Readable));

                    propertyDescriptors.Add(PropertyNames.Text,
                        new UITestPropertyDescriptor(typeof(string),
                        UITestPropertyAttributes.Readable | UITestPropertyAttributes.Writable));

                }
                return propertyDescriptors;
            }
        }


        #endregion

        #region PropertyNames

        /// <summary>
        /// Hides WinControl.PropertyNames and inherits its names, so both sets of names can be used
        /// from this class.
        /// </summary>
        public new abstract class PropertyNames : WinControl.PropertyNames
        {
            protected PropertyNames() { }

            public static readonly string IsChecked = "IsChecked";
            public static readonly string ToggleState = "ToggleState";
            public static readonly string Text = "Text";
        }

        #endregion

    }

    /// <summary>
    /// Coded UI wrapper for an element inside a command bar; unlike its siblings, it reads and
    /// writes values through the child-property methods, which send this element's Name.
    /// </summary>
    public class RadCommandBarItemTestControl : RadBaseTestControl
    {
        /// <summary>
        /// CodedUI Extension class CommandBarItem 
        /// </summary>
        /// <param name="c"></param>
        public RadCommandBarItemTestControl(UITestControl c) :
            base(c)
        {
            // Matches on the literal ControlType value "Diagram" rather than a ControlType
            // constant.
            SearchProperties.Add(UITestControl.PropertyNames.ControlType, "Diagram");
        }

        public virtual Color ForeColor
        {
            get
            {
                // GetChildPropertyCore sends this control's Name and ControlType name along with
                // the property name; the result is unboxed to Color.
                return (Color)GetChildPropertyCore(PropertyNames.ForeColor);
            }
        }

        public virtual Color BackColor
        {
            get
            {
                return (Color)GetChildPropertyCore(PropertyNames.BackColor);
            }
        }

        public virtual string Text
        {
            get
            {
                return (string)GetChildPropertyCore(PropertyNames.Text);
            }
            set
            {
                // SetChildPropertyCore returns the reply's Data, but this setter drops it.
                SetChildPropertyCore(PropertyNames.Text, value);
            }
        }

        public virtual void ButtonClick()
        {
            // Sends the same InvokeMethod "ButtonClick" request as
            // RadButtonTestControl.ButtonClick, addressed by this element's Name.
            IPCServer.SendRequest(this.WindowHandle, new IPCMessage(IPCMessage.MessageTypes.InvokeMethod, "ButtonClick", null, this.Name));
        }

        #region Methods

        private static Dictionary<string, UITestPropertyDescriptor> propertyDescriptors;
        /// <summary>
        /// Built once on first read and shared across instances; lookups ignore case.
        /// </summary>
        internal static Dictionary<string, UITestPropertyDescriptor> PropertyDescriptors
        {
            get
            {
                if (propertyDescriptors == null)
                {
                    propertyDescriptors = new Dictionary<string, UITestPropertyDescriptor>(StringComparer.OrdinalIgnoreCase);

                    propertyDescriptors.Add(PropertyNames.ForeColor,
                        new UITestPropertyDescriptor(typeof(System.Drawing.Color),
                        UITestPropertyAttributes.Readable));

                    propertyDescriptors.Add(PropertyNames.BackColor,
                        new UITestPropertyDescriptor(typeof(System.Drawing.Color),
                        UITestPropertyAttributes.Readable));

                    propertyDescriptors.Add(PropertyNames.Text,
                        new UITestPropertyDescriptor(typeof(string),
                        UITestPropertyAttributes.Readable | UITestPropertyAttributes.Writable));

                }
                return propertyDescriptors;
            }
        }


        #endregion

        #region PropertyNames

        public new abstract class PropertyNames : WinControl.PropertyNames
        {
            protected PropertyNames() { }

            public static readonly string ForeColor = "ForeColor";
            public static readonly string BackColor = "BackColor";
            public static readonly string Text = "Text";
        }

        #endregion

    }

    /// <summary>
    /// Coded UI wrapper for a Telerik command bar, matched as a ToolBar; colors, text and line
    /// count are read over IPC.
    /// </summary>
    public class RadCommandBarTestControl : RadBaseTestControl
    {
        /// <summary>
        /// CodedUI Extension class CommandBar 
        /// </summary>
        /// <param name="c"></param>
        public RadCommandBarTestControl(UITestControl c) :
            base(c)
        {
            // A search only matches elements whose ControlType is ToolBar.
            SearchProperties.Add(UITestControl.PropertyNames.ControlType, ControlType.ToolBar.Name);
        }

        public virtual Color ForeColor
        {
            get
            {
                return (Color)GetPropertyCore(PropertyNames.ForeColor);
            }
        }

        public virtual Color BackColor
        {
            get
            {
                return (Color)GetPropertyCore(PropertyNames.BackColor);
            }
        }

        public virtual string Text
        {
            get
            {
                return (string)GetPropertyCore(PropertyNames.Text);
            }
            set
            {
                SetPropertyCore(PropertyNames.Text, value);
            }
        }

        public virtual int Lines
        {
            get
            {
                // Unboxed to int; a null Data throws NullReferenceException.
                return (int)GetPropertyCore(PropertyNames.Lines);
            }
        }

        #region Methods

        private static Dictionary<string, UITestPropertyDescriptor> propertyDescriptors;
        internal static Dictionary<string, UITestPropertyDescriptor> PropertyDescriptors
        {
            get
            {
                if (propertyDescriptors == null)
                {
                    propertyDescriptors = new Dictionary<string, UITestPropertyDescriptor>(StringComparer.OrdinalIgnoreCase);

                    propertyDescriptors.Add(PropertyNames.ForeColor,
                        new UITestPropertyDescriptor(typeof(System.Drawing.Color),
                        UITestPropertyAttributes.Readable));

                    propertyDescriptors.Add(PropertyNames.BackColor,
                        new UITestPropertyDescriptor(typeof(System.Drawing.Color),
                        UITestPropertyAttributes.Readable));

                    propertyDescriptors.Add(PropertyNames.Text,
                        new UITestPropertyDescriptor(typeof(string),
                        UITestPropertyAttributes.Readable | UITestPropertyAttributes.Writable));

                    // Lines is registered as readable only, which matches the getter-only property
                    // above.
                    propertyDescriptors.Add(PropertyNames.Lines,
                        new UITestPropertyDescriptor(typeof(int),
                        UITestPropertyAttributes.Readable));

                }
                return propertyDescriptors;
            }
        }


        #endregion

        #region PropertyNames

        public new abstract class PropertyNames : WinControl.PropertyNames
        {
            protected PropertyNames() { }

            public static readonly string ForeColor = "ForeColor";
            public static readonly string BackColor = "BackColor";
            public static readonly string Text = "Text";
            public static readonly string Lines = "Lines";
        }

        #endregion

    }

    /// <summary>
    /// Coded UI wrapper for a Telerik date-time picker, exposing read-only check box,
    /// read-only-flag and text values.
    /// </summary>
    public class RadDateTimePickerTestControl : RadBaseTestControl
    {
        public static Dictionary<string, UITestPropertyDescriptor> appPropertiesMap = null;
        /// <summary>
        /// CodedUI Extension class DateTimePicker 
        /// </summary>
        /// <param name="c"></param>
        public RadDateTimePickerTestControl(UITestControl c) :
            base(c)
        {
            // Both conditions must hold: ControlType "TreeButton" and ClassName
            // "RadDateTimePicker".
            SearchProperties.Add(UITestControl.PropertyNames.ControlType, "TreeButton");
            SearchProperties.Add(UITestControl.PropertyNames.ClassName, "RadDateTimePicker");
        }

        public virtual bool ShowCheckBox
        {
            get
            {
                // Unboxed to bool; a null Data throws NullReferenceException.
                return (bool)GetPropertyCore(PropertyNames.ShowCheckBox);
            }
        }

        public virtual bool ReadOnly
        {
            get
            {
                return (bool)GetPropertyCore(PropertyNames.ReadOnly);
            }
        }

        public virtual string Text
        {
            get
            {
                // A string cast, so a null Data comes back as null.
                return (string)GetPropertyCore(PropertyNames.Text);
            }
        }

        #region Methods

        private static Dictionary<string, UITestPropertyDescriptor> propertyDescriptors;
        /// <summary>
        /// Created on the first read and kept in the static field for every later instance; keys
        /// compare case-insensitively.
        /// </summary>
        internal static Dictionary<string, UITestPropertyDescriptor> PropertyDescriptors
        {
            get
            {
                if (propertyDescriptors == null)
                {
                    propertyDescriptors = new Dictionary<string, UITestPropertyDescriptor>(StringComparer.OrdinalIgnoreCase);

                    propertyDescriptors.Add(PropertyNames.ShowCheckBox,
                        new UITestPropertyDescriptor(typeof(bool),
                        UITestPropertyAttributes.Readable));

                    propertyDescriptors.Add(PropertyNames.ReadOnly,
                        new UITestPropertyDescriptor(typeof(bool),
                        UITestPropertyAttributes.Readable));

                    propertyDescriptors.Add(PropertyNames.Text,
                        new UITestPropertyDescriptor(typeof(string),
                        UITestPropertyAttributes.Readable | UITestPropertyAttributes.Writable));

                }
                return propertyDescriptors;
            }
        }


        #endregion

        #region PropertyNames

        public new abstract class PropertyNames : WinControl.PropertyNames
        {
            protected PropertyNames() { }

            public static readonly string ShowCheckBox = "ShowCheckBox";
            public static readonly string ReadOnly = "ReadOnly";
            public static readonly string Text = "Text";
        }

        #endregion

    }

    /// <summary>
    /// Coded UI wrapper for a Telerik drop-down button; colors, text, item count and child-node
    /// flag come over IPC.
    /// </summary>
    public class RadDropDownButtonTestControl : RadBaseTestControl
    {
        /// <summary>
        /// CodedUI Extension class DropDownButton 
        /// </summary>
        /// <param name="c"></param>
        public RadDropDownButtonTestControl(UITestControl c) :
            base(c)
        {
            // Matches on the literal ControlType value "DropDownButton".
            SearchProperties.Add(UITestControl.PropertyNames.ControlType, "DropDownButton");
        }

        public virtual Color ForeColor
        {
            get
            {
                return (Color)GetPropertyCore(PropertyNames.ForeColor);
            }
        }

        public virtual Color BackColor
        {
            get
            {
                return (Color)GetPropertyCore(PropertyNames.BackColor);
            }
        }

        public virtual string Text
        {
            get
            {
                return (string)GetPropertyCore(PropertyNames.Text);
            }
            set
            {
                SetPropertyCore(PropertyNames.Text, value);
            }
        }

        public virtual int ItemsCount
        {
            get
            {
                // Unboxed to int; a null Data throws NullReferenceException.
                return (int)GetPropertyCore(PropertyNames.ItemsCount);
            }
        }

        public virtual bool HasChildNodes
        {
            get
            {
                // Unboxed to bool; Data of any other type throws InvalidCastException.
                return (bool)GetPropertyCore(PropertyNames.HasChildNodes);
            }
        }

        #region Methods

        private static Dictionary<string, UITestPropertyDescriptor> propertyDescriptors;
        internal static Dictionary<string, UITestPropertyDescriptor> PropertyDescriptors
        {
            get
            {
                if (propertyDescriptors == null)
                {
                    propertyDescriptors = new Dictionary<string, UITestPropertyDescriptor>(StringComparer.OrdinalIgnoreCase);

                    propertyDescriptors.Add(PropertyNames.ForeColor,
                        new UITestPropertyDescriptor(typeof(System.Drawing.Color),
                        UITestPropertyAttributes.Readable));

                    propertyDescriptors.Add(PropertyNames.BackColor,
                        new UITestPropertyDescriptor(typeof(System.Drawing.Color),
                        UITestPropertyAttributes.Readable));

                    propertyDescriptors.Add(PropertyNames.Text,
                        new UITestPropertyDescriptor(typeof(string),
                        UITestPropertyAttributes.Readable | UITestPropertyAttributes.Writable));

                    propertyDescriptors.Add(PropertyNames.ItemsCount,
                        new UITestPropertyDescriptor(typeof(int),
                        UITestPropertyAttributes.Readable));

                    propertyDescriptors.Add(PropertyNames.HasChildNodes,
                        new UITestPropertyDescriptor(typeof(bool),
                        UITestPropertyAttributes.Readable));

                }
                return propertyDescriptors;
            }
        }


        #endregion

        #region PropertyNames

        public new abstract class PropertyNames : WinControl.PropertyNames
        {
            protected PropertyNames() { }

            public static readonly string ForeColor = "ForeColor";
            public static readonly string BackColor = "BackColor";
            public static readonly string Text = "Text";
            public static readonly string ItemsCount = "ItemsCount";
            public static readonly string HasChildNodes = "HasChildNodes";
        }

        #endregion

    }

    /// <summary>
    /// Coded UI wrapper for a Telerik drop-down list, matched as a ComboBox, with readable and
    /// writable text, index and selected item.
    /// </summary>
    public class RadDropDownTestControl : RadBaseTestControl
    {
        /// <summary>
        /// CodedUI Extension class ComboBox 
        /// </summary>
        /// <param name="c"></param>
        public RadDropDownTestControl(UITestControl c) :
            base(c)
        {
            // A search only matches elements whose ControlType is ComboBox.
            SearchProperties.Add(UITestControl.PropertyNames.ControlType, ControlType.ComboBox.Name);
        }

        public virtual bool Expanded
        {
            get
            {
                return (bool)GetPropertyCore(PropertyNames.Expanded);
            }
        }

        public virtual bool IsEditable
        {
            get
            {
                return (bool)GetPropertyCore(PropertyNames.IsEditable);
            }
        }

        public virtual string Text
        {
            get
            {
                return (string)GetPropertyCore(PropertyNames.Text);
            }
            set
            {
                SetPropertyCore(PropertyNames.Text, value);
            }
        }

        public virtual int SelectedIndex
        {
            get
            {
                return (int)GetPropertyCore(PropertyNames.SelectedIndex);
            }
            set
            {
                // The int is boxed into the SetProperty message; the reply is discarded, so an
                // out-of-range index is not reported here.
                SetPropertyCore(PropertyNames.SelectedIndex, value);
            }
        }

        public virtual string SelectedItem
        {
            get
            {
                return (string)GetPropertyCore(PropertyNames.SelectedItem);
            }
            set
            {
                // Sends the item as a string in the SetProperty message; how the control matches
                // it to an item is decided on the receiving side.
                SetPropertyCore(PropertyNames.SelectedItem, value);
            }
        }


        #region Methods

        private static Dictionary<string, UITestPropertyDescriptor> propertyDescriptors;
        internal static Dictionary<string, UITestPropertyDescriptor> PropertyDescriptors
        {
            get
            {
                if (propertyDescriptors == null)
                {
                    // Case-insensitive keys, so "selectedindex" finds the SelectedIndex
                    // descriptor.
                    propertyDescriptors = new Dictionary<string, UITestPropertyDescriptor>(StringComparer.OrdinalIgnoreCase);

                    propertyDescriptors.Add(PropertyNames.Expanded,
                        new UITestPropertyDescriptor(typeof(bool),
                        UITestPropertyAttributes.Readable));

                    propertyDescriptors.Add(PropertyNames.IsEditable,
                        new UITestPropertyDescriptor(typeof(bool),
                        UITestPropertyAttributes.Readable));

                    propertyDescriptors.Add(PropertyNames.Text,
                        new UITestPropertyDescriptor(typeof(string),
                        UITestPropertyAttributes.Readable | UITestPropertyAttributes.Writable));

                    propertyDescriptors.Add(PropertyNames.SelectedIndex,
                        new UITestPropertyDescriptor(typeof(int),
                        UITestPropertyAttributes.Readable | UITestPropertyAttributes.Writable));

                    propertyDescriptors.Add(PropertyNames.SelectedItem,
                        new UITestPropertyDescriptor(typeof(string),
                        UITestPropertyAttributes.Readable | UITestPropertyAttributes.Writable));

                }
                return propertyDescriptors;
            }
        }


        #endregion

        #region PropertyNames

        public new abstract class PropertyNames : WinControl.PropertyNames
        {
            protected PropertyNames() { }

            public static readonly string Expanded = "Expanded";
            public static readonly string IsEditable = "IsEditable";
            public static readonly string Text = "Text";
            public static readonly string SelectedIndex = "SelectedIndex";
            public static readonly string SelectedItem = "SelectedItem";
        }

        #endregion

    }

    #endregion
}
