// Stand-in for the VS-extension framework (area: discovery): the global assembly cache, the
// assembly loader and the reflection wrapper a GAC distribution reads through. The default cache
// walks the runtime's GAC folder (name/version_culture_token/name.dll, as Mono keeps it).
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Telerik.VSX.Helpers.GlobalAssemblyCache
{
    public interface IAssemblyCacheInterface
    {
        /// <summary>The files of the assemblies in the cache.</summary>
        IEnumerable<string> GetAssemblyFiles();
    }

    public interface IAssemblyLoader
    {
        /// <summary>The identity of an assembly file.</summary>
        AssemblyName GetAssemblyName(string assemblyFile);
    }

    public class AssemblyCache : IAssemblyCacheInterface
    {
        public AssemblyCache()
            : this(Path.GetFullPath(Path.Combine(RuntimeEnvironment.GetRuntimeDirectory(), "..", "gac")))
        {
        }

        public AssemblyCache(string cacheFolder)
        {
            this.CacheFolder = cacheFolder;
        }

        public string CacheFolder { get; private set; }

        public IEnumerable<string> GetAssemblyFiles()
        {
            if (!Directory.Exists(this.CacheFolder))
            {
                yield break;
            }

            foreach (var nameFolder in Directory.GetDirectories(this.CacheFolder))
            {
                foreach (var versionFolder in Directory.GetDirectories(nameFolder))
                {
                    var file = Path.Combine(versionFolder, Path.GetFileName(nameFolder) + ".dll");
                    if (File.Exists(file))
                    {
                        yield return file;
                    }
                }
            }
        }
    }

    public class AssemblyLoader : IAssemblyLoader
    {
        public AssemblyName GetAssemblyName(string assemblyFile)
        {
            return AssemblyName.GetAssemblyName(assemblyFile);
        }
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
