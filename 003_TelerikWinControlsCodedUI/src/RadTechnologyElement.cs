/*
 * Element wrapper that adds an AccessibleDescription condition to a control's identifying query
 * when its type is in RadControlsPropertyProvider.controls. The query comes from the base QueryId
 * and is cached on first access. The added condition therefore holds the description read at that
 * moment, and later reads return the same object.
 */
using Microsoft.VisualStudio.TestTools.UITest.Extension;
using Microsoft.VisualStudio.TestTools.UITesting;
using System;
using System.Collections.Generic;

namespace Telerik.WinControls.CodedUI
{
    [System.Runtime.InteropServices.ComVisible(true)]
    public class RadTechnologyElement : UITechnologyElementProxy
    {
        /// <summary>
        /// Null until QueryId is first read; after that it is the cached query, changed or not.
        /// </summary>
        private IQueryElement queryElement;

        public RadTechnologyElement(RadControlsTechnologyManager technologyManager, IUITechnologyElement coreElement)
            : base(technologyManager, coreElement)
        {
        }

        public override IQueryElement QueryId
        {
            get
            {
                if (queryElement == null)
                {
                    queryElement = base.QueryId;
                    // Types not in the table keep the base query unchanged.
                    if ((RadControlsPropertyProvider.controls.ContainsKey(ControlTypeName)))
                    {
                        UpdateQueryId(this, queryElement, new string[] { "AccessibleDescription" });
                    }
                }
                return queryElement;
            }
        }

        /// <summary>
        /// For each inclusion property that is not already a condition (names compared
        /// case-insensitively), reads its value from the element and adds a PropertyCondition. The
        /// condition array is replaced only if something was added. For example, [ControlType,
        /// Name] becomes [ControlType, Name, AccessibleDescription=value].
        /// </summary>
        private void UpdateQueryId(UITechnologyElement element, IQueryElement queryElement, string[] inclusionProperties)
        {
            // Copies the conditions into a list, so the checks and additions happen there before
            // being written back as one new array.
            List<IQueryCondition> conditions = new List<IQueryCondition>(queryElement.Condition.Conditions);
            if (conditions != null)
            {
                bool changed = false;
                foreach (string property in inclusionProperties)
                {
                    bool exists = false;
                    foreach (IQueryCondition condition in conditions)
                    {
                        PropertyCondition pc = condition as PropertyCondition;
                        if (pc != null && string.Equals(pc.PropertyName, property, StringComparison.OrdinalIgnoreCase))
                        {
                            exists = true;
                            break;
                        }
                    }

                    if (!exists)
                    {
                        // A value that is not a string becomes null through "as", and the
                        // condition is still added with that null value.
                        string val = element.GetPropertyValue(property) as string;
                        PropertyCondition pc = new PropertyCondition(property, val);
                        conditions.Add(pc);
                        changed = true;
                    }
                }
                if (changed)
                {
                    queryElement.Condition.Conditions = conditions.ToArray();
                }
            }
        }
    }
}
