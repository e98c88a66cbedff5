/*
 * Links coded UI control type names to the Rad test control classes and answers the framework's
 * property questions from one static table. Property reads are not done in this process:
 * GetPropertyValue packs the property name, control type name and element name into an IPCMessage
 * and sends it through IPCServer to the control's window. If no response arrives, it retries once
 * against the handle that RadControlsTechnologyManager most recently accepted. Writes go through a
 * fresh copy of the control, and a grid cell's Text is set by clicking into its editor and typing
 * the value. Unknown types or properties make the descriptor and value lookups throw
 * NotSupportedException, while the class-type lookups return null.
 */
using Accessibility;
using Microsoft.VisualStudio.TestTools.UITest.Common;
using Microsoft.VisualStudio.TestTools.UITest.Extension;
using Microsoft.VisualStudio.TestTools.UITesting;
using Microsoft.VisualStudio.TestTools.UITesting.WinControls;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Input;

namespace Telerik.WinControls.CodedUI
{
    public class RadControlsPropertyProvider : UITestPropertyProvider
    {
        /// <summary>
        /// True only while SetPropertyValue runs; the finally block resets it even when setting the
        /// value throws.
        /// </summary>
        private bool isInThisProvider;

        /// <summary>
        /// Keyed by ControlType.Name with the default case-sensitive comparer. Each entry gives the
        /// IsElement flag, the specialized class, its PropertyNames class and its descriptor table.
        /// The field is public and static, so RadTechnologyElement reads this same table.
        /// </summary>
        public static Dictionary<string, TestControlInfo> controls;

