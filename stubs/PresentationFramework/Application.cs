// Stand-in for WPF's PresentationFramework (System.Windows.Application): the Shell package's
// ServiceProvider checks the UI thread through Application.Current before each service query, and
// Mono has no WPF. No WPF application runs here, so there is none.
using System.Windows.Threading;

namespace System.Windows
{
    public class Application : DispatcherObject
    {
        public static Application Current
        {
            get { return null; }
        }
    }
}
