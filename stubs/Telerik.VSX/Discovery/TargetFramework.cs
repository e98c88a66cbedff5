// Stand-in for the VS-extension framework (area: discovery): the target framework versions the
// tools know, and the framework a new-style distribution build encodes in its revision (40 is 4.0).
using System;

namespace Telerik.VSX.Internal
{
    public static class TargetFrameworkConstants
    {
        public static readonly Version Net20Version = new Version(2, 0);
        public static readonly Version Net35Version = new Version(3, 5);
        public static readonly Version Net40Version = new Version(4, 0);
        public static readonly Version Net45Version = new Version(4, 5);
        public static readonly Version NetMaximumSupportedVersion = new Version(4, 8);
    }
}

namespace Telerik.VSX.Internal.Helpers
{
    public static class TargetFrameworkVersionConverter
    {
        public static Version FromRevision(int revision)
        {
            return new Version(revision / 10, revision % 10);
        }
    }
}
