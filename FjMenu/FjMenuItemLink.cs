using System;
using System.Windows.Forms;
using System.Drawing;

namespace FjMenu
{
    /// <summary>
    /// Clickable link label with icon images for various states (See MSDN).
    /// </summary>
    public class FjMenuItemLink : LinkLabel
    {
        private Image imgNormal;
        /// <summary>
        /// Set and Get NormalImage of link label.
        /// </summary>
        public Image NormalImage
        {
            get { return imgNormal; }
            set { imgNormal = value; }
        }

        private Image imgHover;
        /// <summary>
        /// Set and Get HoverImage of link label.
        /// </summary>
        public Image HoverImage
        {
            get { return imgHover; }
            set { imgHover = value; }
        }

        private Image imgClick;
        /// <summary>
        /// Set and Get ClickImage of link label.
        /// </summary>
        public Image ClickImage
        {
            get { return imgClick; }
            set { imgClick = value; }
        }

        private Image imgFocus;
        /// <summary>
        /// Set and Get FocusImage of link label.
        /// </summary>
        public Image FocusImage
        {
            get { return imgFocus; }
            set { imgFocus = value; }
        }

        /// <summary>
        /// Customised for Setting images mouse events and style.
        /// </summary>
        public FjMenuItemLink()
        {
            AutoEllipsis = true;
            // All four link colors are transparent, so the text color stays the same whether the
            // link is active, disabled, visited or unvisited.
            ActiveLinkColor = Color.Transparent;
            DisabledLinkColor = Color.Transparent;
            LinkColor = Color.Transparent;
            VisitedLinkColor = Color.Transparent;

            this.Enter += new EventHandler(ObbeVelItemUI_Enter);
            this.Leave += new EventHandler(ObbeVelItemUI_Leave);

            this.MouseEnter += new EventHandler(ObbeVelItemUI_MouseEnter);
            // Mouse leave shares the focus-loss handler, so the normal image returns as the
            // pointer leaves even while the link still has keyboard focus.
            this.MouseLeave += new EventHandler(ObbeVelItemUI_Leave);

            this.MouseDown += new MouseEventHandler(ObbeVelItemUI_MouseDown);
            // Mouse up reuses the hover handler, since the pointer is usually still over the link
            // when the button is released.
            this.MouseUp += new MouseEventHandler(ObbeVelItemUI_MouseEnter);
        }

        /// <summary>
        /// Set all usage images for this link item with given images.
        /// </summary>
        /// <param name="iNormal">Image for normal state</param>
        /// <param name="iHover">Image for mouse hover (Image)</param>
        /// <param name="iClick">Image for mouse click</param>
        /// <param name="iFocus">Image for focus on this link item</param>
        public void SetImages(Image iNormal, Image iHover, Image iClick, Image iFocus)
        {
            // Only stores the images; the shown Image changes at the next enter, leave, mouse or
            // focus event, not here.
            this.imgNormal = iNormal;
            this.imgHover = iHover;
            this.imgClick = iClick;
            this.imgFocus = iFocus;
        }

        /// <summary>
        /// Set one image for differnet states.
        /// </summary>
        /// <param name="imgForAll">Image to be used for all states.</param>
        public void SetImages(Image imgForAll)
        {
            // With one shared image, state changes still reassign Image but the picture stays the
            // same.
            this.imgNormal=imgForAll;
            this.imgHover = imgForAll;
            this.imgClick = imgForAll;
            this.imgFocus = imgForAll;
        }

        private void ObbeVelItemUI_MouseDown(object sender, MouseEventArgs e)
        {
            // An unset state image is null, so this state shows no picture.
            this.Image = this.ClickImage;
        }

        private void ObbeVelItemUI_MouseEnter(object sender, EventArgs e)
        {
            this.Image = this.HoverImage;
        }

        private void ObbeVelItemUI_Leave(object sender, EventArgs e)
        {
            this.Image = this.NormalImage;
        }

        private void ObbeVelItemUI_Enter(object sender, EventArgs e)
        {
            this.Image = this.FocusImage;
        }
        

    }
}
