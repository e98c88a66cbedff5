/*
 * Tells the shared project-selected visibility check which argument keys hold the selected-project
 * lists, here the Net20 and Net40 lists.
 */
using System.Collections.Generic;
using EnvDTE;
using Telerik.VSX.Internal;
using Telerik.VSX.WizardFramework;

namespace Telerik.WinControls.VSX.VisibilityConditions
{
    public class ProjectSelectedCondition: Telerik.VSX.WizardFramework.ProjectSelectedCondition
    {
        private const string Net20SelectedProjectsListName = "Net20SelectedProjectsList";

        private const string Net40SelectedProjectsListName = "Net40SelectedProjectsList";

        protected override List<string> ProjectListArgumentKeys
        {
            get
            {
                // A new list is built on every read, so changes by a caller do not carry over.
                return new List<string>()
                {
                    Net20SelectedProjectsListName,
                    Net40SelectedProjectsListName
                };
            }
        }
    }
}
