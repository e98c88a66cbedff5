// Stand-in for the VS-extension framework (area: wizard engine): the folders of a product's
// scenario definitions, under Scenarios beside the product's assembly (the rest of
// ConfigurationBase is in Settings/ConfigurationBase.cs).
using System;
using System.IO;

namespace Telerik.VSX
{
    public class ProjectManagementFolders
    {
        public string Configure { get; set; }

        public string Convert { get; set; }

        public string Upgrade { get; set; }

        public string NewProject { get; set; }

        public string Toolbox { get; set; }
    }

    public abstract partial class ConfigurationBase
    {
        /// <summary>The Scenarios folder beside the assembly of the product's configuration (where it was loaded from, not a shadow copy).</summary>
        public string ScenariosFolderPath
        {
            get { return Path.Combine(Path.GetDirectoryName(new Uri(this.GetType().Assembly.CodeBase).LocalPath), "Scenarios"); }
        }

        public string ControlScenariosFolderPath
        {
            get { return Path.Combine(this.ScenariosFolderPath, "Controls"); }
        }

        public ProjectManagementFolders ProjectManagementFolders
        {
            get
            {
                return new ProjectManagementFolders
                {
                    Configure = Path.Combine(this.ScenariosFolderPath, "Configure"),
                    Convert = Path.Combine(this.ScenariosFolderPath, "Convert"),
                    Upgrade = Path.Combine(this.ScenariosFolderPath, "Upgrade"),
                    NewProject = Path.Combine(this.ScenariosFolderPath, "NewProject"),
                    Toolbox = Path.Combine(this.ScenariosFolderPath, "Toolbox")
                };
            }
        }
    }
}
