// Stand-in for the controls library (Telerik.WinControls.UI): the ribbon's backstage view. Plain
// WinForms underneath: a control, hidden until the ribbon's application button shows it, that
// draws its items in a strip on the left and shows the page of the selected tab item; a click on a
// tab item selects it, a click on a button item closes the view and raises the item's Click.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class BackstageTabItem : RadItem
    {
        public BackstageViewPage Page { get; set; }
    }

    public class BackstageButtonItem : RadItem
    {
    }

    public class BackstageViewPage : Panel
    {
        public BackstageViewPage()
        {
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }
    }

    public class RadRibbonBarBackstageView : Control, ISupportInitialize
    {
        private const int StripWidth = 132;
        private const int ItemHeight = 32;

        private readonly RadItemCollection items = new RadItemCollection();
        private BackstageTabItem selectedItem;

        public RadRibbonBarBackstageView()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.BackColor = Color.White;
            this.Visible = false;
        }

        public RadItemCollection Items
        {
            get { return this.items; }
        }

        public bool EnableKeyMap { get; set; }

        public BackstageTabItem SelectedItem
        {
            get { return this.selectedItem; }
            set
            {
                this.selectedItem = value;
                this.UpdatePages();
                this.Invalidate();
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            this.UpdatePages();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            this.UpdatePages();
            base.OnVisibleChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            this.Arrange();
            e.Graphics.FillRectangle(Brushes.SteelBlue, 0, 0, StripWidth, this.Height);
            foreach (RadItem item in this.items)
            {
                if (item == this.selectedItem)
                {
                    e.Graphics.FillRectangle(Brushes.White, item.Bounds);
                }

                Color color = item == this.selectedItem ? Color.SteelBlue : Color.White;
                Rectangle text = new Rectangle(item.Bounds.X + 8, item.Bounds.Y, item.Bounds.Width - 8, item.Bounds.Height);
                TextRenderer.DrawText(e.Graphics, item.Text, this.Font, text, color, TextFormatFlags.VerticalCenter);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            this.Arrange();
            foreach (RadItem item in this.items)
            {
                if (e.Button == MouseButtons.Left && item.Bounds.Contains(e.Location))
                {
                    if (item is BackstageTabItem)
                    {
                        this.SelectedItem = (BackstageTabItem)item;
                    }
                    else
                    {
                        this.Visible = false;
                    }

                    item.PerformClick();
                    return;
                }
            }
        }

        private void Arrange()
        {
            for (int i = 0; i < this.items.Count; i++)
            {
                this.items[i].Bounds = new Rectangle(0, 8 + i * ItemHeight, StripWidth, ItemHeight - 2);
            }
        }

        private void UpdatePages()
        {
            foreach (Control page in this.Controls)
            {
                page.Visible = this.selectedItem != null && this.selectedItem.Page == page;
            }
        }
    }
}