        /// <summary>
        /// Filled once before the class is first used. Dictionary.Add throws on a repeated key, so
        /// each type name can appear only once. Keys given as plain strings, such as "Diagram" or
        /// "WhiteSpace", match only a control that reports exactly that ControlType name.
        /// </summary>
        static RadControlsPropertyProvider()
        {
            controls = new Dictionary<string, TestControlInfo>();

            // The boolean becomes IsElement. It is true only for the Cell, Row, ListItem,
            // TreeItem, MenuItem, "Diagram" and TabPage entries, whose reads are sent as
            // GetElementPropertyValue. Reading each PropertyDescriptors here also builds the lazy
            // tables, such as the grid's.
            controls.Add(ControlType.Button.Name, new TestControlInfo(
                false, typeof(RadButtonTestControl), typeof(RadButtonTestControl.PropertyNames),
                RadButtonTestControl.PropertyDescriptors));

            controls.Add(ControlType.Cell.Name, new TestControlInfo(
                true, typeof(RadGridViewCellTestControl), typeof(RadGridViewCellTestControl.PropertyNames),
                RadGridViewCellTestControl.PropertyDescriptors));
            controls.Add(ControlType.Table.Name, new TestControlInfo(
                false, typeof(RadGridViewTestControl), typeof(RadGridViewTestControl.PropertyNames),
                RadGridViewTestControl.PropertyDescriptors));
            controls.Add(ControlType.Row.Name, new TestControlInfo(
                true, typeof(RadGridViewRowTestControl), typeof(RadGridViewRowTestControl.PropertyNames),
                RadGridViewRowTestControl.PropertyDescriptors));

            controls.Add(ControlType.List.Name, new TestControlInfo(
                false, typeof(RadListTestControl), typeof(RadListTestControl.PropertyNames),
                RadListTestControl.PropertyDescriptors));
            controls.Add(ControlType.ListItem.Name, new TestControlInfo(
                true, typeof(RadListDataItemTestControl), typeof(RadListDataItemTestControl.PropertyNames),
                RadListDataItemTestControl.PropertyDescriptors));

            controls.Add(ControlType.TreeItem.Name, new TestControlInfo(
                true, typeof(RadTreeNodeTestControl), typeof(RadTreeNodeTestControl.PropertyNames),
                RadTreeNodeTestControl.PropertyDescriptors));
            controls.Add(ControlType.Tree.Name, new TestControlInfo(
                false, typeof(RadTreeViewTestControl), typeof(RadTreeViewTestControl.PropertyNames),
                RadTreeViewTestControl.PropertyDescriptors));

            controls.Add(ControlType.MenuItem.Name, new TestControlInfo(
                true, typeof(RadMenuItemTestControl), typeof(RadMenuItemTestControl.PropertyNames),
                RadMenuItemTestControl.PropertyDescriptors));
            controls.Add(ControlType.MenuBar.Name, new TestControlInfo(
                false, typeof(RadMenuTestControl), typeof(RadMenuTestControl.PropertyNames),
                RadMenuTestControl.PropertyDescriptors));

            controls.Add(ControlType.CheckBox.Name, new TestControlInfo(
                false, typeof(RadCheckBoxTestControl), typeof(RadCheckBoxTestControl.PropertyNames),
                RadCheckBoxTestControl.PropertyDescriptors));

            controls.Add(ControlType.ComboBox.Name, new TestControlInfo(
                false, typeof(RadDropDownTestControl), typeof(RadDropDownTestControl.PropertyNames),
                RadDropDownTestControl.PropertyDescriptors));

            controls.Add("DropDownButton", new TestControlInfo(
                false, typeof(RadDropDownButtonTestControl), typeof(RadDropDownButtonTestControl.PropertyNames),
                RadDropDownButtonTestControl.PropertyDescriptors));

            controls.Add("RadioButton", new TestControlInfo(
                false, typeof(RadRadioButtonTestControl), typeof(RadRadioButtonTestControl.PropertyNames),
                RadRadioButtonTestControl.PropertyDescriptors));

            controls.Add("Diagram", new TestControlInfo(
                true, typeof(RadCommandBarItemTestControl), typeof(RadCommandBarItemTestControl.PropertyNames),
                RadCommandBarItemTestControl.PropertyDescriptors));
            controls.Add(ControlType.ToolBar.Name, new TestControlInfo(
                false, typeof(RadCommandBarTestControl), typeof(RadCommandBarTestControl.PropertyNames),
                RadCommandBarTestControl.PropertyDescriptors));

            controls.Add("WhiteSpace", new TestControlInfo(
                false, typeof(RadSpinEditorTestControl), typeof(RadSpinEditorTestControl.PropertyNames),
                RadSpinEditorTestControl.PropertyDescriptors));

            controls.Add(ControlType.TabList.Name, new TestControlInfo(
                false, typeof(RadPageViewTestControl), typeof(RadPageViewTestControl.PropertyNames),
                RadPageViewTestControl.PropertyDescriptors));
            controls.Add(ControlType.TabPage.Name, new TestControlInfo(
                true, typeof(RadPageViewItemTestControl), typeof(RadPageViewItemTestControl.PropertyNames),
                RadPageViewItemTestControl.PropertyDescriptors));

            controls.Add(ControlType.StatusBar.Name, new TestControlInfo(
                false, typeof(RadStatusStripTestControl), typeof(RadStatusStripTestControl.PropertyNames),
                RadStatusStripTestControl.PropertyDescriptors));

            controls.Add("IpAddress", new TestControlInfo(
                false, typeof(RadMaskedEditBoxTestControl), typeof(RadMaskedEditBoxTestControl.PropertyNames),
                RadMaskedEditBoxTestControl.PropertyDescriptors));

            controls.Add("TreeButton", new TestControlInfo(
                false, typeof(RadDateTimePickerTestControl), typeof(RadDateTimePickerTestControl.PropertyNames),
                RadDateTimePickerTestControl.PropertyDescriptors));
        }

        /// <summary>
        /// Both lookups must succeed: a known type with an unknown property throws the same
        /// NotSupportedException as an unknown type. Property names are matched with the comparer
        /// of that type's descriptor dictionary, which is case-insensitive for the grid.
        /// </summary>
        public override UITestPropertyDescriptor GetPropertyDescriptor(UITestControl uiTestControl, string propertyName)
        {
            string name = uiTestControl.ControlType.Name;
            if (controls.ContainsKey(name))
            {
                Dictionary<string, UITestPropertyDescriptor> properties = controls[name].PropertyDescriptors;
                if (properties.ContainsKey(propertyName))
                {
                    return properties[propertyName];
                }
            }
            throw new NotSupportedException();
        }

