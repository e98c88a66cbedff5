/*
 * Binds the shared wizard context to the Windows Forms product. The base constructors receive the
 * project, the service provider and an optional target framework. The two overrides supply the
 * Windows Forms configuration and product information.
 */
using System;
using EnvDTE80;
using Telerik.VSX;
using Telerik.VSX.Helpers;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.WizardFramework;

// Guidelines: Always make classes and structs internal. This will hide their ctors from intellisense when coding.

namespace Telerik.WinControls.VSX.Helpers
{
    internal class WFWizardContext : WizardContextUIComponentsBase
    {
        public WFWizardContext(IProjectWrap project, IServiceProvider serviceProvider) : base(project, serviceProvider)
        {
        }

        public WFWizardContext(IProjectWrap project, IServiceProvider serviceProvider, Version targetFramework) : base(project, serviceProvider, targetFramework)
        {
        }

        protected override ConfigurationBase CreateConfiguration()
        {
            // Returns a new WFConfiguration object on every call.
            return new WFConfiguration();
        }

        protected override ProductInfo GetProductInfo()
        {
            return WFProductInfo.Get();
        }
    }
}
