// Stand-in for the VS-extension framework (area: wizard engine): the conditions deciding whether a
// wizard page shows.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Telerik.VSX.Internal;
using Telerik.VSX.WizardEngine;
using Telerik.WizardFramework;

namespace Telerik.VSX.WizardFramework
{
    public abstract class ConditionBase
    {
        public abstract bool Evaluate(IPropertyDataDictionary propertyValues, WizardContext context);
    }

    public abstract class ProjectSelectedCondition : ConditionBase
    {
        protected abstract List<string> ProjectListArgumentKeys { get; }

        /// <summary>Whether a list under one of the keys holds a project.</summary>
        public override bool Evaluate(IPropertyDataDictionary propertyValues, WizardContext context)
        {
            PropertyData data;
            return this.ProjectListArgumentKeys.Any(key => propertyValues.TryGetValue(key, out data) && data.Value is IEnumerable && ((IEnumerable)data.Value).Cast<object>().Any());
        }
    }

    public abstract class ToolboxItemsAlreadyPresentCondition : ConditionBase
    {
        protected abstract bool CheckToolboxItemsAlreadyPresent(string fullAssemblyName, string dteVersion);

        /// <summary>Whether the chosen distribution's main assembly (MainAssemblyLoadInformation) is already in the toolbox of this Visual Studio version (DteVersion).</summary>
        public override bool Evaluate(IPropertyDataDictionary propertyValues, WizardContext context)
        {
            PropertyData loadInfo;
            if (!propertyValues.TryGetValue("MainAssemblyLoadInformation", out loadInfo) || string.IsNullOrEmpty(loadInfo.Value as string))
            {
                return false;
            }

            return this.CheckToolboxItemsAlreadyPresent(new AssemblyWrap((string)loadInfo.Value).AssemblyName.FullName, (string)propertyValues["DteVersion"].Value);
        }
    }
}
