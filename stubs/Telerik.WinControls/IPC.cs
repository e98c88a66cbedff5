// Stand-in for the controls library's test-automation endpoint (IPCServer, IPCMessage), on the side of the
// application under test: a request names a window of this process, a control or element in it and a property
// or method, which is read, set or invoked by reflection; the answer carries the value.
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace Telerik.WinControls
{
    public class IPCMessage
    {
        public enum MessageTypes
        {
            GetPropertyValue,
            GetElementPropertyValue,
            GetChildProperty,
            SetProperty,
            SetChildProperty,
            InvokeMethod,
            TypeControlMethodCall
        }

        public IPCMessage(MessageTypes type, string propertyName, object data)
            : this(type, propertyName, data, null)
        {
        }

        /// <summary>controlName names the control or element meant; a read request may name it in data instead.</summary>
        public IPCMessage(MessageTypes type, string propertyName, object data, string controlName)
        {
            Type = type;
            PropertyName = propertyName;
            Data = data;
            ControlName = controlName;
        }

        public MessageTypes Type { get; set; }
        public string PropertyName { get; set; }
        public object Data { get; set; }
        public string ControlName { get; set; }
    }

    public static class IPCServer
    {
        /// <summary>True for a window of this process whose top-level window holds controls.</summary>
        public static bool IsSupported(IntPtr windowHandle)
        {
            Control control = Control.FromHandle(windowHandle);
            Control window = control == null ? null : control.TopLevelControl ?? control;
            return window != null && window.Controls.Count > 0;
        }

        public static IPCMessage SendRequest(IntPtr windowHandle, string propertyName, string controlName)
        {
            return SendRequest(windowHandle, new IPCMessage(IPCMessage.MessageTypes.GetPropertyValue, propertyName, null, controlName));
        }

        /// <summary>Null when the handle is no window of this process.</summary>
        public static IPCMessage SendRequest(IntPtr windowHandle, IPCMessage message)
        {
            Control window = Control.FromHandle(windowHandle);
            if (window == null)
                return null;
            object data;
            switch (message.Type)
            {
                case IPCMessage.MessageTypes.SetProperty:
                case IPCMessage.MessageTypes.SetChildProperty:
                    object target = Find(window, message.ControlName);
                    RadPageView view = target as RadPageView;
                    PropertyInfo property = target.GetType().GetProperty(message.PropertyName);
                    if (view != null && message.PropertyName == "SelectedIndex")
                        view.SelectedPage = view.Pages[Convert.ToInt32(message.Data)];
                    else if (property != null && property.CanWrite)
                        property.SetValue(target, ConvertTo(message.Data, property.PropertyType), null);
                    data = Read(target, message.PropertyName);
                    break;
                case IPCMessage.MessageTypes.InvokeMethod:
                case IPCMessage.MessageTypes.TypeControlMethodCall:
                    data = Invoke(Find(window, message.ControlName), message.PropertyName);
                    break;
                default:
                    data = Read(Find(window, message.Data as string, message.ControlName), message.PropertyName);
                    break;
            }
            return new IPCMessage(message.Type, message.PropertyName, data, message.ControlName);
        }

        /// <summary>The first control, then the first item of a control's Items, with one of the names; else the window itself.</summary>
        private static object Find(Control window, params string[] names)
        {
            Control[] controls = Descendants(window);
            foreach (string name in names.Where(n => !string.IsNullOrEmpty(n)))
            {
                Control control = controls.FirstOrDefault(c => c.Name == name);
                if (control != null)
                    return control;
                foreach (Control owner in controls)
                {
                    PropertyInfo items = owner.GetType().GetProperty("Items");
                    IEnumerable list = items == null ? null : items.GetValue(owner, null) as IEnumerable;
                    object item = list == null ? null : list.Cast<object>().FirstOrDefault(i => name == NameOf(i));
                    if (item != null)
                        return item;
                }
            }
            return window;
        }

        private static string NameOf(object item)
        {
            PropertyInfo property = item.GetType().GetProperty("Name") ?? item.GetType().GetProperty("Text");
            return property == null ? null : property.GetValue(item, null) as string;
        }

        private static Control[] Descendants(Control root)
        {
            return new[] { root }.Concat(root.Controls.Cast<Control>().SelectMany(Descendants)).ToArray();
        }

        /// <summary>The named property; for "XCount" with no such property, the count of the collection X or Xs.</summary>
        private static object Read(object target, string propertyName)
        {
            // The page view's tabs are its pages.
            RadPageView view = target as RadPageView;
            if (view != null && propertyName == "TabCount")
                return view.Pages.Count;
            if (view != null && propertyName == "SelectedIndex")
                return view.Pages.IndexOf(view.SelectedPage);
            PropertyInfo property = target.GetType().GetProperty(propertyName);
            if (property != null)
                return property.GetValue(target, null);
            if (propertyName.EndsWith("Count"))
            {
                string collection = propertyName.Substring(0, propertyName.Length - "Count".Length);
                property = target.GetType().GetProperty(collection) ?? target.GetType().GetProperty(collection + "s");
                IEnumerable items = property == null ? null : property.GetValue(target, null) as IEnumerable;
                if (items != null)
                    return items.Cast<object>().Count();
            }
            return null;
        }

        /// <summary>The named method without arguments; a "...Click" the target has no method for clicks it.</summary>
        private static object Invoke(object target, string methodName)
        {
            MethodInfo method = target.GetType().GetMethod(methodName, Type.EmptyTypes);
            if (method != null)
                return method.Invoke(target, null);
            if (methodName.EndsWith("Click"))
            {
                IButtonControl button = target as IButtonControl;
                method = target.GetType().GetMethod("PerformClick", Type.EmptyTypes);
                if (button != null)
                    button.PerformClick();
                else if (method != null)
                    method.Invoke(target, null);
                else
                    target.GetType().GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new[] { typeof(EventArgs) }, null)
                        .Invoke(target, new object[] { EventArgs.Empty });
            }
            return null;
        }

        private static object ConvertTo(object value, Type type)
        {
            if (value == null || type.IsInstanceOfType(value))
                return value;
            if (type.IsEnum)
                return Enum.Parse(type, value.ToString());
            return Convert.ChangeType(value, type);
        }
    }
}
