// Stand-in for the VS-extension framework (area: wizard engine): scenario definitions, the folders
// holding them, and running one as a wizard.
using System;
using Telerik.VSX.WizardEngine;
using Telerik.WizardFramework.UI;

namespace Telerik.WizardFramework.ScenarioDriven
{
    public interface IScenarioDef
    {
        string BaseFolderPath { get; }
    }

    public interface IScenarioFolder
    {
        string Path { get; }
    }

    public class FileBasedScenarioFolder : IScenarioFolder
    {
        public FileBasedScenarioFolder(string path)
        {
            this.Path = path;
        }

        public string Path { get; private set; }
    }

    public class ScenarioFolderNavigator
    {
        public ScenarioFolderNavigator(IScenarioFolder rootFolder)
        {
            this.RootFolder = rootFolder;
        }

        public IScenarioFolder RootFolder { get; private set; }

        public IScenarioDef GetScenario(string scenarioPath, string scenarioName)
        {
            throw new NotImplementedException("stand-in: filled by issue 6");
        }
    }

    public class ScenarioDefinitionExecutor
    {
        public ScenarioDefinitionExecutor(IScenarioDef scenario, WizardContext context, IWizardUI wizardUI, IPropertyDataDictionary preWizardData)
        {
            this.Scenario = scenario;
            this.Context = context;
            this.WizardUI = wizardUI;
            this.PreWizardData = preWizardData;
        }

        public IScenarioDef Scenario { get; private set; }

        public WizardContext Context { get; private set; }

        public IWizardUI WizardUI { get; private set; }

        public IPropertyDataDictionary PreWizardData { get; private set; }

        public void ExecuteScenario()
        {
            throw new NotImplementedException("stand-in: filled by issue 6");
        }
    }
}

namespace Telerik.VSX.WizardEngine.Serialization
{
    /// <summary>Reads a scenario definition file.</summary>
    public static class ScenarioDefinitionReader
    {
        public static Telerik.WizardFramework.ScenarioDriven.IScenarioDef Read(string filePath)
        {
            throw new NotImplementedException("stand-in: filled by issue 6");
        }
    }
}