        /// <summary>
        /// Returns the Keys view of the shared descriptor dictionary rather than a new list, so
        /// every call gets the same collection.
        /// </summary>
        public override ICollection<string> GetPropertyNames(UITestControl uiTestControl)
        {
            string name = uiTestControl.ControlType.Name;
            if (controls.ContainsKey(name))
            {
                return controls[name].PropertyDescriptors.Keys;
            }
            throw new NotSupportedException();
        }

        /// <summary>
        /// ControlType is rejected before any lookup, so that property is never sent over IPC.
        /// </summary>
        public override object GetPropertyValue(UITestControl uiTestControl, string propertyName)
        {
            if (propertyName == "ControlType")
                throw new NotSupportedException();

            string name = uiTestControl.ControlType.Name;
            // Starts empty. If no usable response arrives, the caller gets an empty string instead
            // of an exception. Every value comes back as the string from ToString(), whatever type
            // its descriptor declares.
            string result = string.Empty;
            if (controls.ContainsKey(name))
            {
                TestControlInfo info = controls[name];
                Dictionary<string, UITestPropertyDescriptor> properties = info.PropertyDescriptors;
                if (properties.ContainsKey(propertyName))
                {
                    // The request carries the property name and control type name, and its Data is
                    // then set to the name found by GetElementName.
                    IPCMessage message = new IPCMessage(IPCMessage.MessageTypes.GetPropertyValue, propertyName, null, name);
                    if (info.IsElement)
                        message.Type = IPCMessage.MessageTypes.GetElementPropertyValue;
                    message.Data = GetElementName(uiTestControl);
                    // First asks the control's own window. A response whose Data is null ends the
                    // read with an empty string and no retry. Only a missing response (null) leads
                    // to the second request, sent to the handle last accepted in
                    // RadControlsTechnologyManager.GetControlSupportLevel.
                    IPCMessage response = IPCServer.SendRequest(uiTestControl.WindowHandle, message);
                    if (response != null && response.Data != null)
                        result = response.Data.ToString();
                    else
                    if (response == null)
                    {
                        response = IPCServer.SendRequest(RadControlsTechnologyManager.LastWindowHandle, message);
                        if (response != null && response.Data != null)
                        {
                            result = response.Data.ToString();
                        }
                    }
                    return result;
                }
            }
            throw new NotSupportedException();
        }


        /// <summary>
        /// Returns 200 only when the technology is "TPF" and the type is in the table, and 0
        /// otherwise; 200 is the same score the technology manager gives windows that IPCServer
        /// supports.
        /// </summary>
        public override int GetControlSupportLevel(UITestControl uiTestControl)
        {
            string name = uiTestControl.ControlType.Name;
            if ((uiTestControl.TechnologyName == "TPF" && controls.ContainsKey(name)))
            {
                return 200;
            }
            else return 0;
        }

        /// <summary>
        /// Every specialized class is searched by ControlType alone, whichever class is passed.
        /// </summary>
        public override string[] GetPredefinedSearchProperties(Type specializedClass)
        {
            return new string[] { UITestControl.PropertyNames.ControlType };
        }

        /// <summary>
        /// Returns null for types not in the table, where the descriptor lookups throw instead.
        /// </summary>
        public override Type GetSpecializedClass(UITestControl uiTestControl)
        {
            string name = uiTestControl.ControlType.Name;
            if (controls.ContainsKey(name))
            {
                return controls[name].SpecializedClassType;
            }
            return null;
        }

        public override Type GetPropertyNamesClassType(UITestControl uiTestControl)
        {
            string name = uiTestControl.ControlType.Name;
            if (controls.ContainsKey(name))
            {
                return controls[name].PropertyNamesType;
            }
            return null;
        }

