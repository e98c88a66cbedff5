// Stand-in for the VS-extension framework (area: wizard engine): scenario definitions, the folders
// holding them, and running one as a wizard. A scenario is a plain XML file, Scenario.xml:
//   <Scenario>
//     <Value Name="..." Value="..."/>                    a value the wizard starts with (unless given)
//     <Page Title="..." Description="..." If="Key">      If: shown only when the value reads "True"
//       <Condition Type="full type name"/>               shown only when each condition holds
//       <Field Name="Key" Type="full type name" Label="..." AnyArgument="..."/>
//     </Page>
//     <Action Type="full type name" If="Key" AnyArgument="..."/>   run on Finish, in order
//   </Scenario>
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Telerik.VSX.Actions;
using Telerik.VSX.Internal.Helpers;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardEngine.Configuration;
using Telerik.VSX.WizardFramework;
using Telerik.WizardFramework.UI;

namespace Telerik.WizardFramework.ScenarioDriven
{
    public interface IScenarioDef
    {
        string BaseFolderPath { get; }
    }

    /// <summary>A condition or an action as a scenario names it: its type, its If key and its arguments.</summary>
    public class ScenarioItemDef
    {
        public ScenarioItemDef(XElement element)
        {
            this.TypeName = (string)element.Attribute("Type");
            this.If = (string)element.Attribute("If");
            this.Arguments = element.Attributes().ToDictionary(a => a.Name.LocalName, a => a.Value);
        }

        public string TypeName { get; private set; }

        public string If { get; private set; }

        public IDictionary<string, string> Arguments { get; private set; }

        /// <summary>Whether the If key is missing or its value reads "True".</summary>
        public static bool CheckIf(string key, IPropertyDataDictionary values)
        {
            PropertyData data;
            return string.IsNullOrEmpty(key) || (values.TryGetValue(key, out data) && data.Value != null && string.Equals(data.Value.ToString(), "True", StringComparison.OrdinalIgnoreCase));
        }
    }

    public class PageDef
    {
        public string Title { get; set; }

        public string Description { get; set; }

        public string If { get; set; }

        public List<ScenarioItemDef> Conditions { get; set; }

        public List<FieldInfo> Fields { get; set; }

        public bool IsVisible(IPropertyDataDictionary values, WizardContext context)
        {
            return ScenarioItemDef.CheckIf(this.If, values)
                && this.Conditions.All(c => TypeResolver.Instance.CreateInstance<ConditionBase>(c.TypeName).Evaluate(values, context));
        }
    }

    public class ScenarioDef : IScenarioDef
    {
        public string BaseFolderPath { get; set; }

        public IDictionary<string, string> Values { get; set; }

        public List<PageDef> Pages { get; set; }

        public List<ScenarioItemDef> Actions { get; set; }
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

        /// <summary>The scenario in the folder scenarioPath\scenarioName under the root folder.</summary>
        public IScenarioDef GetScenario(string scenarioPath, string scenarioName)
        {
            return Telerik.VSX.WizardEngine.Serialization.ScenarioDefinitionReader.ReadFolder(Path.Combine(this.RootFolder.Path, scenarioPath, scenarioName));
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

        /// <summary>The values the wizard starts with; the pages' values are written into it.</summary>
        public IPropertyDataDictionary PreWizardData { get; private set; }

        /// <summary>Shows the wizard and, when it is finished, runs the scenario's actions.</summary>
        public void ExecuteScenario()
        {
            if (this.CollectData())
            {
                this.ExecuteActions();
            }
        }

        /// <summary>Shows the wizard; true when the user finished it, false when cancelled.</summary>
        public bool CollectData()
        {
            var scenario = (ScenarioDef)this.Scenario;
            foreach (var value in scenario.Values)
            {
                if (!this.PreWizardData.ContainsKey(value.Key))
                {
                    this.PreWizardData[value.Key] = new PropertyData(value.Value);
                }
            }

            return this.WizardUI.Run(scenario, this.Context, this.PreWizardData);
        }

        /// <summary>Runs the actions whose If key holds, in order, with the wizard's values.</summary>
        public void ExecuteActions()
        {
            foreach (var actionDef in ((ScenarioDef)this.Scenario).Actions)
            {
                if (ScenarioItemDef.CheckIf(actionDef.If, this.PreWizardData))
                {
                    var action = TypeResolver.Instance.CreateInstance<ActionBase>(actionDef.TypeName);
                    action.Arguments = actionDef.Arguments;
                    action.Execute(this.PreWizardData, this.Context);
                }
            }
        }
    }
}

namespace Telerik.VSX.WizardEngine.Serialization
{
    using Telerik.WizardFramework.ScenarioDriven;

    /// <summary>Reads a scenario definition file.</summary>
    public static class ScenarioDefinitionReader
    {
        public const string ScenarioFileName = "Scenario.xml";

        public static IScenarioDef ReadFolder(string folderPath)
        {
            return Read(Path.Combine(folderPath, ScenarioFileName));
        }

        public static IScenarioDef Read(string filePath)
        {
            XElement root = XDocument.Load(filePath).Root;
            return new ScenarioDef
            {
                BaseFolderPath = Path.GetDirectoryName(Path.GetFullPath(filePath)),
                Values = root.Elements("Value").ToDictionary(e => (string)e.Attribute("Name"), e => (string)e.Attribute("Value")),
                Pages = root.Elements("Page").Select(page => new PageDef
                {
                    Title = (string)page.Attribute("Title"),
                    Description = (string)page.Attribute("Description"),
                    If = (string)page.Attribute("If"),
                    Conditions = page.Elements("Condition").Select(e => new ScenarioItemDef(e)).ToList(),
                    Fields = page.Elements("Field").Select(e => new FieldInfo(new ScenarioItemDef(e).Arguments)).ToList()
                }).ToList(),
                Actions = root.Elements("Action").Select(e => new ScenarioItemDef(e)).ToList()
            };
        }
    }
}
