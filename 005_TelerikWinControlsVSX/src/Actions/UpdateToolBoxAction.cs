/*
 * Customizes the shared toolbox-update action for WinForms by branching on whether a version
 * belongs to an old-style distribution. IsOldVersionedDistribution makes that call, and the tab
 * name, categories template, target framework and installer flag all follow it, so one version is
 * read the same way at each step. Toolbox assemblies come from the filtered distribution list.
 */
using System;
using System.Collections.Generic;
using EnvDTE;
using Telerik.VSX;
using Telerik.VSX.Actions;
using Telerik.VSX.Internal;
using Telerik.VSX.Update;
using Telerik.VSX.WizardEngine;
using Telerik.WinControls.VSX.Update;

namespace Telerik.WinControls.VSX.Actions
{
    internal class UpdateToolBoxAction : UpdateToolBoxActionBase
    {
        protected override string ToolboxCategoryHeader
        {
            get { return "Telerik UI for WinForms"; }
        }

        protected override string FormatVersionBasedTabName(Version version)
        {
            if (IsOldVersionedDistribution(version))
            {
                return string.Format(VersionBasedTabNameFormatString, version.Major, version.Minor);
            }

            return base.FormatVersionBasedTabName(version);
        }

        protected override string FormatCategoriesTemplate(Version version)
        {
            if (IsOldVersionedDistribution(version))
            {
                // Passes "{0}" as the first format argument, so the result keeps a {0} placeholder
                // for a later format call to fill, while major and minor are written in now.
                return string.Format(VersionBasedCategoriesFormatString, "{0}", version.Major, version.Minor);
            }

            return base.FormatCategoriesTemplate(version);
        }

        protected override IList<AssemblyWrap> GetToolboxAssemblies(AssemblyWrap mainAssembly, WizardContext wizardContext)
        {
            return GetFilteredDistributionToolboxAssemblies(mainAssembly, wizardContext);
        }

        protected override ToolboxInstaller CreateToolboxInstaller(DTE dte, string tabName, string categoriesFormatString, Version targetFramework, IList<AssemblyWrap> assemblies, IServiceProvider serviceProvider, string distributionFolder, Version mainAssemblyVersion)
        {
            // The installer takes the opposite flag: a main assembly version with revision 40
            // yields true, and one with revision 504 yields false.
            var isNewDistributionFormat = !IsOldVersionedDistribution(mainAssemblyVersion);

            return new WFToolboxInstaller(dte, tabName, categoriesFormatString, targetFramework,
                assemblies, serviceProvider, distributionFolder, isNewDistributionFormat);
        }

        protected override Version GetTargetFramework(Version version)
        {
            if (IsOldVersionedDistribution(version))
            {
                return TargetFrameworkConstants.Net20Version;
            }

            return base.GetTargetFramework(version);
        }

        private bool IsOldVersionedDistribution(Version version)
        {
            // A revision above 100 marks an old distribution. 2010.1.10.504 counts as old,
            // 2014.1.402.40 does not, and exactly 100 counts as new.
            return version.Revision > 100;
        }
    }
}
