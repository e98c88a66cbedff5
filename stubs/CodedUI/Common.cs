// Stand-in for the Coded UI recorder's action model (Microsoft.VisualStudio.TestTools.UITest.Common):
// recorded actions, the action stack the filters rewrite, and the action filter contract.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.VisualStudio.TestTools.UITest.Extension;

namespace Microsoft.VisualStudio.TestTools.UITest.Common
{
    public abstract class UITestAction
    {
        protected UITestAction(UITechnologyElement uiElement)
        {
            UIElement = uiElement;
        }

        public UITechnologyElement UIElement { get; set; }
        public int ThinkTime { get; set; }
        public string Comment { get; set; }
        public string AdditionalInfo { get; set; }
    }

    public class MouseAction : UITestAction
    {
        public MouseAction(UITechnologyElement uiElement, MouseButtons mouseButton)
            : base(uiElement)
        {
            MouseButton = mouseButton;
        }

        public MouseButtons MouseButton { get; set; }
    }

    public class SetValueAction : UITestAction
    {
        public SetValueAction(UITechnologyElement uiElement, object value)
            : base(uiElement)
        {
            Value = value;
            ValueAsString = value == null ? null : value.ToString();
        }

        public object Value { get; set; }
        public string ValueAsString { get; set; }
    }

    public interface IUITestActionStack
    {
        int Count { get; }
        UITestAction Peek();
        UITestAction Peek(int index);
        UITestAction Pop();
        void Push(UITestAction element);
    }

    /// <summary>The recorder's stack of actions; index 0 of Peek is the top.</summary>
    public class UITestActionStack : IUITestActionStack
    {
        private readonly List<UITestAction> actions = new List<UITestAction>();

        public int Count { get { return actions.Count; } }

        public UITestAction Peek() { return Peek(0); }

        public UITestAction Peek(int index) { return actions[actions.Count - 1 - index]; }

        public UITestAction Pop()
        {
            UITestAction top = Peek();
            actions.RemoveAt(actions.Count - 1);
            return top;
        }

        public void Push(UITestAction element) { actions.Add(element); }
    }

    public enum UITestActionFilterType
    {
        Unary,
        Binary
    }

    public enum UITestActionFilterCategory
    {
        Critical = 0,
        General = 100,
        PostGeneral = 200
    }

    public abstract class UITestActionFilter
    {
        public abstract bool ApplyTimeout { get; }
        public abstract UITestActionFilterCategory Category { get; }
        public abstract bool Enabled { get; }
        public abstract UITestActionFilterType FilterType { get; }
        public abstract string Group { get; }
        public abstract string Name { get; }
        public abstract bool ProcessRule(IUITestActionStack actionStack);
    }
}
