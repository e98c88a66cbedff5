// Stand-in for the Coded UI engine's test control (Microsoft.VisualStudio.TestTools.UITesting.UITestControl):
// it finds a live WinForms control of this process from its search properties under its container and
// answers for it, with the control types the engine names.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualStudio.TestTools.UITest.Extension;

namespace Microsoft.VisualStudio.TestTools.UITesting
{
    /// <summary>
    /// The real collection holds property expressions that carry an operator, such as Contains.
    /// This stub keeps one plain string per name, with names compared case-insensitively and a
    /// later Add replacing an earlier value, so a search can only ask for an exact match.
    /// </summary>
    public class PropertyExpressionCollection : IEnumerable<KeyValuePair<string, string>>
    {
        private readonly Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public void Add(string propertyName, string propertyValue) { values[propertyName] = propertyValue; }

        public string this[string propertyName]
        {
            get { string value; return values.TryGetValue(propertyName, out value) ? value : null; }
            set { values[propertyName] = value; }
        }

        public IEnumerator<KeyValuePair<string, string>> GetEnumerator() { return values.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>
    /// The real UITestControl searches the desktop across processes through the loaded technology
    /// managers. This stub walks only Application.OpenForms of its own process and the WinForms
    /// controls under them.
    /// </summary>
    public class UITestControl
    {
        private UITestControl container;
        private Control found;

        public UITestControl()
        {
        }

        public UITestControl(UITestControl searchLimitContainer)
        {
            container = searchLimitContainer;
        }

        public PropertyExpressionCollection SearchProperties { get; private set; } = new PropertyExpressionCollection();

        public UITestControl Container { get { return container; } }

        public IntPtr WindowHandle { get { return Find().Handle; } }
        public string Name { get { return Element.Name; } }
        public ControlType ControlType { get { return ControlType.GetControlType(Element.ControlTypeName); } }
        public string TechnologyName { get { return Element.TechnologyName; } }
        public object NativeElement { get { return Element.NativeElement; } }

        public Rectangle BoundingRectangle
        {
            get
            {
                Control control = Find();
                return control.RectangleToScreen(control.ClientRectangle);
            }
        }

        private IUITechnologyElement Element { get { return Playback.GetElement(Find()); } }

        public void CopyFrom(UITestControl control)
        {
            container = control.container;
            found = control.found;
            SearchProperties = new PropertyExpressionCollection();
            foreach (KeyValuePair<string, string> pair in control.SearchProperties)
                SearchProperties.Add(pair.Key, pair.Value);
        }

        /// <summary>Writes a property of the live control, converting the value to the property's type.</summary>
        public void SetProperty(string propertyName, object value)
        {
            // The real engine sets a property through its property providers and input, not by
            // reflection. Here the named public .NET property of the live control is written
            // directly, and a property that is missing or read-only throws NotSupportedException.
            Control control = Find();
            var property = control.GetType().GetProperty(propertyName);
            if (property == null || !property.CanWrite)
                throw new NotSupportedException(propertyName);
            property.SetValue(control, ConvertTo(value, property.PropertyType), null);
        }

        internal static object ConvertTo(object value, Type type)
        {
            if (value == null || type.IsInstanceOfType(value))
                return value;
            if (type.IsEnum)
                return Enum.Parse(type, value.ToString());
            return Convert.ChangeType(value, type);
        }

        /// <summary>Names of the properties a search may use; the value says whether it is required to match.</summary>
        protected virtual Dictionary<string, bool> GetValidSearchProperties()
        {
            return new Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase)
            {
                { PropertyNames.Name, true },
                { PropertyNames.ControlType, true },
                { PropertyNames.ClassName, true }
            };
        }

        /// <summary>The first control under the container (the open forms without one) that matches every valid search property.</summary>
        internal Control Find()
        {
            if (found != null && !found.IsDisposed)
                return found;
            Dictionary<string, bool> valid = GetValidSearchProperties();
            // Search properties outside GetValidSearchProperties are dropped without notice. Each
            // remaining one must equal the element's value ordinally, so "ok" does not match "OK",
            // unlike the real engine, whose expressions can also match on Contains.
            var conditions = SearchProperties.Where(p => valid.ContainsKey(p.Key)).ToList();
            IEnumerable<Control> roots = container != null
                ? new[] { container.Find() }
                : Application.OpenForms.Cast<Control>().ToList();
            foreach (Control root in roots)
            {
                foreach (Control candidate in Descendants(root, container == null))
                {
                    MsaaElement element = new MsaaElement(candidate);
                    if (conditions.All(c => string.Equals(Convert.ToString(element.GetPropertyValue(c.Key)), c.Value, StringComparison.Ordinal)))
                        return found = candidate;
                }
            }
            throw new UITestControlNotFoundException("No control matches " + string.Join(", ", conditions.Select(c => c.Key + "='" + c.Value + "'")));
        }

        private static IEnumerable<Control> Descendants(Control root, bool includeRoot)
        {
            if (includeRoot)
                yield return root;
            foreach (Control child in root.Controls)
                foreach (Control descendant in Descendants(child, true))
                    yield return descendant;
        }

        public override string ToString()
        {
            IUITechnologyElement element = Element;
            return string.Format("[MSAA]Name='{0}', ControlType='{1}', TechnologyName='{2}', RuntimeId [{3}_0]",
                element.Name, element.ControlTypeName, element.TechnologyName, element.WindowHandle.ToInt64());
        }

        public abstract class PropertyNames
        {
            protected PropertyNames() { }

            public static readonly string Name = "Name";
            public static readonly string ControlType = "ControlType";
            public static readonly string ClassName = "ClassName";
        }
    }

