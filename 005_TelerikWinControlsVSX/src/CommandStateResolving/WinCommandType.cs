/*
 * Defines the WinForms Style Builder command type as one shared static instance positioned after
 * the default commands; the state resolver matches commands against this instance with ==.
 */
using Telerik.VSX.CommandStateResolving;

namespace Telerik.WinControls.VSX.CommandStateResolving
{
    internal class WinCommandType : CommandType
    {
        private static WinCommandType launchStyleBuilder = new WinCommandType
        {
            CommandPosition = CommandPosition.AfterDefaultCommands,
        };

        public static WinCommandType LaunchStyleBuilder
        {
            get { return WinCommandType.launchStyleBuilder; }
        }
    }
}
