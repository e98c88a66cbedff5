/*
 * Turns a numeric menu command id into an action: the new-project template dialog, the convert,
 * configure or upgrade wizards, an item-template dialog for a named form template, the style
 * builder executable, or the toolbox configurator. The service provider given to the constructor
 * is kept and handed to every helper. The project configurator is built once and reused by the
 * convert, configure and upgrade commands. Ids that match no case do nothing.
 */
using System;
using Telerik.VSX.CommandStateResolving;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.WinControls.VSX.Helpers;
using Telerik.WinControls.VSX.ProjectConfigurators;
using Telerik.VSX.Helpers;
using System.Diagnostics;

namespace Telerik.WinControls.VSPackage
{
    /// <summary>
    /// Executes Package command(s). This class is instantiated by the CommandManager class.
    /// </summary>
    class CommandExecutor : ICommandExecutor
    {
        private IServiceProvider serviceProvider;
        private StreamlinedProjectConfiguration projectConfigurator;

        /// <summary>
        /// Instantiates this class.
        /// </summary>
        /// <param name="serviceProvider"></param>
        public CommandExecutor(IServiceProvider serviceProvider)
        {
            // Created once here, so later wizard commands all go through the same configurator
            // instance.
            this.projectConfigurator = new StreamlinedProjectConfiguration(serviceProvider);
            this.serviceProvider = serviceProvider;
        }

        /// <summary>
        /// Executes the command which corresponds to the passed id.
        /// </summary>
        /// <param name="commandId">The id of the command that should be executed.</param>
        public void Execute(uint commandId)
        {
            // The cast does not check the value, so an id outside the enum falls through every
            // case and the switch does nothing.
            CommandIds.CommandName commandEnum = (CommandIds.CommandName)commandId;
            switch (commandEnum)
            {
                case CommandIds.CommandName.CreateProject:
                    this.StartIDENewProjectWizard();
                    break;

                // The main-menu id and its context-menu twin share one handler, so both open the
                // same wizard.
                case CommandIds.CommandName.ConvertProject:
                case CommandIds.CommandName.ConvertProjectContext:
                    this.projectConfigurator.StartConvertWizard();
                    break;

                case CommandIds.CommandName.ConfigureProject:
                case CommandIds.CommandName.ConfigureProjectContext:
                    this.projectConfigurator.StartConfigureWizard();
                    break;

                case CommandIds.CommandName.UpgradeProject:
                case CommandIds.CommandName.UpgradeProjectContext:
                    this.projectConfigurator.StartUpgradeWizard();
                    break;

                // Each form command passes the fixed category "Root" and a template display name
                // to the item-template dialog.
                case CommandIds.CommandName.AddRadAboutBox:
                case CommandIds.CommandName.AddRadAboutBoxContext:
                    this.AddNewControlsScenario("Root", "Telerik RadAboutBox");
                    break;

                case CommandIds.CommandName.AddRadForm:
                case CommandIds.CommandName.AddRadFormContext:
                    this.AddNewControlsScenario("Root", "Telerik RadForm");
                    break;

                case CommandIds.CommandName.AddRadRibbonForm:
                case CommandIds.CommandName.AddRadRibbonFormContext:
                    this.AddNewControlsScenario("Root", "Telerik RadRibbonForm");
                    break;

                case CommandIds.CommandName.AddShapedForm:
                case CommandIds.CommandName.AddShapedFormContext:
                    this.AddNewControlsScenario("Root", "Telerik ShapedForm");
                    break;

                case CommandIds.CommandName.LaunchStyleBuilder:
                    this.LaunchStyleBuilder();
                    break;

                case CommandIds.CommandName.LaunchToolboxConfigurator:
                    this.LaunchToolboxConfigurator();
                    break;
            }
        }

        /// <summary>
        /// Asks the template dialog to select one fixed project template in the "Telerik" category.
        /// </summary>
        private void StartIDENewProjectWizard()
        {
            VSTemplateDialogHelper.SelectProjectTemplate(this.serviceProvider, "Telerik", "Telerik C# Windows Forms Application");
        }

        private void AddNewControlsScenario(string categoryName, string templateName)
        {
            VSTemplateDialogHelper.SelectItemTemplate(this.serviceProvider, categoryName, templateName);
        }

        private void LaunchStyleBuilder()
        {
            // The path comes from the first selected project; Process.Start then runs whatever
            // that path names.
            ProjectWrap prj = ProjectWrapFactory.Instance.GetForFirstSelectedProject(serviceProvider);
            Process.Start(prj.StyleBuilderPath);
        }

        private void LaunchToolboxConfigurator()
        {
            // A new configurator is created on each launch rather than kept as a field.
            WFToolboxConfigurator configurator = new WFToolboxConfigurator(this.serviceProvider);
            configurator.Launch();
        }
    }
}
