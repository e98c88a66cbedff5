// Stand-in for the controls library (Telerik.WinControls.UI): its button, group box, page view and
// list control. Plain WinForms controls underneath; "<html>" texts are shown without their tags.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public enum RadGroupBoxStyle { Standard, Office }

    public enum PageViewMode { Strip, Stack, Outlook, ExplorerBar, Backstage }

    public enum PageViewItemType { Default, GroupHeaderItem }

    public class RadButton : Button, ISupportInitialize
    {
        private string text;

        public RadButton()
        {
            this.BackColor = SystemColors.Control;
        }

        public override string Text
        {
            get { return this.text ?? base.Text; }
            set
            {
                this.text = value;
                base.Text = HtmlText.Plain(value, Environment.NewLine);
            }
        }

        public ContentAlignment ImageAlignment
        {
            get { return this.ImageAlign; }
            set { this.ImageAlign = value; }
        }

        public ContentAlignment TextAlignment
        {
            get { return this.TextAlign; }
            set { this.TextAlign = value; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class RadGroupBox : GroupBox, ISupportInitialize
    {
        public RadGroupBoxStyle GroupBoxStyle { get; set; }

        public string HeaderText
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class RadListDataItem
    {
        public string Text { get; set; }
        public Image Image { get; set; }

        public override string ToString()
        {
            return HtmlText.Plain(this.Text, " ");
        }
    }

    public class RadListControl : ListBox, ISupportInitialize
    {
        public bool AutoSizeItems { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class RadPageViewPage : Panel
    {
        internal Rectangle ItemBounds { get; set; }
    }

    public class RadPageViewItemPage : RadPageViewPage
    {
        public PageViewItemType ItemType { get; set; }
    }

    /// <summary>Draws its pages' items in a strip on the left and shows the selected page; a click on an item selects its page.</summary>
    public class RadPageView : Control, ISupportInitialize
    {
        private const int StripWidth = 300;
        private RadPageViewPage selectedPage;

        public RadPageView()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.BackColor = Color.White;
            this.AccessibleRole = AccessibleRole.PageTabList;
        }

        public PageViewMode ViewMode { get; set; }

        public IList<RadPageViewPage> Pages
        {
            get
            {
                List<RadPageViewPage> pages = new List<RadPageViewPage>();
                foreach (Control control in this.Controls)
                {
                    if (control is RadPageViewPage)
                    {
                        pages.Add((RadPageViewPage)control);
                    }
                }

                return pages;
            }
        }

        public RadPageViewPage SelectedPage
        {
            get { return this.selectedPage; }
            set
            {
                this.selectedPage = value;
                this.UpdatePages();
                this.Invalidate();
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            this.UpdatePages();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (RadPageViewPage page in this.Arrange())
            {
                bool header = IsHeader(page);
                if (page == this.selectedPage)
                {
                    e.Graphics.FillRectangle(Brushes.LightSteelBlue, page.ItemBounds);
                }

                Font font = header ? new Font(this.Font, FontStyle.Bold) : this.Font;
                TextRenderer.DrawText(e.Graphics, HtmlText.Plain(page.Text, "\n"), font, page.ItemBounds, this.ForeColor, TextFormatFlags.VerticalCenter);
            }

            e.Graphics.DrawLine(SystemPens.ControlDark, StripWidth, 0, StripWidth, this.Height);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            foreach (RadPageViewPage page in this.Arrange())
            {
                if (e.Button == MouseButtons.Left && !IsHeader(page) && page.ItemBounds.Contains(e.Location))
                {
                    this.SelectedPage = page;
                    return;
                }
            }
        }

        private static bool IsHeader(RadPageViewPage page)
        {
            RadPageViewItemPage itemPage = page as RadPageViewItemPage;
            return itemPage != null && itemPage.ItemType == PageViewItemType.GroupHeaderItem;
        }

        private IList<RadPageViewPage> Arrange()
        {
            IList<RadPageViewPage> pages = this.Pages;
            int y = 4;
            foreach (RadPageViewPage page in pages)
            {
                int height = IsHeader(page) ? 24 : 44;
                page.ItemBounds = new Rectangle(4, y, StripWidth - 8, height);
                y += height + 2;
            }

            return pages;
        }

        private void UpdatePages()
        {
            foreach (RadPageViewPage page in this.Pages)
            {
                page.Visible = page == this.selectedPage && !(page is RadPageViewItemPage);
            }
        }
    }
}
