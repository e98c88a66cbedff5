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

        public virtual CommandState GetCommandState(CommandType commandType)
        {
            throw new NotImplementedException("stand-in: filled by issue 7");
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
