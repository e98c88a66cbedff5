/*
 * Post-processes actions captured by the Coded UI recorder for controls whose technology name is
 * TPF. ProcessRule works on the recorder's action stack and looks only at the top entry. A mouse
 * action on a list or list item is popped and replaced by a SetValueAction marked Aggregated. A
 * mouse action on a cell is popped, given a ThinkTime of 10 and pushed back.
 * GridEditorInCellAction collapses an edit-box SetValueAction and the cell action beneath it into
 * one SetValueAction on the cell. The property overrides keep the filter enabled and unary, with
 * timeout applied, in the TelerikActionFilters group.
 */
#region Using Directives

using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Input;
using Microsoft.VisualStudio.TestTools.UITest.Extension; 

using Microsoft.VisualStudio.TestTools.UITest.Common;
using Microsoft.VisualStudio.TestTools.UITesting;
using UITesting = Microsoft.VisualStudio.TestTools.UITesting;
using Keyboard = Microsoft.VisualStudio.TestTools.UITesting.Keyboard;
using Mouse = Microsoft.VisualStudio.TestTools.UITesting.Mouse;
using MouseButtons = System.Windows.Forms.MouseButtons;

#endregion

namespace Telerik.WinControls.CodedUI
{
    public class RadControlsActionFilter : UITestActionFilter
    {
        public override bool ApplyTimeout
        {
            get
            {
                return true;
            }
        }

        public override UITestActionFilterCategory Category
        {
            get
            {
                return (UITestActionFilterCategory)800;
            }
        }

        public override bool Enabled
        {
            get
            {
                return true;
            }
        }

        public override UITestActionFilterType FilterType
        {
            get
            {
                return UITestActionFilterType.Unary;
            }
        }

        public override string Group
        {
            get
            {
                return "TelerikActionFilters";
            }
        }

        public override string Name
        {
            get
            {
                return "Telerik actions filter for Coded UI tests";
            }
        }

        /// <summary>
        /// Every path returns false, so the filter's effect lies only in the in-place changes to
        /// actionStack. An empty stack is left untouched.
        /// </summary>
        public override bool ProcessRule(IUITestActionStack actionStack)
        {
            if (actionStack.Count > 0)
            {

                // firstAction and currentAction refer to the same top entry: the typed reference
                // drives the checks, and the untyped one is reused in the cell branch.
                var firstAction = actionStack.Peek() as MouseAction;

                var currentAction = actionStack.Peek();
                if (firstAction != null)
                {
                    // Check whether a MouseAction is selecting an item from combo items list
                    if (firstAction.UIElement.TechnologyName == "TPF" && firstAction.UIElement.ControlTypeName == UITesting.ControlType.List.Name)
                    {
                        // The click is popped before the replacement is pushed, so the stack ends
                        // up with one action for the selection rather than the click plus a value
                        // change.
                        actionStack.Pop();

                        // The selected index comes from the application through IPCServer,
                        // addressed by the element's window handle. result.Data is unboxed to int,
                        // so a reply that is not a boxed int throws.
                        var result = IPCServer.SendRequest(firstAction.UIElement.WindowHandle, "SelectedIndex", firstAction.UIElement.ControlTypeName);
                        var selectedIndex = (int)result.Data;
                        // Replace single MouseAction to a SetValueAction - it sets combo index
                        var wholeSelectItemAction = new SetValueAction(firstAction.UIElement, selectedIndex);
                        // Value and ValueAsString carry the same index; for example, index 2 gives
                        // Value 2 and ValueAsString "2".
                        wholeSelectItemAction.ValueAsString = selectedIndex.ToString();
                        wholeSelectItemAction.Value = selectedIndex;
                        wholeSelectItemAction.AdditionalInfo = "Aggregated";
                        actionStack.Push(wholeSelectItemAction);
                    }
                    // Check whether a MouseAction is selecting an item from list items list
                    else if (firstAction.UIElement.TechnologyName == "TPF" && firstAction.UIElement.ControlTypeName == UITesting.ControlType.ListItem.Name)
                    {
                        actionStack.Pop();

                        // Unlike the list branch, this makes no IPC round trip: the action records
                        // only true against the clicked item's element.
                        var selectListItemAction = new SetValueAction(firstAction.UIElement, true);
                        selectListItemAction.ValueAsString = "true";
                        selectListItemAction.Value = true;
                        selectListItemAction.Comment = "Select ListItem";
                        selectListItemAction.AdditionalInfo = "Aggregated";
                        actionStack.Push(selectListItemAction);
                    }
                    else if (firstAction.UIElement.TechnologyName == "TPF" && firstAction.UIElement.ControlTypeName == UITesting.ControlType.Cell.Name)
                    {
                        actionStack.Pop();
                        // The same action object goes back on the stack, so a cell click stays a
                        // mouse action and only its ThinkTime changes.
                        currentAction.ThinkTime = 10;
                        actionStack.Push(currentAction);
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Needs at least two actions. It peeks the top as a SetValueAction and the next as a
        /// MouseAction, and hands the latter back through mouseAction, which is null when the
        /// second action is another type. Every path returns false, so any merge shows only on the
        /// stack.
        /// </summary>
        private bool GridEditorInCellAction(IUITestActionStack actionStack, ref MouseAction mouseAction)
        {
            if (actionStack.Count < 2)
            {
                return false;
            }

            var firstAction = actionStack.Peek() as SetValueAction;
            mouseAction = actionStack.Peek(1) as MouseAction;

            if (firstAction != null && mouseAction != null)
            {
                if (firstAction.UIElement != null && firstAction.UIElement.ControlTypeName == UITesting.ControlType.Edit.Name &&
                    mouseAction.UIElement != null && mouseAction.UIElement.ControlTypeName == UITesting.ControlType.Cell.Name)
                {
                    actionStack.Pop();
                    var secondAction = actionStack.Pop();

                    // Example: [click on cell, set edit to "42"] becomes [set cell to "42"], aimed
                    // at the cell's element.
                    var wholeGridEditAction = new SetValueAction(secondAction.UIElement, firstAction.Value);
                    wholeGridEditAction.AdditionalInfo = "Aggregated";
                    actionStack.Push(wholeGridEditAction);
                }

                // Returning here means the SetValueAction-below check is tried only when the
                // second action is not a MouseAction.
                return false;
            }

            // Covers an edit landing on a cell that already holds a SetValueAction, such as the
            // one the branch above pushes.
            var belowSetValueAction = actionStack.Peek(1) as SetValueAction;
            if (firstAction != null && belowSetValueAction != null)
            {
                if (firstAction.UIElement != null && firstAction.UIElement.ControlTypeName == UITesting.ControlType.Edit.Name &&
                    belowSetValueAction.UIElement != null && belowSetValueAction.UIElement.ControlTypeName == UITesting.ControlType.Cell.Name)
                {
                    actionStack.Pop();
                    var secondAction = actionStack.Pop();

                    var wholeGridEditAction = new SetValueAction(secondAction.UIElement, firstAction.Value);
                    wholeGridEditAction.AdditionalInfo = "Aggregated";
                    actionStack.Push(wholeGridEditAction);
                }

                return false;
            }
            return false;
        }
    }
}
