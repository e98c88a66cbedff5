// Stand-in for the Coded UI engine's extension contracts (Microsoft.VisualStudio.TestTools.UITest.Extension):
// technology elements and managers, search queries, the extension package and the engine's exceptions.
using System;
using System.Linq;

namespace Microsoft.VisualStudio.TestTools.UITest.Extension
{
    public interface IUITechnologyElement
    {
        string TechnologyName { get; }
        string ControlTypeName { get; }
        string Name { get; }
        IntPtr WindowHandle { get; }
        object NativeElement { get; }
        IQueryElement QueryId { get; }
        object GetPropertyValue(string propertyName);
    }

    public abstract class UITechnologyElement : IUITechnologyElement
    {
        public abstract string TechnologyName { get; }
        public abstract string ControlTypeName { get; }
        public abstract string Name { get; }
        public abstract IntPtr WindowHandle { get; }
        public abstract object NativeElement { get; }
        public abstract IQueryElement QueryId { get; }
        public abstract object GetPropertyValue(string propertyName);
    }

    public abstract class UITechnologyManager
    {
        public abstract string TechnologyName { get; }
        public abstract int GetControlSupportLevel(IntPtr windowHandle);
        public abstract IUITechnologyElement GetElementFromWindowHandle(IntPtr windowHandle);
    }

    public interface IQueryCondition
    {
        IQueryCondition[] Conditions { get; set; }
    }

    public interface IQueryElement
    {
        IQueryCondition Condition { get; }
    }

    public class QueryCondition : IQueryCondition
    {
        public IQueryCondition[] Conditions { get; set; } = new IQueryCondition[0];

        public override string ToString()
        {
            return string.Join(" && ", Conditions.Select(c => c.ToString()));
        }
    }

    public class PropertyCondition : QueryCondition
    {
        public PropertyCondition(string propertyName, object value)
        {
            PropertyName = propertyName;
            Value = value;
        }

        public string PropertyName { get; set; }
        public object Value { get; set; }

        public override string ToString()
        {
            return PropertyName + "='" + Value + "'";
        }
    }

    public class QueryElement : IQueryElement
    {
        public QueryElement(IQueryCondition condition)
        {
            Condition = condition;
        }

        public IQueryCondition Condition { get; }
    }

    [Flags]
    public enum ControlStates
    {
        None = 0,
        Checked = 1,
        Selected = 2,
        Expanded = 4,
        Collapsed = 8
    }

    public abstract class UITestExtensionPackage : IServiceProvider, IDisposable
    {
        public abstract string PackageDescription { get; }
        public abstract string PackageName { get; }
        public abstract string PackageVendor { get; }
        public abstract Version PackageVersion { get; }
        public abstract Version VSVersion { get; }
        public abstract object GetService(Type serviceType);
        public abstract void Dispose();
    }

    public class UITestControlNotFoundException : Exception
    {
        public UITestControlNotFoundException(string message) : base(message) { }
    }

    public class FailedToPerformActionOnBlockedControlException : Exception
    {
        public FailedToPerformActionOnBlockedControlException(string message) : base(message) { }
    }
}
