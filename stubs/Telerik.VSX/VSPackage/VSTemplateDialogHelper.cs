// Stand-in for the VS-extension framework (area: VS package): opens Visual Studio's new-project or
// add-item dialog on a category and template, by asking the DTE to run the dialog's command.
using System;
using EnvDTE;

namespace Telerik.VSX.Helpers
{
    public static class VSTemplateDialogHelper
    {
        public const string NewProjectCommand = "File.NewProject";
        public const string AddItemCommand = "Project.AddNewItem";

        public static void SelectProjectTemplate(IServiceProvider serviceProvider, string categoryName, string templateName)
        {
            ExecuteCommand(serviceProvider, NewProjectCommand, categoryName, templateName);
        }

        public static void SelectItemTemplate(IServiceProvider serviceProvider, string categoryName, string templateName)
        {
            ExecuteCommand(serviceProvider, AddItemCommand, categoryName, templateName);
        }

        /// <summary>The command's argument names the template by its category path, "Category\Template".</summary>
        private static void ExecuteCommand(IServiceProvider serviceProvider, string commandName, string categoryName, string templateName)
        {
            var dte = (DTE)serviceProvider.GetService(typeof(DTE));
            dte.ExecuteCommand(commandName, categoryName + "\\" + templateName);
        }
    }
}
