// Stand-in for the VS-extension framework (area: projects): the file system calls a project wrap
// makes, replaceable through IFileOperator.
using System.IO;

namespace Telerik.VSX.Internal
{
    public interface IFileOperator
    {
        string GetDirectoryName(string path);

        string CombinePath(string path1, string path2);

        bool CheckExists(string path);
    }

    public class FileOperator : IFileOperator
    {
        public string GetDirectoryName(string path)
        {
            return Path.GetDirectoryName(path);
        }

        public string CombinePath(string path1, string path2)
        {
            return Path.Combine(path1, path2);
        }

        public bool CheckExists(string path)
        {
            return File.Exists(path);
        }
    }
}
