/*
 * Record for one entry of RadControlsPropertyProvider.controls, with fields set once in the
 * constructor: the IsElement flag, the specialized test control class, its property-names class
 * and its descriptor table.
 */
using Microsoft.VisualStudio.TestTools.UITesting;
using System;
using System.Collections.Generic;

namespace Telerik.WinControls.CodedUI
{
    public class TestControlInfo
    {
        /// <summary>
        /// When true, GetPropertyValue sends GetElementPropertyValue instead of GetPropertyValue.
        /// </summary>
        public readonly bool IsElement;
        public readonly Type SpecializedClassType;
        public readonly Type PropertyNamesType;
        /// <summary>
        /// Shared with the test control class that built it, not a separate copy.
        /// </summary>
        public readonly Dictionary<string, UITestPropertyDescriptor> PropertyDescriptors;

        public TestControlInfo(bool isElement, Type specializedClassType, Type propertyNamesType, Dictionary<string, UITestPropertyDescriptor> propertyDescriptors)
        {
            IsElement = isElement;
            SpecializedClassType = specializedClassType;
            PropertyNamesType = propertyNamesType;
            PropertyDescriptors = propertyDescriptors;
        }
    }
}
