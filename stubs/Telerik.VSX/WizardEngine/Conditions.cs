// Stand-in for the VS-extension framework (area: wizard engine): the conditions deciding whether a
// wizard page shows.
using System;
using System.Collections.Generic;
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

        public override bool Evaluate(IPropertyDataDictionary propertyValues, WizardContext context)
        {
            throw new NotImplementedException("stand-in: filled by issue 6");
        }
    }

    public abstract class ToolboxItemsAlreadyPresentCondition : ConditionBase
    {
        protected abstract bool CheckToolboxItemsAlreadyPresent(string fullAssemblyName, string dteVersion);

        public override bool Evaluate(IPropertyDataDictionary propertyValues, WizardContext context)
        {
            throw new NotImplementedException("stand-in: filled by issue 6");
        }
    }
}
