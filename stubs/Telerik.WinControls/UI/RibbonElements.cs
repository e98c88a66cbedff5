// Stand-in for the controls library (Telerik.WinControls.UI): the items a ribbon bar holds (tabs,
// groups, buttons, check boxes, galleries, drop-down lists). Plain data; the ribbon bar draws them.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public enum ApplicationMenuStyle { ApplicationMenu, BackstageView }

    public enum DropDownButtonArrowPosition { Left, Right, Up, Down }

    public enum RadDirection { Left, Right, Up, Down }

    public class RibbonTab : RadItemContainer
    {
        public bool IsSelected { get; set; }
    }

    public class ContextualTabGroup : RadItem
    {
        public Color BaseColor { get; set; }
    }

    public class RadRibbonBarGroup : RadItemContainer
    {
    }

    public class RadRibbonBarButtonGroup : RadItemContainer
    {
        public bool ShowBackColor { get; set; }
        public bool ShowBorder { get; set; }
    }

    public class RadGalleryElement : RadItemContainer
    {
        public bool ItemSelection { get; set; }
        public int MaxColumns { get; set; }
    }

    public class RadButtonElement : RadItem
    {
        public DisplayStyle DisplayStyle { get; set; }
        public Image Image { get; set; }
        public ContentAlignment ImageAlignment { get; set; }
        public int ImageIndex { get; set; }
        public string ImageKey { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public TextImageRelation TextImageRelation { get; set; }
        public bool ShowBorder { get; set; }
    }

    public class RadDropDownButtonElement : RadButtonElement
    {
        public Size ArrowButtonMinSize { get; set; }
        public DropDownButtonArrowPosition ArrowPosition { get; set; }
        public RadDirection DropDownDirection { get; set; }
        public bool ExpandArrowButton { get; set; }
    }

    public class RadGalleryItem : RadButtonElement
    {
        public string DescriptionText { get; set; }
    }

    public class RadCheckBoxElement : RadItem
    {
        public bool Checked { get; set; }
        public bool ReadOnly { get; set; }

        protected override void OnClick(EventArgs e)
        {
            if (!this.ReadOnly)
            {
                this.Checked = !this.Checked;
            }

            base.OnClick(e);
        }
    }

    public class RadDropDownListElement : RadItem, ISupportInitialize
    {
        private readonly List<RadListDataItem> items = new List<RadListDataItem>();

        public List<RadListDataItem> Items
        {
            get { return this.items; }
        }

        public int ArrowButtonMinWidth { get; set; }
        public object AutoCompleteAppend { get; set; }
        public object AutoCompleteDataSource { get; set; }
        public string AutoCompleteDisplayMember { get; set; }
        public object AutoCompleteSuggest { get; set; }
        public string AutoCompleteValueMember { get; set; }
        public string DataMember { get; set; }
        /// <summary>
        /// Setting DataSource, DisplayMember or ValueMember in this stub only stores the value:
        /// Items is never filled from the data source. Telerik's element binds to the source and
        /// builds its Items from it.
        /// </summary>
        public object DataSource { get; set; }
        public object DefaultValue { get; set; }
        public string DisplayMember { get; set; }
        public RadEasingType DropDownAnimationEasing { get; set; }
        public bool DropDownAnimationEnabled { get; set; }
        public string EditableElementText { get; set; }
        public RadElement EditorElement { get; set; }
        public object EditorManager { get; set; }
        public object Filter { get; set; }
        public string FilterExpression { get; set; }
        public bool Focusable { get; set; }
        public string FormatString { get; set; }
        public bool FormattingEnabled { get; set; }
        public int ItemHeight { get; set; }
        public int MaxDropDownItems { get; set; }
        public int MaxLength { get; set; }
        public object MaxValue { get; set; }
        public object MinValue { get; set; }
        public object NullValue { get; set; }
        public int OwnerOffset { get; set; }
        public bool ShowImageInEditorArea { get; set; }
        public Enumerations.SortStyle SortStyle { get; set; }
        /// <summary>
        /// Setting Value here does not select or look up an item in Items, and SelectedIndex and
        /// SelectedItem do not exist in this stub. In Telerik, setting Value selects the matching
        /// item.
        /// </summary>
        public object Value { get; set; }
        public string ValueMember { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class RibbonCaption : RadElement
    {
        private readonly RadButtonElement helpButton = new RadButtonElement { Text = "?", Visibility = ElementVisibility.Collapsed };

        public RadButtonElement HelpButton
        {
            get { return this.helpButton; }
        }
    }

    public class RadRibbonBarElement : RadElement
    {
        private readonly RibbonCaption ribbonCaption = new RibbonCaption();

        public RibbonCaption RibbonCaption
        {
            get { return this.ribbonCaption; }
        }
    }
}
