using System;
using System.ComponentModel.Design;
using System.Linq;
using Microsoft.VisualStudio.Shell;
using Telerik.WinControls.VSPackage;
using VisualStudio.StandIn;
using Tests.VSX;
using Xunit;
using Name = Telerik.WinControls.VSPackage.CommandIds.CommandName;

namespace Tests.VSPackage
{
    [Collection("Distributions")]
    public class PackageTests
    {
        [Fact]
        public void SitedPackageAddsEachCommandWhoseStatusAndInvocationReachTheControllerAndExecutor()
        {
            var dte = new DTEStandIn("17.0");
            var host = new DteServiceProvider(dte);
            var commands = new OleMenuCommandService(host);
            // The provider must return this service so that the package adds its commands where
            // the test can find them.
            host.CommandService = commands;

            using (new Tests.VSX.SavedUserSettings())
            {
                new Telerik.WinControls.VSPackage.VSPackage().SetSite(host);
            }

            Assert.All(Enum.GetValues(typeof(Name)).Cast<Name>(), name => Assert.NotNull(commands.FindCommand(new CommandID(GuidList.MainCmdSet, (int)name))));
            var convert = (OleMenuCommand)commands.FindCommand(new CommandID(GuidList.MainCmdSet, (int)Name.ConvertProject));
            // Reading OleStatus triggers the status query that sets Visible, which is checked
            // next.
            Assert.NotEqual(0, convert.OleStatus);
            Assert.False(convert.Visible);
            Assert.True(commands.GlobalInvoke(new CommandID(GuidList.MainCmdSet, (int)Name.CreateProject)));
            Assert.Equal("File.NewProject", dte.ExecutedCommands.Single().Name);
        }
    }
}
