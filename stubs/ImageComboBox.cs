// Stand-in for the ImageComboBox control (no package serves it): a ComboBox that draws each
// item's image from its ImageList (the item's ImageIndex) beside the item's text.
using System.Drawing;
using System.Windows.Forms;

namespace ImageComboBox
{
    public class ImageComboBox : ComboBox
    {
        private ImageList imageList;
        private int indent;

        public ImageList ImageList
        {
            get { return imageList; }
            set { imageList = value; }
        }

        /// <summary>
        /// Pixels of indent for each IndentLevel of an item.
        /// </summary>
        public int Indent
        {
            get { return indent; }
            set { indent = value; }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                ImageComboBoxItem item = Items[e.Index] as ImageComboBoxItem;
                int x = e.Bounds.X;
                string text = Items[e.Index].ToString();
                if (item != null)
                {
                    x += item.IndentLevel * indent;
                    if (imageList != null && item.ImageIndex >= 0 && item.ImageIndex < imageList.Images.Count)
                    {
                        imageList.Draw(e.Graphics, x, e.Bounds.Y, item.ImageIndex);
                        x += imageList.ImageSize.Width + 2;
                    }
                }
                Font font = item != null && item.Font != null ? item.Font : e.Font;
                TextRenderer.DrawText(e.Graphics, text, font, new Point(x, e.Bounds.Y), e.ForeColor);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }

    public class ImageComboBoxItem
    {
        public Font Font { get; set; }
        public string Image { get; set; }
        public int ImageIndex { get; set; }
        public int IndentLevel { get; set; }
        public object Item { get; set; }
        public string Text { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
