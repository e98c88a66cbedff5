/*
 * Gives the Visual Studio extension a Windows Forms view of one DTE project. It decides whether
 * the project can be configured and finds the VisualStyleBuilder.exe that matches the referenced
 * Telerik.WinControls assembly. Both answers are computed lazily and cached behind a pair of
 * flags. ResetReferenceDependencies clears the flags, so the next read recomputes after the
 * references change. File checks go through a replaceable IFileOperator.
 */
using EnvDTE;
using EnvDTE80;
using VSLangProj;
using Telerik.VSX;
using Telerik.VSX.Internal;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.ProjectManagement;
using Telerik.VSX.DistributionListing.DistributionDiscovery;
using Telerik.WinControls.VSX.AssemblyDiscovery;

// Guidelines: Always make classes and structs internal. This will hide their ctors from intellisense when coding.

namespace Telerik.WinControls.VSX.Helpers
{
    internal class ProjectWrap : WindowsProjectWrapBase
    {
        /// <summary>
        /// Each cached value is paired with its own "Set" flag below, so a cached null or false
        /// still counts as computed.
        /// </summary>
        private string styleBuilderPath;
        private bool isSupportedProject;
        private bool styleBuilderPathSet;
        private bool isSupportedProjectSet;

        #region Ctors
        public ProjectWrap(Project dteProject) : base(dteProject)
        {
        }
        #endregion

        #region Public Properties

        /// <summary>Determines whether the current project is supported or not.</summary>
        /// <value>True or false</value>
        /// <remarks>Use this property to determine whether the current project has telerikradcontrols referenced among its references or not.</remarks>
        public override bool IsSupportedProject
        {
            get
            {
                // With no DteProject the flag stays false and false is returned, so a later read
                // retries once a project is present.
                if (!this.isSupportedProjectSet && this.DteProject != null)
                {
                    this.isSupportedProject = this.GetIsSupportedProject();
                    this.isSupportedProjectSet = true;
                }
                return this.isSupportedProject;
            }
        }

        public string StyleBuilderPath
        {
            get
            {
                // The flag is raised before the lookup runs. If GetStyleBuilderPath returns null
                // or throws, later reads return null without searching again until the flags are
                // reset.
                if (!this.styleBuilderPathSet)
                {
                    this.styleBuilderPathSet = true;
                    this.styleBuilderPath = this.GetStyleBuilderPath();
                }

                return this.styleBuilderPath;
            }
        }

        public override string TelerikControlsAssemblyName
        {
            get
            {
                return "Telerik.WinControls";
            }
        }

        protected override string MainAssemblyName
        {
            get
            {
                return "Telerik.WinControls";
            }
        }
        #endregion

        #region Dependency

        protected override void ResetReferenceDependencies()
        {
            // Clearing only the flags is enough: the stale values are overwritten on the next read
            // of each property.
            this.styleBuilderPathSet = false;
            this.isSupportedProjectSet = false;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Created on first use when nothing has been assigned; the setter lets another
        /// IFileOperator replace the default.
        /// </summary>
        protected virtual IFileOperator FileOperator
        {
            get
            {
                if (this.fileOperator == null)
                {
                    this.fileOperator = new FileOperator();
                }

                return this.fileOperator;
            }
            set
            {
                this.fileOperator = value;
            }
        }
        private IFileOperator fileOperator;

        private string GetStyleBuilderPath()
        {
            // Reads the version of the referenced Telerik.WinControls assembly, which is later
            // matched against each installed distribution.
            ProjectAssemblyReferenceBase telerikControlsReference = GetAssemblyReference(this.TelerikControlsAssemblyName);
            AssemblyWrap referenceAssembly = telerikControlsReference.GetAssemblyReference();

            // Distributions are searched for the Visual Studio version hosting this project.
            DistributionSearcher searcher = new WFDistributionSearcher(this.DteProject.DTE.Version);

            var distributions = searcher.GetDistributions();

            DistinctAssemblyWrapFilterer distinctAssemblyWrapFilterer = new DistinctAssemblyWrapFilterer();
            // Removes duplicate assemblies from the list in place before the scan.
            distinctAssemblyWrapFilterer.ApplyTo(distributions);

            foreach (var distribution in distributions)
            {
                // Only SX and MSI distributions are considered; other kinds are skipped.
                if (distribution.Kind == DistributionKind.SX || distribution.Kind == DistributionKind.MSI)
                {
                    // The version must match the project's reference exactly, so a newer installed
                    // build is not used.
                    if (distribution.Version != referenceAssembly.AssemblyName.Version)
                    {
                        continue;
                    }

                    // The exe is expected in the same directory as the distribution's assembly
                    // load information.
                    string file = this.FileOperator.GetDirectoryName(distribution.GetLoadInformation());
                    file = this.FileOperator.CombinePath(file, "VisualStyleBuilder.exe");

                    if (this.FileOperator.CheckExists(file))
                    {
                        return file;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Each check below can reject the project, and the project must pass all of them. It must
        /// have one of the first two project type GUIDs and neither of the next two, build a
        /// Windows executable, and reference both Telerik.WinControls and System.Windows.Forms.
        /// </summary>
        private bool GetIsSupportedProject()
        {
            //BEGIN Unsupported project check****************************************
            if (!this.CheckIsProjectOfType("{FAE04EC0-301F-11D3-BF4B-00C04F79EFBC}") &&
                !this.CheckIsProjectOfType("{F184B08F-C81C-45F6-A57F-5ABD9991F28F}"))
                return false;

            if (this.CheckIsProjectOfType("{4D628B5B-2FBC-4AA6-8C16-197242AEB884}") ||
                this.CheckIsProjectOfType("{68B1623D-7FB9-47D8-8664-7ECEA3297D4F}"))
                return false;

            // Class libraries and console outputs are rejected here; only prjOutputTypeWinExe
            // passes.
            if (this.ProjectOutputType != prjOutputType.prjOutputTypeWinExe)
                return false;
            //END Unsupported project check******************************************

            //BEGIN Telerik Specific*************************************************
            if (this.GetAssemblyReference("Telerik.WinControls") == null)
                return false;

            if (this.GetAssemblyReference("System.Windows.Forms") == null)
                return false;
            //END Telerik Specific***************************************************

            return true;
        }

        #endregion
    }
}
