// Stand-in for the VS-extension framework (area: wizard engine): the folders of a product's
// scenario definitions (the rest of ConfigurationBase is in Settings/ConfigurationBase.cs).
using System;

namespace Telerik.VSX
{
    public class ProjectManagementFolders
    {
        public string Configure { get; set; }

        public string Convert { get; set; }

        public string Upgrade { get; set; }

        public string NewProject { get; set; }
    }

    public abstract partial class ConfigurationBase
    {
        public string ControlScenariosFolderPath
        {
            get { throw new NotImplementedException("stand-in: filled by issue 6"); }
        }

        public ProjectManagementFolders ProjectManagementFolders
        {
            get { throw new NotImplementedException("stand-in: filled by issue 6"); }
        }
    }
}
