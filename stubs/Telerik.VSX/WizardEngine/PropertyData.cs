// Stand-in for the VS-extension framework (area: wizard engine): the named values a wizard
// collects and hands to its pages, conditions and actions.
using System.Collections.Generic;

namespace Telerik.WizardFramework
{
    public class PropertyData
    {
        public PropertyData(object value)
        {
            this.Value = value;
        }

        public object Value { get; set; }

        public static PropertyData Create<T>(T value)
        {
            return new PropertyData(value);
        }
    }

    public interface IPropertyDataDictionary : IDictionary<string, PropertyData>
    {
    }

    public class PropertyDataDictionary : Dictionary<string, PropertyData>, IPropertyDataDictionary
    {
    }

    public static class Dispatcher
    {
        /// <summary>Copies the source's entries into the target, replacing those it already has.</summary>
        public static void MergePropertyData(IPropertyDataDictionary target, IPropertyDataDictionary source)
        {
            if (source == null)
            {
                return;
            }

            foreach (var entry in source)
            {
                target[entry.Key] = entry.Value;
            }
        }
    }
}
