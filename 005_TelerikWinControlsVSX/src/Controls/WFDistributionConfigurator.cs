/*
 * Configures distributions for WinForms using a WinForms distribution factory and an assembly
 * filter that combines the base constraints with a target-runtime filter.
 */
using Telerik.WizardFramework;
using Telerik.VSX.AssemblyDiscovery;
using Telerik.VSX.Controls;
using Telerik.VSX.DistributionListing;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardEngine.Configuration;
using Telerik.WinControls.VSX.AssemblyDiscovery;

namespace Telerik.WinControls.VSX.Controls
{
    internal class WFDistributionConfigurator : global::Telerik.VSX.Controls.DistributionConfigurator
    {
        private System.Version targetFramework;

        public WFDistributionConfigurator(FieldInfo fieldInfo)
            : base(fieldInfo, new WFDistributionFactory())
        {
        }

        protected override void InitModel(IPropertyDataDictionary allPropertyValues, WizardContext context)
        {
            // Stored before base initialization, so the field is already set whenever
            // GetAssemblyFilter reads it.
            targetFramework = context.GetTargetFramework();
            base.InitModel(allPropertyValues, context);
        }

        protected override IAssemblyFilter GetAssemblyFilter()
        {
            // Builds a new composite on each call, holding the base distribution constraints and a
            // runtime filter for the stored framework.
            return new CompositeAssemblyFilter
            {
                AssemblyFilters =
                    {
                        base.DistributionConstraints,
                        new SupportedTargetRuntimeFilter(targetFramework)
                    }
            };
        }
    }
}
