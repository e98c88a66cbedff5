/*
 * Checks the parts the wizards are built from, one at a time: the toolbox action's tab and
 * framework naming, the analytics check box, the project type selector, and three visibility
 * conditions. Field and Values build a control's field description and its incoming property data
 * from alternating key and value arguments. Only the toolbox condition test needs a WizardHost, so
 * it creates one of its own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Telerik.VSX.Internal;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.WizardEngine.Configuration;
using Telerik.WinControls.VSX.Actions;
using Telerik.WinControls.VSX.Controls;
using Telerik.WinControls.VSX.Helpers;
using Telerik.WinControls.VSX.Update;
using Telerik.WinControls.VSX.VisibilityConditions;
using Telerik.WinControls.VSX.WizardFramework;
using Telerik.WizardFramework;
using Xunit;

namespace Tests.VSX.Wizards
{
    /// <summary>The rules the wizards' pages, conditions and toolbox action rest on.</summary>
    [Collection("Distributions")]
    public class WizardRuleTests
    {
        /// <summary>
        /// Arguments alternate name and value. An odd count throws IndexOutOfRangeException, and
        /// with a repeated name the later value wins.
        /// </summary>
        private static FieldInfo Field(params string[] arguments)
        {
            var dictionary = new Dictionary<string, string>();
            for (int i = 0; i < arguments.Length; i += 2)
            {
                dictionary[arguments[i]] = arguments[i + 1];
            }

            return new FieldInfo(dictionary);
        }

        /// <summary>
        /// Keys must be strings, since they are cast. With a repeated key the later value wins.
        /// </summary>
        private static PropertyDataDictionary Values(params object[] entries)
        {
            var values = new PropertyDataDictionary();
            for (int i = 0; i < entries.Length; i += 2)
            {
                values[(string)entries[i]] = new PropertyData(entries[i + 1]);
            }

            return values;
        }

        /// <summary>
        /// Exists only to call the inherited naming helpers of UpdateToolBoxAction on a given
        /// version.
        /// </summary>
        private class ToolBoxProbe : UpdateToolBoxAction
        {
            public string[] Describe(Version version)
            {
                return new[] { FormatVersionBasedTabName(version), FormatCategoriesTemplate(version), GetTargetFramework(version).ToString() };
            }
        }

        /// <summary>
        /// A version whose revision is not 20 or 40 (2010.3.10.1215) is named by major.minor and
        /// targets 2.0. A revision of 40 gives three version parts and 4.0, and 20 gives three
        /// parts and 2.0.
        /// </summary>
        [Theory]
        [InlineData("2010.3.10.1215", "Telerik UI for WinForms 2010.3", "Telerik UI for WinForms 2010.3 {0}", "2.0")]
        [InlineData("2014.3.1104.40", "Telerik UI for WinForms 2014.3.1104", "Telerik UI for WinForms 2014.3.1104 {0}", "4.0")]
        [InlineData("2014.3.1104.20", "Telerik UI for WinForms 2014.3.1104", "Telerik UI for WinForms 2014.3.1104 {0}", "2.0")]
        public void UpdateToolBoxActionNamesOldVersionsByMajorAndMinorOnNet20(string version, string tab, string categories, string framework)
        {
            Assert.Equal(new[] { tab, categories, framework }, new ToolBoxProbe().Describe(new Version(version)));
        }

        [Theory]
        [InlineData(true, "Telerik.WinControls;Telerik.WinControls.UI;EQATEC.Analytics.Monitor;Telerik.WinControls.Analytics")]
        [InlineData(false, "Telerik.WinControls;Telerik.WinControls.UI")]
        public void AnalyticsCheckBoxAddsOrRemovesTheAnalyticsComponents(bool isChecked, string updated)
        {
            var checkBox = new WFEnableAnalyticsCheckBox(Field("Name", "ShouldUseEqatec", "Components", "Telerik.WinControls.Analytics;EQATEC.Analytics.Monitor"));
            // The incoming list has empty entries and already holds EQATEC. When checked, the
            // output drops the empty entries and appends only Telerik.WinControls.Analytics. When
            // unchecked, both components are removed. Version 2014.3.1104.40 is new enough for
            // analytics.
            checkBox.Init(Values("RequiredDistributionReferences", ";Telerik.WinControls;;Telerik.WinControls.UI;EQATEC.Analytics.Monitor", "MainAssemblyLoadInformation", "Telerik.WinControls, Version=2014.3.1104.40"), null);
            checkBox.Model.Checked = isChecked;

            Assert.Equal(updated, checkBox.GetPropertyValue("UpdatedRequiredDistributionReferences"));
            Assert.Equal(isChecked, checkBox.GetPropertyValue("ShouldUseEqatec"));
        }

        [Fact]
        public void AnalyticsCheckBoxIsOffForDistributionsBeforeAnalytics()
        {
            var checkBox = new WFEnableAnalyticsCheckBox(Field("Name", "ShouldUseEqatec"));
            // Because 2014.1.226.40 comes before analytics, the box starts unchecked and its inner
            // CheckBox is disabled.
            checkBox.Init(Values("MainAssemblyLoadInformation", "Telerik.WinControls, Version=2014.1.226.40"), null);

            Assert.False(checkBox.Model.Checked);
            Assert.False(WizardHost.Find<CheckBox>(checkBox).Enabled);
        }

        /// <summary>
        /// The two additional types are added only for a 2014.3 main assembly on a 4.x target,
        /// giving 3 types. A 3.5 target or a 2014.2 assembly keeps the single base type.
        /// </summary>
        [Theory]
        [InlineData("4.8", "2014.3.1104.40", 3)]
        [InlineData("3.5", "2014.3.1104.20", 1)]
        [InlineData("4.8", "2014.2.715.40", 1)]
        public void ProjectTypeSelectorOffersTheAdditionalTypesFrom2014Q3OnNet40(string targetFramework, string version, int typeCount)
        {
            var selector = new WFProjectTypeSelector(Field("Name", "ProjectType", "Types", "Windows Forms Application", "AdditionalTypes", "Ribbon;Shaped"));
            selector.Init(Values("MainAssemblyLoadInformation", "Telerik.WinControls, Version=" + version), new WFWizardContext(null, null, new Version(targetFramework)));
            selector.PostAddToControls();

            Assert.Equal(typeCount, WizardHost.Find<ListBox>(selector).Items.Count);
            // Whatever the count, the first type is the one selected.
            Assert.Equal("Windows Forms Application", selector.GetPropertyValue("ProjectType"));
        }

        [Fact]
        public void ProjectSelectedConditionHoldsWhenEitherFrameworkListHasAProject()
        {
            var condition = new ProjectSelectedCondition();
            var none = new List<IProjectWrap>();
            // The list holds one null entry, showing that only the list's count matters.
            var one = new List<IProjectWrap> { null };

            // Missing keys count as empty lists, and one non-empty Net20 list is enough without
            // any Net40 key.
            Assert.False(condition.Evaluate(Values(), null));
            Assert.False(condition.Evaluate(Values("Net20SelectedProjectsList", none, "Net40SelectedProjectsList", none), null));
            Assert.True(condition.Evaluate(Values("Net20SelectedProjectsList", none, "Net40SelectedProjectsList", one), null));
            Assert.True(condition.Evaluate(Values("Net20SelectedProjectsList", one), null));
        }

        [Fact]
        public void ToolboxItemsAlreadyPresentConditionHoldsOnceTheInstallerPutTheAssemblyInThatVersionsToolbox()
        {
            // The host's Dispose removes the toolbox registry keys the installer writes.
            using (var host = new WizardHost())
            {
                var condition = new ToolboxItemsAlreadyPresentCondition();
                var values = Values("MainAssemblyLoadInformation", host.Distribution.Bin40Assembly, "DteVersion", WizardHost.DteVersion);
                Assert.False(condition.Evaluate(values, null));

                // Installs the Bin40 assembly into a 4.0 tab for WizardHost's DTE. The condition
                // then holds for DTE version 15.0 but not for 14.0.
                new WFToolboxInstaller(host.Dte, "Tab", "Tab {0}", new Version(4, 0), new[] { new AssemblyWrap(host.Distribution.Bin40Assembly) }, null, "folder", true).Install();

                Assert.True(condition.Evaluate(values, null));
                Assert.False(condition.Evaluate(Values("MainAssemblyLoadInformation", host.Distribution.Bin40Assembly, "DteVersion", "14.0"), null));
            }
        }
    }
}
