// Stand-in for the VS-extension framework (area: VS package): a command's state and the kinds of
// commands the package offers.
namespace Telerik.VSX.CommandStateResolving
{
    public class CommandState
    {
        public bool Enabled { get; set; }

        public bool Visible { get; set; }

        /// <summary>The state is not the package's to decide; the command is left as it is.</summary>
        public bool Unknown { get; set; }
    }

    public enum CommandPosition
    {
        DefaultCommands,
        AfterDefaultCommands
    }

    public class CommandType
    {
        public CommandPosition CommandPosition { get; set; }

        public static CommandType ConfigureMain { get; } = new CommandType();

        public static CommandType ConvertMain { get; } = new CommandType();

        public static CommandType CreateNewMain { get; } = new CommandType();

        public static CommandType CreateScenarioMain { get; } = new CommandType();

        public static CommandType ConfigureContext { get; } = new CommandType();

        public static CommandType ConvertContext { get; } = new CommandType();

        public static CommandType UpgradeContext { get; } = new CommandType();

        public static CommandType CreateScenarioContext { get; } = new CommandType();
    }

    public interface ICommandExecutor
    {
        void Execute(uint commandId);
    }
}
