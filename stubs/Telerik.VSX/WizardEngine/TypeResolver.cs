// Stand-in for the VS-extension framework (area: wizard engine): resolves the field controls,
// conditions and actions a scenario names, from the assemblies registered with it.
using System.Collections.Generic;
using System.Reflection;
using Telerik.VSX.Internal.Helpers;

namespace Telerik.VSX.Internal.Helpers
{
    public class TypeResolver
    {
        private static readonly TypeResolver instance = new TypeResolver();
        private readonly List<Assembly> assemblies = new List<Assembly>();

        public static TypeResolver Instance
        {
            get { return instance; }
        }

        public IList<Assembly> Assemblies
        {
            get { return this.assemblies; }
        }

        public void SafeAddAssembly(Assembly assembly)
        {
            if (!this.assemblies.Contains(assembly))
            {
                this.assemblies.Add(assembly);
            }
        }
    }
}

namespace Telerik.VSX.Controls.WizardEngine
{
    public static class BaseControlResolverPopulator
    {
        public static void PopulateControlResolver()
        {
            TypeResolver.Instance.SafeAddAssembly(typeof(BaseControlResolverPopulator).Assembly);
        }
    }
}
