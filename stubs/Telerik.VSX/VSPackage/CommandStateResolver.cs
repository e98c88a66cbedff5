// Stand-in for the VS-extension framework (area: VS package): the command states for one project,
// and the repository keeping one resolver per project.
using System;
using System.Collections.Generic;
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
        private readonly Dictionary<IProjectWrapUIComponents, CommandStateResolver> resolvers = new Dictionary<IProjectWrapUIComponents, CommandStateResolver>();

        public CommandStateResolver GetResolver(IProjectWrapUIComponents project, Func<IProjectWrapUIComponents, CommandStateResolver> createResolver)
        {
            CommandStateResolver resolver;
            if (!this.resolvers.TryGetValue(project, out resolver))
            {
                resolver = createResolver(project);
                this.resolvers.Add(project, resolver);
            }

            return resolver;
        }
    }
}
