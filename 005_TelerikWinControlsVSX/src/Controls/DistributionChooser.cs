/*
 * Specializes the shared distribution chooser for WinForms by supplying its filters, its searcher
 * and its main assembly file. Listed distributions go through the WinForms filterer for the
 * model's target framework, update checks use the update-checker filter, and searching runs
 * against the running DTE's version.
 */
using Telerik.VSX.Controls;
using Telerik.VSX.Controls.Models;
using Telerik.VSX.Controls.UI;
using Telerik.VSX.DistributionListing.DistributionDiscovery;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardEngine.Configuration;
using Telerik.VSX.WizardEngine.Controls;
using Telerik.VSX.WizardEngine.Serialization;
using Telerik.VSX.WizardEngine.Validation;
using Telerik.WinControls.VSX.AssemblyDiscovery;

namespace Telerik.WinControls.VSX.Controls
{
    internal class DistributionChooser : global::Telerik.VSX.Controls.DistributionChooser
    {
        public DistributionChooser(FieldInfo fieldInfo)
            : base(fieldInfo)
        {
        }

        public override void PostAddToControls()
        {
            base.PostAddToControls();

            // Requests a sync immediately after the control is added, once the base has finished
            // its own post-add work.
            this.RaiseSyncNeeded();
        }

        protected override CompositeFilter CreateDistributionFilter()
        {
            return new WFAssemblyFilterer(this.Model.TargetFramework);
        }

        protected override CompositeFilter CreateUpdateCheckerDistributionFilter()
        {
            return new UpdateCheckerAssemblyFilter();
        }

        protected override DistributionSearcher CreateDistributionSearcher()
        {
            return new WFDistributionSearcher(this.WizardContext.DTE.Version);
        }

        protected override string GetMainAssemblyFileName()
        {
            return ConfigurationConstants.WinControlsAssemblyFileName;
        }
    }
}
