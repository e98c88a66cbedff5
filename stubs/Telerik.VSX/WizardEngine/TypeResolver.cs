// Stand-in for the VS-extension framework (area: wizard engine): resolves the field controls,
// conditions and actions a scenario names, from the assemblies registered with it.
using System;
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

        /// <summary>The type of that full name in the registered assemblies.</summary>
        public Type ResolveType(string typeName)
        {
            foreach (var assembly in this.assemblies)
            {
                var type = assembly.GetType(typeName, false);
                if (type != null)
                {
                    return type;
                }
            }

            throw new TypeLoadException("The type " + typeName + " is in none of the registered assemblies.");
        }

        /// <summary>A new instance of the named type, made with the given constructor arguments.</summary>
        public T CreateInstance<T>(string typeName, params object[] args)
        {
            return (T)Activator.CreateInstance(this.ResolveType(typeName), args);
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
