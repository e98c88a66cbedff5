using System;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using Microsoft.Win32;
using Xunit;

namespace Tests.VSX
{
    /// <summary>
    /// A distribution installed for one test: a temp install folder registered as
    /// HKCU\SOFTWARE\Telerik\RadControlsForWinForms\&lt;unique&gt; (value InstallDir), holding
    /// Bin\Telerik.WinControls.dll and, when asked, Bin40\Telerik.WinControls.dll. Dispose removes both.
    /// </summary>
    public sealed class FakeDistribution : IDisposable
    {
        private const string ProductKey = @"SOFTWARE\Telerik\RadControlsForWinForms";
        private readonly string keyName = "Tests-" + Guid.NewGuid().ToString("N");

        public FakeDistribution(string binVersion, string bin40Version = null, bool register = true)
        {
            this.InstallDir = Path.Combine(Path.GetTempPath(), this.keyName);
            this.BinAssembly = WriteAssembly(Path.Combine(this.InstallDir, "Bin"), "Telerik.WinControls", binVersion);
            if (bin40Version != null)
            {
                this.Bin40Assembly = WriteAssembly(Path.Combine(this.InstallDir, "Bin40"), "Telerik.WinControls", bin40Version);
            }

            if (register)
            {
                using (var key = Registry.CurrentUser.CreateSubKey(ProductKey + "\\" + this.keyName))
                {
                    key.SetValue("InstallDir", this.InstallDir);
                }
            }
        }

        public string InstallDir { get; private set; }

        public string BinAssembly { get; private set; }

        public string Bin40Assembly { get; private set; }

        /// <summary>Writes an empty assembly of that name and version into the folder.</summary>
        public static string WriteAssembly(string folder, string name, string version)
        {
            Directory.CreateDirectory(folder);
            var builder = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName(name) { Version = new Version(version) }, AssemblyBuilderAccess.Save, folder);
            builder.DefineDynamicModule(name, name + ".dll");
            builder.Save(name + ".dll");
            return Path.Combine(folder, name + ".dll");
        }

        public void Dispose()
        {
            Registry.CurrentUser.DeleteSubKeyTree(ProductKey + "\\" + this.keyName, false);
            Directory.Delete(this.InstallDir, true);
        }
    }

    /// <summary>Tests that install distributions or change user settings run one at a time.</summary>
    [CollectionDefinition("Distributions")]
    public class DistributionsCollection
    {
    }
}

namespace Tests.VSX
{
    /// <summary>Moves the user's settings file aside for one test and puts it back after.</summary>
    public sealed class SavedUserSettings : IDisposable
    {
        private readonly string file = Telerik.VSX.UserSettings.GeneralUserSettings.SettingsFilePath;

        public SavedUserSettings()
        {
            if (File.Exists(this.file))
            {
                File.Copy(this.file, this.file + ".tests", true);
                File.Delete(this.file);
            }
        }

        public void Dispose()
        {
            File.Delete(this.file);
            if (File.Exists(this.file + ".tests"))
            {
                File.Move(this.file + ".tests", this.file);
            }
        }
    }
}
