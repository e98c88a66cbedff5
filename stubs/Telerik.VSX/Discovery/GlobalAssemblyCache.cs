// Stand-in for the VS-extension framework (area: discovery): the global assembly cache, the
// assembly loader and the reflection wrapper a GAC distribution reads through; the cache and
// loader members are added where the discovery needs them (issue 5).
using System.Reflection;

namespace Telerik.VSX.Helpers.GlobalAssemblyCache
{
    public interface IAssemblyCacheInterface
    {
    }

    public interface IAssemblyLoader
    {
    }
}

namespace Telerik.VSX.Helpers
{
    public interface IReflectionWrapper
    {
        Assembly LoadAssembly(string assemblyFullName);
    }

    public class ReflectionWrapper : IReflectionWrapper
    {
        public Assembly LoadAssembly(string assemblyFullName)
        {
            return Assembly.Load(assemblyFullName);
        }
    }
}
