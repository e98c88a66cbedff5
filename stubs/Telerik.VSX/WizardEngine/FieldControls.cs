// Stand-in for the VS-extension framework (area: wizard engine): the field controls a product
// specialises (distribution chooser, project lister, distribution configurator, analytics check
// box, project type selector, toolbox distribution lister).
using System;
using System.Collections.Generic;
using EnvDTE;
using Telerik.VSX.AssemblyDiscovery;
using Telerik.VSX.Controls.Models;
using Telerik.VSX.Controls.UI;
using Telerik.VSX.DistributionListing;
using Telerik.VSX.DistributionListing.DistributionDiscovery;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardEngine.Configuration;
using Telerik.VSX.WizardEngine.Controls;
using Telerik.WizardFramework;

namespace Telerik.VSX.Controls
{
    public abstract class DistributionChooser : FieldControl<DistributionChooserModel>
    {
        protected DistributionChooser(FieldInfo fieldInfo)
            : base(fieldInfo)
        {
        }

        protected abstract CompositeFilter CreateDistributionFilter();

        protected abstract CompositeFilter CreateUpdateCheckerDistributionFilter();

        protected abstract DistributionSearcher CreateDistributionSearcher();

        protected abstract string GetMainAssemblyFileName();
    }

    public abstract class ProjectLister : FieldControlBase
    {
        protected ProjectLister(FieldInfo fieldInfo)
            : base(fieldInfo)
        {
        }

        protected abstract Telerik.VSX.ProjectListing.ProjectSearcher CreateProjectSearcher(Solution solution);
    }

    public abstract class DistributionConfigurator : FieldControlBase
    {
        protected DistributionConfigurator(FieldInfo fieldInfo, DistributionFactory distributionFactory)
            : base(fieldInfo)
        {
            this.DistributionFactory = distributionFactory;
        }

        protected DistributionFactory DistributionFactory { get; private set; }

        protected IAssemblyFilter DistributionConstraints
        {
            get { throw new NotImplementedException("stand-in: filled by issue 6"); }
        }

        protected virtual void InitModel(IPropertyDataDictionary allPropertyValues, WizardContext context)
        {
            throw new NotImplementedException("stand-in: filled by issue 6");
        }

        protected abstract IAssemblyFilter GetAssemblyFilter();
    }

    public abstract class EnableAnalyticsCheckBox : FieldControl<EnableAnalyticsCheckBoxModel>
    {
        protected EnableAnalyticsCheckBox(FieldInfo fieldInfo)
            : base(fieldInfo)
        {
        }

        protected abstract Version AnalyticsSupportMinVersion { get; }

        protected IList<string> AnalyticsComponentsNames
        {
            get { throw new NotImplementedException("stand-in: filled by issue 6"); }
        }
    }

    public abstract class ProjectTypeSelector : FieldControlBase
    {
        protected ProjectTypeSelector(FieldInfo fieldInfo)
            : base(fieldInfo)
        {
        }

        protected abstract Version AdditionalTypesSupportDistributionMinVersion { get; }

        protected virtual bool CheckAdditionalTypesSupported(string mainAssemblyLoadInfo)
        {
            throw new NotImplementedException("stand-in: filled by issue 6");
        }
    }

    public abstract class ToolBoxDistributionLister : FieldControlBase
    {
        protected ToolBoxDistributionLister(FieldInfo fieldInfo)
            : base(fieldInfo)
        {
        }

        protected abstract IList<DistributionToken> GetAvailableDistributions(WizardContext context);
    }
}
