// Stand-in for the VS-extension framework (area: wizard engine): the actions a wizard runs on
// Finish (update references of one or more projects, update the toolbox).
using System;
using System.Collections.Generic;
using EnvDTE;
using Telerik.VSX.DistributionListing;
using Telerik.VSX.Internal;
using Telerik.VSX.Internal.Helpers;
using Telerik.VSX.Update;
using Telerik.VSX.WizardEngine;
using Telerik.WizardFramework;

namespace Telerik.VSX.Actions
{
    public abstract class ActionBase
    {
        public abstract void Execute(IPropertyDataDictionary propertyValues, WizardContext context);
    }

    public abstract class UpdateReferencesAction : ActionBase
    {
        protected UpdateReferencesAction(DistributionFactory distributionFactory)
        {
            this.DistributionFactory = distributionFactory;
        }

        protected DistributionFactory DistributionFactory { get; private set; }

        protected abstract string MainAssemblyShortName { get; }

        public override void Execute(IPropertyDataDictionary propertyValues, WizardContext context)
        {
            throw new NotImplementedException("stand-in: filled by issue 6");
        }
    }

    public abstract class AdvancedUpdateReferencesAction : ActionBase
    {
        protected AdvancedUpdateReferencesAction(DistributionFactory distributionFactory)
        {
            this.DistributionFactory = distributionFactory;
        }

        protected DistributionFactory DistributionFactory { get; private set; }

        protected abstract string MainAssemblyShortName { get; }

        public override void Execute(IPropertyDataDictionary propertyValues, WizardContext context)
        {
            throw new NotImplementedException("stand-in: filled by issue 6");
        }
    }

    public abstract class MultiProjectUpdateReferencesActionBase<T> : ActionBase where T : AdvancedUpdateReferencesAction, new()
    {
        public override void Execute(IPropertyDataDictionary propertyValues, WizardContext context)
        {
            throw new NotImplementedException("stand-in: filled by issue 6");
        }
    }

    public abstract class UpdateToolBoxActionBase : ActionBase
    {
        protected abstract string ToolboxCategoryHeader { get; }

        protected string VersionBasedTabNameFormatString
        {
            get { throw new NotImplementedException("stand-in: filled by issue 6"); }
        }

        protected string VersionBasedCategoriesFormatString
        {
            get { throw new NotImplementedException("stand-in: filled by issue 6"); }
        }

        protected virtual string FormatVersionBasedTabName(Version version)
        {
            throw new NotImplementedException("stand-in: filled by issue 6");
        }

        protected virtual string FormatCategoriesTemplate(Version version)
        {
            throw new NotImplementedException("stand-in: filled by issue 6");
        }

        protected virtual Version GetTargetFramework(Version version)
        {
            return TargetFrameworkVersionConverter.FromRevision(version.Revision);
        }

        protected abstract IList<AssemblyWrap> GetToolboxAssemblies(AssemblyWrap mainAssembly, WizardContext wizardContext);

        protected IList<AssemblyWrap> GetFilteredDistributionToolboxAssemblies(AssemblyWrap mainAssembly, WizardContext wizardContext)
        {
            throw new NotImplementedException("stand-in: filled by issue 6");
        }

        protected abstract ToolboxInstaller CreateToolboxInstaller(DTE dte, string tabName, string categoriesFormatString, Version targetFramework, IList<AssemblyWrap> assemblies, IServiceProvider serviceProvider, string distributionFolder, Version mainAssemblyVersion);

        public override void Execute(IPropertyDataDictionary propertyValues, WizardContext context)
        {
            throw new NotImplementedException("stand-in: filled by issue 6");
        }
    }
}
