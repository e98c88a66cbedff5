// Stand-in for the Coded UI engine's input (Microsoft.VisualStudio.TestTools.UITesting Mouse and Keyboard):
// a click goes to the live WinForms control and gives it the keyboard; keys edit the text box that has it.
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Windows.Input;

namespace Microsoft.VisualStudio.TestTools.UITesting
{
    public static class Mouse
    {
        public static void Click(UITestControl control)
        {
            Click(control.Find());
        }

        public static void Click(Point screenCoordinate)
        {
            Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Bounds.Contains(screenCoordinate));
            if (form == null)
                return;
            Control target = form;
            Control child;
            while ((child = target.GetChildAtPoint(target.PointToClient(screenCoordinate))) != null)
                target = child;
            Click(target);
        }

        private static void Click(Control control)
        {
            control.Focus();
            Keyboard.Target = control;
            IButtonControl button = control as IButtonControl;
            if (button != null)
                button.PerformClick();
            else
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }
    }

    public static class Keyboard
    {
        /// <summary>The control the last click went to; keys go there.</summary>
        internal static Control Target { get; set; }

        public static void SendKeys(string text)
        {
            SendKeys(text, ModifierKeys.None);
        }

        public static void SendKeys(string text, ModifierKeys modifierKeys)
        {
            TextBoxBase box = Target as TextBoxBase;
            if (box == null)
                return;
            bool shift = (modifierKeys & ModifierKeys.Shift) != 0;
            int anchor = box.SelectionStart;
            switch (text)
            {
                case "{Home}":
                    box.Select(0, shift ? anchor + box.SelectionLength : 0);
                    break;
                case "{End}":
                    box.Select(shift ? anchor : box.TextLength, shift ? box.TextLength - anchor : 0);
                    break;
                case "{Delete}":
                    if (box.SelectionLength == 0 && box.SelectionStart < box.TextLength)
                        box.Select(box.SelectionStart, 1);
                    box.SelectedText = string.Empty;
                    break;
                default:
                    box.SelectedText = Typed(text);
                    break;
            }
        }

        /// <summary>The characters keys type: {x} is the key x or a named key, which types nothing; + ^ % hold
        /// Shift, Ctrl or Alt for the next key or (group), and only Shift types, in upper case; ~ is Enter.</summary>
        private static string Typed(string keys)
        {
            StringBuilder typed = new StringBuilder();
            string modifiers = "", group = "";
            for (int i = 0; i < keys.Length; i++)
            {
                string key = keys[i].ToString();
                if ("+^%".Contains(key))
                {
                    modifiers += key;
                    continue;
                }
                if (key == "(" || key == ")")
                {
                    group = key == "(" ? modifiers : "";
                    modifiers = "";
                    continue;
                }
                if (key == "{")
                {
                    int end = keys.IndexOf('}', i + 2);
                    key = keys.Substring(i + 1, end - i - 1);
                    i = end;
                }
                else if (key == "~")
                    key = "Enter";
                string held = modifiers + group;
                modifiers = "";
                if (key.Length == 1 && !held.Contains("^") && !held.Contains("%"))
                    typed.Append(held.Contains("+") ? key.ToUpperInvariant() : key);
            }
            return typed.ToString();
        }
    }
}
