// Stand-in for the controls library (Telerik.WinControls): its light-weight elements. An element is
// no window of its own; the control that holds it draws it and raises its Click when it is clicked.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public enum ElementVisibility { Visible, Hidden, Collapsed }

    public enum DisplayStyle { None, Text, Image, ImageAndText }

    public enum RadAutoSizeMode { Auto, WrapAroundChildren, FitToAvailableSize }

    public enum RadEasingType { Linear, InQuad, OutQuad, InOutQuad }

    public class RadElement
    {
        public RadElement()
        {
            this.Visibility = ElementVisibility.Visible;
            this.StretchHorizontally = true;
            this.StretchVertically = true;
        }

        public string Name { get; set; }
        public virtual string Text { get; set; }
        public ElementVisibility Visibility { get; set; }
        public ContentAlignment Alignment { get; set; }
        public Padding Margin { get; set; }
        public Padding Padding { get; set; }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public bool StretchHorizontally { get; set; }
        public bool StretchVertically { get; set; }
        public bool CanFocus { get; set; }
        public int ZIndex { get; set; }
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public RadAutoSizeMode AutoSizeMode { get; set; }
        public SizeF ScaleTransform { get; set; }
        public string AccessibleName { get; set; }
        public string AccessibleDescription { get; set; }

        /// <summary>Where the holding control last drew the element, in its client coordinates.</summary>
        public Rectangle Bounds { get; internal set; }
    }

    public class RadItem : RadElement
    {
        public event EventHandler Click;

        public string ToolTipText { get; set; }

        public void PerformClick()
        {
            this.OnClick(EventArgs.Empty);
        }

        protected virtual void OnClick(EventArgs e)
        {
            if (this.Click != null)
            {
                this.Click(this, e);
            }
        }
    }

    public class RadItemCollection : List<RadItem>
    {
    }

    /// <summary>An item that holds other items (tabs, groups, galleries).</summary>
    public class RadItemContainer : RadItem
    {
        private readonly RadItemCollection items = new RadItemCollection();

        public RadItemCollection Items
        {
            get { return this.items; }
        }

        public Orientation Orientation { get; set; }
    }

    public class RootRadElement : RadElement
    {
        public bool ApplyShapeToControl { get; set; }
    }

    internal static class HtmlText
    {
        /// <summary>The text of a "&lt;html&gt;" formatted string without its tags.</summary>
        public static string Plain(string text, string lineBreak)
        {
            if (text == null || !text.StartsWith("<html>", StringComparison.OrdinalIgnoreCase))
            {
                return text;
            }

            string broken = Regex.Replace(text, "<br>", lineBreak, RegexOptions.IgnoreCase);
            return Regex.Replace(broken, "<[^>]*>", "").Trim();
        }
    }
}
