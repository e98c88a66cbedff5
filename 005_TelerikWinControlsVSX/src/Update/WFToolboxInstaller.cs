/*
 * Specializes the shared toolbox installer for the WinForms controls. The constructor passes every
 * argument unchanged to the base class, and two overrides fix the registry product key name and
 * turn on assembly folder registration.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using Telerik.VSX;
using Telerik.VSX.Helpers;
using Telerik.VSX.Update;

namespace Telerik.WinControls.VSX.Update
{
    class WFToolboxInstaller : ToolboxInstaller
    {
        public WFToolboxInstaller(EnvDTE.DTE dte, string defaultTabName, string categoriesFormatString, Version targetFramework, IList<Telerik.VSX.Internal.AssemblyWrap> assemblies, System.IServiceProvider serviceProvider, string distributionFolder, bool shouldAddTargetFrameworkRegistry)
            : base(dte, defaultTabName, categoriesFormatString, targetFramework, assemblies, serviceProvider, distributionFolder, shouldAddTargetFrameworkRegistry)
        {
        }


        protected override bool ShouldRegisterAssemblyFoldersEx
        {
            get
            {
                // Constant true, so AssemblyFoldersEx registration is requested for every install.
                return true;
            }
        }


        protected override string ProductRegistryKeyName
        {
            get
            {
                return "RadControls for WinForms";
            }
        }

    }
}
