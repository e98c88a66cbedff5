// Stand-in for the Coded UI engine's property provider contract (Microsoft.VisualStudio.TestTools.UITesting):
// the provider base class and the descriptors it hands out.
using System;
using System.Collections.Generic;
using Microsoft.VisualStudio.TestTools.UITest.Common;
using Microsoft.VisualStudio.TestTools.UITest.Extension;

namespace Microsoft.VisualStudio.TestTools.UITesting
{
    [Flags]
    public enum UITestPropertyAttributes
    {
        None = 0,
        Readable = 1,
        Writable = 2,
        Searchable = 4
    }

    public class UITestPropertyDescriptor
    {
        public UITestPropertyDescriptor(Type dataType, UITestPropertyAttributes attributes)
        {
            DataType = dataType;
            Attributes = attributes;
        }

        public Type DataType { get; }
        public UITestPropertyAttributes Attributes { get; }
    }

    public abstract class UITestPropertyProvider
    {
        public abstract int GetControlSupportLevel(UITestControl uiTestControl);
        public abstract UITestPropertyDescriptor GetPropertyDescriptor(UITestControl uiTestControl, string propertyName);
        public abstract ICollection<string> GetPropertyNames(UITestControl uiTestControl);
        public abstract object GetPropertyValue(UITestControl uiTestControl, string propertyName);
        public abstract void SetPropertyValue(UITestControl uiTestControl, string propertyName, object propertyValue);
        public abstract string[] GetPredefinedSearchProperties(Type specializedClass);
        public abstract Type GetSpecializedClass(UITestControl uiTestControl);
        public abstract Type GetPropertyNamesClassType(UITestControl uiTestControl);
        public abstract string GetPropertyForAction(UITestControl uiTestControl, UITestAction action);
        public abstract string[] GetPropertyForControlState(UITestControl uiTestControl, ControlStates uiState, out bool[] stateValues);
    }
}
