/*
 * Extends the analytics check box for WinForms so the wizard can read a required-references list
 * adjusted to the box's state. On Init and ReInit, it captures the semicolon-separated
 * RequiredDistributionReferences value. When the UpdatedRequiredDistributionReferences property is
 * requested, it splits that value, adds or removes the analytics component names depending on
 * whether the box is checked, and joins the result back together.
 */
using System;
using System.Linq;
using Telerik.WizardFramework;
using Telerik.VSX.Controls;
using Telerik.VSX.Controls.Models;
using Telerik.VSX.Controls.UI;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardEngine.Configuration;

namespace Telerik.WinControls.VSX.Controls
{
    /// <summary>
    /// Controls the check box that enables installment of Telerik Analytics for Win Forms in the project.
    /// </summary>
    internal class WFEnableAnalyticsCheckBox : EnableAnalyticsCheckBox
    {
        private const string UpdatedRequiredReferencesKey = "UpdatedRequiredDistributionReferences";
        private const char RequiredDistributionReferencesSeparator = ';';
        /// <summary>
        /// Raw list captured at Init or ReInit; it is set to an empty string when the key is
        /// absent.
        /// </summary>
        private string requiredDistributionReferences;

        // Defines the version from which telerik analytics are compatible.
        private readonly Version analyticsSupportMinVersion = new Version(2014, 1, 402);

        public WFEnableAnalyticsCheckBox(FieldInfo fieldInfo)
            : base(fieldInfo)
        {
        }
        
        protected override Version AnalyticsSupportMinVersion
        {
            get { return this.analyticsSupportMinVersion; }
        }
        
        public override void Init(IPropertyDataDictionary allPropertyValues, WizardContext context)
        {
            base.Init(allPropertyValues, context);

            this.InitializeRequiredDistributionReferences(allPropertyValues);
        }

        public override void ReInit(IPropertyDataDictionary allPropertyValues, WizardContext context)
        {
            base.ReInit(allPropertyValues, context);

            this.InitializeRequiredDistributionReferences(allPropertyValues);
        }
        
        public override object GetPropertyValue(string propertyName)
        {
            if (propertyName == WFEnableAnalyticsCheckBox.UpdatedRequiredReferencesKey)
            {
                // Computed fresh on each request from the captured list and the current check
                // state, so toggling the box changes the next result without re-initializing.
                return this.GetUpdatedRequiredReferences();
            }

            return base.GetPropertyValue(propertyName);
        }

        private void InitializeRequiredDistributionReferences(IPropertyDataDictionary allPropertyValues)
        {
            if (allPropertyValues.ContainsKey("RequiredDistributionReferences"))
            {
                this.requiredDistributionReferences = allPropertyValues["RequiredDistributionReferences"].Value.ToString();
            }
            else
            {
                this.requiredDistributionReferences = string.Empty;
            }
        }

        private string GetUpdatedRequiredReferences()
        {
            // Empty entries are dropped, so "A;;B;" becomes [A, B], and an empty string gives an
            // empty list.
            var requiredReferencesNames = this.requiredDistributionReferences.Split(new char[] { WFEnableAnalyticsCheckBox.RequiredDistributionReferencesSeparator }, StringSplitOptions.RemoveEmptyEntries).ToList();

            if (this.Model.Checked)
            {
                // Only names not already present are added; existing order is kept and new names
                // are appended at the end.
                this.AddAnalyticsComponentsNames(requiredReferencesNames);
            }
            else
            {
                this.RemoveAnalyticsComponentsNames(requiredReferencesNames);
            }

            // With the box checked, "A;B" plus components C and D gives "A;B;C;D"; with it
            // unchecked, "A;C" where C is a component gives "A".
            return string.Join(WFEnableAnalyticsCheckBox.RequiredDistributionReferencesSeparator.ToString(), requiredReferencesNames.ToArray());
        }

        private void AddAnalyticsComponentsNames(System.Collections.Generic.List<string> requiredReferencesNames)
        {
            foreach (var componentName in this.AnalyticsComponentsNames)
            {
                if (!requiredReferencesNames.Contains(componentName))
                {
                    requiredReferencesNames.Add(componentName);
                }
            }
        }

        private void RemoveAnalyticsComponentsNames(System.Collections.Generic.List<string> requiredReferencesNames)
        {
            // Iterates over a copy because entries are removed inside the loop. Repeated
            // occurrences of a component name are each removed.
            foreach (var name in requiredReferencesNames.ToList())
            {
                if (this.AnalyticsComponentsNames.Contains(name))
                {
                    requiredReferencesNames.Remove(name);
                }
            }
        }
    }
}
