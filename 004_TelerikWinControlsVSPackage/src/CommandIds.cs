/*
 * Gives names to the raw uint ids of this package's commands, so the executor and state controller
 * can cast a menu command id and switch on it.
 */
namespace Telerik.WinControls.VSPackage
{
/// <summary>
    /// CommandIds.cs contains an enum matching the CommandIds.h file under VSLangProj\CommandIds.h
    /// </summary>
    static class CommandIds
    {
        /// <summary>
        /// The uint base lets a command id be cast directly. Each 0x2xxx id is the context variant
        /// of a 0x1xxx command, e.g. ConvertProject 0x1210 and ConvertProjectContext 0x2110.
        /// </summary>
        internal enum CommandName : uint
        {
            CreateProject = 0x1110,
            ConvertProject = 0x1210,
			ConfigureProject = 0x1220,
			UpgradeProject = 0x1230,
            AddRadForm = 0x1310,
			AddRadRibbonForm = 0x1320,
			AddShapedForm = 0x1330,
			AddRadAboutBox = 0x1340,
            LaunchStyleBuilder = 0x1410,
            LaunchToolboxConfigurator = 0x1510,
            ConvertProjectContext = 0x2110,
			ConfigureProjectContext = 0x2120,
			UpgradeProjectContext = 0x2130,
			AddRadFormContext = 0x2210,
			AddRadRibbonFormContext = 0x2220,
			AddShapedFormContext = 0x2230,
			AddRadAboutBoxContext = 0x2240,
        }
    };
}