        /// <summary>
        /// Works on a copy from GetCopiedControl rather than on the control it is passed. The
        /// edit-box Text name is tested first, so a name matching it never reaches the cell branch,
        /// and it sets WinEdit Text on the copy. The cell Text name on a real Cell is typed through
        /// the cell editor. A cell Text name on a non-Cell control, and every other property, goes
        /// to SetProperty.
        /// </summary>
        public override void SetPropertyValue(UITestControl uiTestControl, string propertyName, object propertyValue)
        {
            isInThisProvider = true;

            try
            {
                UITestControl uiTestControlCopy = GetCopiedControl(uiTestControl);
                if (string.Equals(propertyName, RadGridEditTextBoxTestControl.PropertyNames.Text, StringComparison.OrdinalIgnoreCase))
                    uiTestControlCopy.SetProperty(WinEdit.PropertyNames.Text, propertyValue);
                else
                    if (string.Equals(propertyName, RadGridViewCellTestControl.PropertyNames.Text, StringComparison.OrdinalIgnoreCase))
                    {
                        if (uiTestControlCopy.ControlType.Equals(ControlType.Cell))
                        {
                            // The cell is clicked before its editor is used. If the editor cannot
                            // be found anywhere in this sequence, the catch below repeats the
                            // whole click-and-type sequence once, and a second failure is passed
                            // on to the caller.
                            Mouse.Click(uiTestControlCopy);
                            try
                            {
                                RadGridEditTextBoxTestControl radGridEditTextBoxTestControl = new RadGridEditTextBoxTestControl(uiTestControlCopy);

                                try
                                {
                                    // When the editor is reported as blocked, the catch clicks the
                                    // centre of its bounds instead. For example, bounds X=100,
                                    // Y=40, W=80, H=20 give a click at (140, 50).
                                    Mouse.Click(radGridEditTextBoxTestControl);
                                }
                                catch (Microsoft.VisualStudio.TestTools.UITest.Extension.FailedToPerformActionOnBlockedControlException)
                                {
                                    Rectangle rectangle = radGridEditTextBoxTestControl.BoundingRectangle;
                                    Mouse.Click(new Point(rectangle.X + rectangle.Width / 2, rectangle.Y + rectangle.Height / 2));
                                }

                                // Home, then Shift+End, then Delete selects and removes the
                                // existing text, so the new value replaces it instead of being
                                // added to it.
                                Keyboard.SendKeys("{Home}");
                                Keyboard.SendKeys("{End}", ModifierKeys.Shift);
                                Keyboard.SendKeys("{Delete}");
                                // Braces make the characters that SendKeys reads as modifiers, groups or key
                                // names type as themselves.
                                Keyboard.SendKeys(Regex.Replace(propertyValue.ToString(), @"[+^%~(){}\[\]]", "{$0}"));
                            }
                            catch (Microsoft.VisualStudio.TestTools.UITest.Extension.UITestControlNotFoundException)
                            {
                                // Repeats the same steps without the blocked-control fallback. The
                                // same escaping applies: for example, the value "a(1)" is sent as
                                // "a{(}1{)}".
                                Mouse.Click(uiTestControlCopy);
                                RadGridEditTextBoxTestControl radGridEditTextBoxTestControl = new RadGridEditTextBoxTestControl(uiTestControlCopy);
                                Mouse.Click(radGridEditTextBoxTestControl);
                                Keyboard.SendKeys("{Home}");
                                Keyboard.SendKeys("{End}", ModifierKeys.Shift);
                                Keyboard.SendKeys("{Delete}");
                                Keyboard.SendKeys(Regex.Replace(propertyValue.ToString(), @"[+^%~(){}\[\]]", "{$0}"));
                            }
                        }
                        else
                            uiTestControlCopy.SetProperty(propertyName, propertyValue);
                    }
                    else
                        GetCopiedControl(uiTestControl).SetProperty(propertyName, propertyValue);
            }
            finally
            {
                // Runs on both success and exception, so the flag never stays set after the call.
                isInThisProvider = false;
            }
        }

