/*
 * Restricts the additional project types for WinForms. It reports 2014.3 as the minimum
 * distribution version to the base, and it also requires a target framework of 4.0 or higher,
 * which it captures during Init.
 */
using System;
using Telerik.WizardFramework;
using Telerik.VSX.Controls;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardEngine.Configuration;

namespace Telerik.WinControls.VSX.Controls
{
    internal class WFProjectTypeSelector : ProjectTypeSelector
    {
        private bool targetFrameworkVersionIsSupported;
        private readonly Version additionalTypesSupportMinVersion = new Version(2014, 3);

        public WFProjectTypeSelector(FieldInfo fieldInfo)
            : base(fieldInfo)
        {
        }

        protected override Version AdditionalTypesSupportDistributionMinVersion
        {
            get
            {
                return additionalTypesSupportMinVersion;
            }
        }

        public override void Init(IPropertyDataDictionary allPropertyValues, WizardContext context)
        {
            base.Init(allPropertyValues, context);

            var targetFrameworkVersion = context.GetTargetFramework();
            var additionalTypesSupportedTargetFrameworkVersion = new Version(4, 0);
            // Evaluated once per Init: framework 3.5 gives false, while 4.0 and 4.5 give true.
            targetFrameworkVersionIsSupported = targetFrameworkVersion >= additionalTypesSupportedTargetFrameworkVersion;
        }

        protected override bool CheckAdditionalTypesSupported(string mainAssemblyLoadInfo)
        {
            var isSupported = base.CheckAdditionalTypesSupported(mainAssemblyLoadInfo);

            // Both the base check and the framework flag must pass; before Init the flag is false,
            // so the result is false.
            return isSupported && targetFrameworkVersionIsSupported;
        }
    }
}
