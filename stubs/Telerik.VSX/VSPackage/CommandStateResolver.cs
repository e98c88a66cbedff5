// Stand-in for the VS-extension framework (area: VS package): the command states for one project,
// and the repository keeping one resolver per project wrap, for as long as the wrap lives.
using System;
using System.Runtime.CompilerServices;
using Telerik.VSX.Internal.ProjectManagement;

namespace Telerik.VSX.CommandStateResolving
{
    public class CommandStateResolver
    {
        public CommandStateResolver(IProjectWrapUIComponents project)
        {
            this.Project = project;
        }

        protected IProjectWrapUIComponents Project { get; private set; }

        /// <summary>
        /// A new project can always be made; conversion is for projects without the controls;
        /// configure and upgrade for projects with them; the form templates for supported projects.
        /// A command that does not apply is hidden.
        /// </summary>
        public virtual CommandState GetCommandState(CommandType commandType)
        {
            bool applies;
            if (commandType == CommandType.CreateNewMain)
            {
                applies = true;
            }
            else if (commandType == CommandType.ConvertMain || commandType == CommandType.ConvertContext)
            {
                applies = !this.Project.HasTelerikReference;
            }
            else if (commandType == CommandType.ConfigureMain || commandType == CommandType.ConfigureContext || commandType == CommandType.UpgradeContext)
            {
                applies = this.Project.HasTelerikReference;
            }
            else if (commandType == CommandType.CreateScenarioMain || commandType == CommandType.CreateScenarioContext)
            {
                applies = this.Project.IsSupportedProject;
            }
            else
            {
                return new CommandState { Enabled = false, Visible = false };
            }

            return new CommandState { Enabled = applies, Visible = applies };
        }
    }

    public class CommandStateResolverRepository
    {
        // Held weakly: a status query wraps the selected project anew, and the entry goes with the wrap.
        private readonly ConditionalWeakTable<IProjectWrapUIComponents, CommandStateResolver> resolvers = new ConditionalWeakTable<IProjectWrapUIComponents, CommandStateResolver>();

        public CommandStateResolver GetResolver(IProjectWrapUIComponents project, Func<IProjectWrapUIComponents, CommandStateResolver> createResolver)
        {
            return this.resolvers.GetValue(project, p => createResolver(p));
        }
    }
}
