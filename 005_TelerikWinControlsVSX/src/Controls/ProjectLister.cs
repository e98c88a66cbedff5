/*
 * Makes the shared project lister use the WinForms project searcher for the given solution; that
 * searcher locates each project's WinControls reference.
 */
using Telerik.VSX.Controls;
using Telerik.VSX.WizardEngine.Configuration;
using Telerik.WinControls.VSX.Helpers;

namespace Telerik.WinControls.VSX.Controls
{
    internal class ProjectLister : global::Telerik.VSX.Controls.ProjectLister
    {
        public ProjectLister(FieldInfo fieldInfo)
            : base(fieldInfo)
        {
        }

        protected override global::Telerik.VSX.ProjectListing.ProjectSearcher CreateProjectSearcher(EnvDTE.Solution solution)
        {
            return new ProjectSearcher(solution);
        }
    }
}