        /// <summary>
        /// Maps a SetValueAction to the property that replays it: SelectedIndex for List, Selected
        /// for ListItem, and Text for Cell, which SetPropertyValue handles by typing into the
        /// editor. Any other action or control type throws NotSupportedException.
        /// </summary>
        public override string GetPropertyForAction(UITestControl uiTestControl, UITestAction action)
        {
            if (action is SetValueAction)
            {
                if (uiTestControl.ControlType.Name == ControlType.List.Name)
                {
                    return RadListTestControl.PropertyNames.SelectedIndex;
                }
                else
                    if (uiTestControl.ControlType.Name == ControlType.ListItem.Name)
                    {
                        return RadListDataItemTestControl.PropertyNames.Selected;
                    }
                    else
                        if (uiTestControl.ControlType.Name == ControlType.Cell.Name)
                        {
                            return RadGridViewCellTestControl.PropertyNames.Text;
                        }

            }
            throw new NotSupportedException();
        }

        public override string[] GetPropertyForControlState(UITestControl uiTestControl,
            ControlStates uiState, out bool[] stateValues)
        {
            stateValues = null;

            // We currently don't support this feature, so always return null;
            return null;
        }

        /// <summary>
        /// Takes the text between "[MSAA]Name='" and the next single quote in the control's
        /// ToString() output. For example, "...[MSAA]Name='Row 3'..." yields "Row 3", and a name
        /// that contains a quote is cut at that quote. Without the marker, it reads accName from
        /// the first native element's IAccessible, and returns "" if that element is not
        /// IAccessible.
        /// </summary>
        private string GetElementName(UITestControl uiTestControl)
        {
            string s = uiTestControl.ToString();
            string pattern = "[MSAA]Name='";
            int i = s.IndexOf(pattern);
            if (i != -1)
            {
                i += pattern.Length;
                int j = s.IndexOf('\'', i);
                if (j != -1)
                {
                    return s.Substring(i, j - i);
                }
            }
            // NativeElement must be an object array with at least one item; anything else makes
            // the cast or the index throw.
            object[] nativeElement = ((object[])uiTestControl.NativeElement);
            IAccessible accessible = nativeElement[0] as IAccessible;
            if (accessible != null)
                return accessible.get_accName(Missing.Value);
            return "";
        }


        /// <summary>
        /// Reads the number after "RuntimeId [", up to the next "]", and keeps only the part before
        /// the first underscore. For example, "RuntimeId [42_7]" gives handle 42. If the text does
        /// not parse, TryParse leaves id at 0 and IntPtr.Zero is returned. If the marker or the
        /// closing bracket is absent, the control's own WindowHandle is used.
        /// </summary>
        private IntPtr GetWindowHandle(UITestControl uiTestControl)
        {
            string s = uiTestControl.ToString();
            string pattern = "RuntimeId [";
            int i = s.IndexOf(pattern);
            if (i != -1)
            {
                i += pattern.Length;
                int j = s.IndexOf(']', i + 1);
                if (j != -1)
                {
                    string idoutput = s.Substring(i, j - i);
                    j = idoutput.IndexOf('_');
                    if (j != -1)
                    {
                        idoutput = idoutput.Substring(0, j);
                    }
                    int id = 0;
                    Int32.TryParse(idoutput, out id);
                    return new IntPtr(id);
                }
            }
            return uiTestControl.WindowHandle;
        }

        /// <summary>
        /// Writes text under the given source as a FailureAudit entry. Any exception from
        /// WriteEntry, for example when the source cannot be used, is passed to the caller.
        /// </summary>
        public static void Log(string source, string text)
        {
            using (EventLog log = new EventLog())
            {
                log.Source = source;
                log.WriteEntry(text, EventLogEntryType.FailureAudit);
            }
        }

        /// <summary>
        /// Returns a new UITestControl filled by CopyFrom from the given one, so SetPropertyValue
        /// acts through this new instance and not through the one it was passed.
        /// </summary>
        private UITestControl GetCopiedControl(UITestControl control)
        {
            UITestControl p = new UITestControl();
            p.CopyFrom(control);
            return p;
        }
    }
}