    public class ControlType
    {
        public static readonly ControlType Button = new ControlType("Button");
        public static readonly ControlType Cell = new ControlType("Cell");
        public static readonly ControlType CheckBox = new ControlType("CheckBox");
        public static readonly ControlType ComboBox = new ControlType("ComboBox");
        public static readonly ControlType Edit = new ControlType("Edit");
        public static readonly ControlType List = new ControlType("List");
        public static readonly ControlType ListItem = new ControlType("ListItem");
        public static readonly ControlType MenuBar = new ControlType("MenuBar");
        public static readonly ControlType MenuItem = new ControlType("MenuItem");
        public static readonly ControlType Row = new ControlType("Row");
        public static readonly ControlType StatusBar = new ControlType("StatusBar");
        public static readonly ControlType TabList = new ControlType("TabList");
        public static readonly ControlType TabPage = new ControlType("TabPage");
        public static readonly ControlType Table = new ControlType("Table");
        public static readonly ControlType ToolBar = new ControlType("ToolBar");
        public static readonly ControlType Tree = new ControlType("Tree");
        public static readonly ControlType TreeItem = new ControlType("TreeItem");

        private ControlType(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public static ControlType GetControlType(string name)
        {
            return new ControlType(name);
        }

        public override bool Equals(object obj)
        {
            ControlType other = obj as ControlType;
            return other != null && string.Equals(Name, other.Name, StringComparison.OrdinalIgnoreCase);
        }

        public override int GetHashCode() { return Name.ToLowerInvariant().GetHashCode(); }

        public override string ToString() { return Name; }

        /// <summary>The engine's name for a control's accessible role: the role it sets, the one its accessible
        /// object reports, or the one of the standard WinForms control it derives from.</summary>
        internal static string Of(Control control)
        {
            AccessibleRole role = control.AccessibleRole;
            if (role == AccessibleRole.Default)
                role = control.AccessibilityObject.Role;
            if (role == AccessibleRole.Default)
                role = RoleOfClass(control);
            switch (role)
            {
                case AccessibleRole.PushButton: return "Button";
                case AccessibleRole.CheckButton: return "CheckBox";
                case AccessibleRole.Text: return "Edit";
                case AccessibleRole.PageTabList: return "TabList";
                case AccessibleRole.PageTab: return "TabPage";
                case AccessibleRole.Outline: return "Tree";
                case AccessibleRole.OutlineItem: return "TreeItem";
                case AccessibleRole.ButtonDropDown: return "DropDownButton";
                case AccessibleRole.Grouping: return "Group";
                default: return role.ToString();
            }
        }

        private static AccessibleRole RoleOfClass(Control control)
        {
            if (control is Form) return AccessibleRole.Window;
            if (control is ButtonBase) return AccessibleRole.PushButton;
            if (control is ListBox || control is ListView) return AccessibleRole.List;
            if (control is ComboBox) return AccessibleRole.ComboBox;
            if (control is TextBoxBase) return AccessibleRole.Text;
            if (control is TabControl) return AccessibleRole.PageTabList;
            if (control is TabPage) return AccessibleRole.PageTab;
            if (control is TreeView) return AccessibleRole.Outline;
            if (control is DataGridView) return AccessibleRole.Table;
            if (control is StatusStrip) return AccessibleRole.StatusBar;
            if (control is MenuStrip) return AccessibleRole.MenuBar;
            if (control is ToolStrip) return AccessibleRole.ToolBar;
            if (control is GroupBox) return AccessibleRole.Grouping;
            return AccessibleRole.Client;
        }
    }
}
