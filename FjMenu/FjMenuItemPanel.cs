/*
 * Shows one menu item as a clickable tile: a FlowLayoutPanel holding an icon PictureBox followed
 * by a name Label, over a background image chosen by the item's colour, the large or small style
 * and the pointer or focus state. Every constructor goes through AddMenuItemComponents, which
 * builds the two children, wires one shared set of handlers to the panel and both children, then
 * assigns MenuItem and ItemStyle. Each of those setters calls RepaintContents, which sets the
 * normal background, sizes the panel to it and lays out the icon and label. The mouse and focus
 * handlers swap the background among the normal, hover, focus and click images. Pressing and then
 * leaving starts a drag of the item, and a click runs the item's application.
 */
namespace FjMenu
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using FjMenu.Properties;
    using FjMenuCollection;
    using FjMenuCommon;
    using FjMenuCollection = global::FjMenuCollection;

    /**
     * 此Panel内含1个Label和1个PictureBox， 用于显示其关联的MenuItem
     * 
     * 用法:
     * mnuItemPanel = new FjMenuItemPanel(mnuItem, FjMenuItemPanel.FjMenuItemStyle.large_button);
     * MenuTabPage.Controls.Add(mnuItemPanel);
     **/

    public class FjMenuItemPanel : FlowLayoutPanel
    {
        /// <summary>
        /// Selects the image set: large_button picks the L-prefixed resources, and any other value
        /// falls through to the S-prefixed ones in the Get*BackgroundImage methods.
        /// </summary>
        public enum FjMenuItemStyle
        {
            large_button = 0x4c,
            small_button = 0x53
        }

        /// <summary>
        /// Backing field for ItemStyle. Its large_button default is what the first RepaintContents
        /// call sees during construction, because MenuItem is assigned before ItemStyle.
        /// </summary>
        private FjMenuItemStyle mStyle = FjMenuItemStyle.large_button;

        /// <summary>
        /// Setting the style redraws at once, so the background, panel size and icon switch sets.
        /// Any value other than large_button is drawn with the small icon and images.
        /// </summary>
        public FjMenuItemPanel.FjMenuItemStyle ItemStyle
        {
            get
            {
                return mStyle;
            }
            set
            {
                mStyle = value;
                RepaintContents();
            }
        }
        /// <summary>
        /// Name label. AutoSize is off, so RepaintContents sizes it by hand to fill the width left
        /// after the icon.
        /// </summary>
        private Label mnuName;


        /// <summary>
        /// Icon box. Its image is a bitmap that RepaintContents makes and disposes, and it is
        /// replaced on every repaint that has an item.
        /// </summary>
        private PictureBox mnuIcon;
        /// <summary>
        /// Tracks whether mnuIcon and mnuName are in Controls. Repeated non-null MenuItem
        /// assignments therefore add them only once, and a null assignment clears them only once.
        /// </summary>
        private bool bAddedControls = false; // 表示是否已添加

        /// <summary>
        /// Set by a mouse press on the panel or a child. The Leave handler turns it into a drag,
        /// while Enter and Click reset it so that gaining focus or finishing a click does not start
        /// a drag.
        /// </summary>
        private bool isMouseDown = false;
        /// <summary>
        /// Item shown by the tile. Null means an empty tile with default backgrounds and no child
        /// controls.
        /// </summary>
        protected FjMenuCollection.CFjMenuItem fjMenuItem;

        /// <summary>
        /// Replacing one non-null item with another only repaints. The children stay in place and
        /// RepaintContents refills their icon and text.
        /// </summary>
        public FjMenuCollection.CFjMenuItem MenuItem
        {
            get
            {
                return fjMenuItem;
            }
            set
            {
                fjMenuItem = value;

                // MenuItem不为空时添加内部控件, 为空时清除
                if (fjMenuItem != null)
                {
                    if (!bAddedControls)
                    {
                        Controls.Add(mnuIcon); // PictureBox位于FjMenuItemPanel第0的位置
                        Controls.Add(mnuName);
                        bAddedControls = true;
                    }
                }
                else if (bAddedControls)
                {
                    // Clear removes the children without disposing them, so the same mnuIcon and
                    // mnuName are added back if an item is assigned later.
                    Controls.Clear();
                    bAddedControls = false;
                }
                // Runs in both branches, so clearing the item also switches the tile to the
                // default background for the current style.
                RepaintContents();
            }
        }

        /// <summary>
        /// The three constructors differ only in what they pass on. The one-argument and
        /// parameterless forms use the large style.
        /// </summary>
        public FjMenuItemPanel(
                FjMenuCollection.CFjMenuItem mItem,
                FjMenuItemPanel.FjMenuItemStyle mStyle)
        {
            AddMenuItemComponents(mItem, mStyle);
        }
        public FjMenuItemPanel(FjMenuCollection.CFjMenuItem mItem)
        {
            AddMenuItemComponents(mItem, FjMenuItemStyle.large_button);
        }
        public FjMenuItemPanel()
        {
            AddMenuItemComponents(null, FjMenuItemStyle.large_button);
        }

        /// <summary>
        /// The children are created before anything uses them, because the MenuItem setter adds
        /// them to Controls and RepaintContents reads their Image, Size and Padding. Layout is
        /// suspended for the whole setup and resumed without forcing a layout pass.
        /// </summary>
        protected void AddMenuItemComponents(
                CFjMenuItem mItem, FjMenuItemStyle mStyle)
        {
            SuspendLayout();

            // 初始化
            mnuIcon = new PictureBox();
            // These two pixels on every side are added to the icon's image size in
            // RepaintContents.
            mnuIcon.Padding = new Padding(2);
            mnuName = new Label();
            // With AutoSize off and AutoEllipsis on, a name longer than the width set in
            // RepaintContents is cut with an ellipsis instead of widening the label.
            mnuName.AutoEllipsis = true;
            mnuName.AutoSize = false;
            mnuName.Padding = new Padding(2);
            mnuName.TextAlign = ContentAlignment.MiddleLeft;

            // 自身属性的设置
            Padding = new Padding(0, 0, 4, 0);
            Margin = new Padding(0, 0, 0, 1);
            // Without wrapping, the label stays on the same row as the icon.
            WrapContents = false;
            FlowDirection = FlowDirection.LeftToRight;
            TabStop = true;

            // Lets the tile receive drops. The drag itself is started from FjMenuItemPanel_Leave.
            AllowDrop = true;

            // 各事件 委托设置 

            mnuIcon.Enter += new EventHandler(FjMenuItemPanel_Enter);
            // Each child gets the same handlers as the panel, so the tile reacts the same wherever
            // the pointer is. MouseLeave reuses the Leave handler, and MouseUp reuses the
            // MouseEnter handler so that releasing the button restores the hover look.
            mnuIcon.Leave += new EventHandler(FjMenuItemPanel_Leave);
            mnuIcon.MouseEnter += new EventHandler(FjMenuItemPanel_MouseEnter);
            mnuIcon.MouseLeave += new EventHandler(FjMenuItemPanel_Leave);
            mnuIcon.MouseDown += new MouseEventHandler(FjMenuItemPanel_MouseDown);
            mnuIcon.MouseUp += new MouseEventHandler(FjMenuItemPanel_MouseEnter);
            mnuIcon.Click += new EventHandler(FjMenuItemPanel_Click);

            mnuName.Enter += new EventHandler(FjMenuItemPanel_Enter);
            mnuName.Leave += new EventHandler(FjMenuItemPanel_Leave);
            mnuName.MouseEnter += new EventHandler(FjMenuItemPanel_MouseEnter);
            mnuName.MouseLeave += new EventHandler(FjMenuItemPanel_Leave);
            mnuName.MouseDown += new MouseEventHandler(FjMenuItemPanel_MouseDown);
            mnuName.MouseUp += new MouseEventHandler(FjMenuItemPanel_MouseEnter);
            mnuName.Click += new EventHandler(FjMenuItemPanel_Click);

            // The panel is wired as well, covering the padding strip on its right and keyboard
            // focus, since TabStop is on.
            Enter += new EventHandler(FjMenuItemPanel_Enter);
            Leave += new EventHandler(FjMenuItemPanel_Leave);
            MouseEnter += new EventHandler(FjMenuItemPanel_MouseEnter);
            MouseLeave += new EventHandler(FjMenuItemPanel_Leave);
            MouseDown += new MouseEventHandler(FjMenuItemPanel_MouseDown);
            MouseUp += new MouseEventHandler(FjMenuItemPanel_MouseEnter);
            Click += new EventHandler(FjMenuItemPanel_Click);

            // value  
            MenuItem = mItem;
            // MenuItem is set before ItemStyle, so RepaintContents runs twice. The second run
            // applies the requested style to the icon and background.
            ItemStyle = mStyle;

            ResumeLayout(false);
        }

        /// <summary>
        /// Rebuilds the normal look: it replaces the background, sizes the panel to that image,
        /// reloads the icon and name from the item, and then fits the label into the remaining
        /// space.
        /// </summary>
        private void RepaintContents()
        {
            // The old background is disposed before it is replaced, and each mouse and focus
            // handler below repeats this pattern.
            if (this.BackgroundImage != null)
            {
                this.BackgroundImage.Dispose();
                this.BackgroundImage = null;
            }

            this.BackgroundImage = GetNormalBackgroundImage();

            // 大小仅是显示面板(图形背景)的大小
            this.Size = this.BackgroundImage.Size;

            // With no item, the icon and name keep whatever they held before, and only the label
            // is resized.
            if (MenuItem != null)
            {
                // 显示MenuItem中icon并重新置位...

                // The previous icon is a bitmap of its own, made below, so it is disposed first.
                if (mnuIcon.Image != null)
                {
                    mnuIcon.Image.Dispose();
                    mnuIcon.Image = null;
                }
                // The large style takes ItemIcon and any other style takes ItemSmallIcon; either
                // one is converted to a new bitmap with ToBitmap.
                mnuIcon.Image = (ItemStyle == FjMenuItemStyle.large_button) ?
                        MenuItem.ItemIcon.ToBitmap() : MenuItem.ItemSmallIcon.ToBitmap();
                mnuIcon.Size = new Size(mnuIcon.Image.Size.Width + mnuIcon.Padding.Left + mnuIcon.Padding.Right,
                        mnuIcon.Image.Size.Height + mnuIcon.Padding.Top + mnuIcon.Padding.Bottom);
                mnuName.Text = MenuItem.ItemName;
            }
            // The label gets the panel width minus the icon box and the 4-pixel right padding. For
            // example, a 200x40 background with a 32x32 icon gives a 36x36 PictureBox and a 160x40
            // label.
            mnuName.Size = new Size(Width - mnuIcon.Size.Width - Padding.Right, Height);
            this.Invalidate();
        }

        /**
         * 各个事件的相应函数, 添加的每个Control 都要加
         **/
        private void FjMenuItemPanel_MouseDown(object sender, MouseEventArgs e)
        {
            // A press on the panel or either child shows the click background and arms the drag
            // that FjMenuItemPanel_Leave starts. Any mouse button counts, since e.Button is not
            // checked.
            if (this.BackgroundImage != null)
            {
                this.BackgroundImage.Dispose();
                this.BackgroundImage = null;
            }
            this.BackgroundImage = GetClickBackgroundImage();
            isMouseDown = true;

            Win32.ReleaseCapture();
        }

        private void FjMenuItemPanel_MouseEnter(object sender, EventArgs e)
        {


            // Also runs on MouseUp, so the hover image comes back when a pressed button is
            // released over the tile.
            if (this.BackgroundImage != null)
            {
                this.BackgroundImage.Dispose();
                this.BackgroundImage = null;
            }
            this.BackgroundImage = GetHoverBackgroundImage();
        }
        private void FjMenuItemPanel_Leave(object sender, EventArgs e)
        {
            // Shared by focus loss and by MouseLeave on all three controls. If a press is pending
            // and an item is set, the item is handed to DoDragDrop as a move. The flag is cleared
            // first, so each press starts at most one drag.
            if ((MenuItem != null) && isMouseDown)
            {
                isMouseDown = false;
                // DoDragDrop returns only when the drag ends, so the normal background below is
                // set after the drop.
                this.DoDragDrop(MenuItem, DragDropEffects.Move);
            }
            if (this.BackgroundImage != null)
            {
                this.BackgroundImage.Dispose();
                this.BackgroundImage = null;
            }

            this.BackgroundImage = GetNormalBackgroundImage();
        }
        private void FjMenuItemPanel_Enter(object sender, EventArgs e)
        {
            // Focus entering the tile or a child shows the focus background and cancels any
            // pending drag.
            if (this.BackgroundImage != null)
            {
                this.BackgroundImage.Dispose();
                this.BackgroundImage = null;
            }
            this.BackgroundImage = GetFocusBackgroundImage();
            isMouseDown = false;
        }
        private void FjMenuItemPanel_Click(object sender, EventArgs evtArgs)
        {
            // A click anywhere on the tile runs the item's application. A failure is not rethrown;
            // it is shown in a message box with ItemApp and the exception message, titled with
            // Win32.AppTitle. An empty tile returns before the ReleaseCapture call.
            isMouseDown = false;
            if (MenuItem == null)
            {
                return;
            }
            try
            {
                MenuItem.InvokeApp();
            }
            catch (Exception e)
            {
                MessageBox.Show(MenuItem.ItemApp + ":\n\t" + e.Message, Win32.AppTitle);
            }
            Win32.ReleaseCapture();
        }
        /**
        * -- Picture相应函数
        **/
        private Image GetNormalBackgroundImage()
        {
            // No item, or a colour outside select_color_1 to select_color_5, gives the default
            // image; otherwise the colour's own image is used. For example, select_color_3 gives
            // S3_normal2 for small_button and L3_normal2 for large_button.
            if (MenuItem == null)
            {
                if (ItemStyle == FjMenuItemStyle.large_button)
                {
                    return Resources.Ldefault_normal4;
                }
                return Resources.Sdefault_normal2;
            }
            switch (MenuItem.ItemColor)
            {
                case CFjMenuItem.FjMenuColors.select_color_1:
                    if (ItemStyle == FjMenuItemStyle.large_button)
                    {
                        return Resources.L1_normal2;
                    }
                    return Resources.S1_normal2;

                case CFjMenuItem.FjMenuColors.select_color_2:
                    if (ItemStyle == FjMenuItemStyle.large_button)
                    {
                        return Resources.L2_normal2;
                    }
                    return Resources.S2_normal2;

                case CFjMenuItem.FjMenuColors.select_color_3:
                    if (ItemStyle == FjMenuItemStyle.large_button)
                    {
                        return Resources.L3_normal2;
                    }
                    return Resources.S3_normal2;

                case CFjMenuItem.FjMenuColors.select_color_4:
                    if (ItemStyle == FjMenuItemStyle.large_button)
                    {
                        return Resources.L4_normal2;
                    }
                    return Resources.S4_normal2;

                case CFjMenuItem.FjMenuColors.select_color_5:
                    if (ItemStyle == FjMenuItemStyle.large_button)
                    {
                        return Resources.L5_normal2;
                    }
                    return Resources.S5_normal2;
            }

            // 0 或 其他情况
            if (ItemStyle == FjMenuItemStyle.large_button)
            {
                return Resources.Ldefault_normal4;
            }
            return Resources.Sdefault_normal2;

        }
        private Image GetHoverBackgroundImage()
        {
            // Same selection as GetNormalBackgroundImage over the mouseover set, used on
            // MouseEnter and MouseUp.
            if (MenuItem == null)
            {
                if (ItemStyle == FjMenuItemStyle.large_button)
                {
                    return Resources.Ldefault_mouseover4;
                }
                return Resources.Sdefault_mouseover2;
            }
            switch (MenuItem.ItemColor)
            {
                case CFjMenuItem.FjMenuColors.select_color_1:
                    if (ItemStyle == FjMenuItemStyle.large_button)
                    {
                        return Resources.L1_mouseover2;
                    }
                    return Resources.S1_mouseover2;

                case CFjMenuItem.FjMenuColors.select_color_2:
                    if (ItemStyle == FjMenuItemStyle.large_button)
                    {
                        return Resources.L2_mouseover2;
                    }
                    return Resources.S2_mouseover2;

                case CFjMenuItem.FjMenuColors.select_color_3:
                    if (ItemStyle == FjMenuItemStyle.large_button)
                    {
                        return Resources.L3_mouseover2;
                    }
                    return Resources.S3_mouseover2;

                case CFjMenuItem.FjMenuColors.select_color_4:
                    if (ItemStyle == FjMenuItemStyle.large_button)
                    {
                        return Resources.L4_mouseover2;
                    }
                    return Resources.S4_mouseover2;

                case CFjMenuItem.FjMenuColors.select_color_5:
                    if (ItemStyle == FjMenuItemStyle.large_button)
                    {
                        return Resources.L5_mouseover2;
                    }
                    return Resources.S5_mouseover2;
            }
            // 0 或 其他情况
            if (ItemStyle == FjMenuItemStyle.large_button)
            {
                return Resources.Ldefault_mouseover4;
            }
            return Resources.Sdefault_mouseover2;
        }
        private Image GetFocusBackgroundImage()
        {
            // Same selection over the focus set, used when the tile or a child gains focus.
            if (MenuItem == null)
            {
                if (ItemStyle == FjMenuItemStyle.large_button)
                {
                    return Resources.Ldefault_focus4;
                }
                return Resources.Sdefault_focus2;
            }
            switch (MenuItem.ItemColor)
            {
                case CFjMenuItem.FjMenuColors.select_color_1:
                    if (ItemStyle == FjMenuItemStyle.large_button)
                    {
                        return Resources.L1_focus2;
                    }
                    return Resources.S1_focus2;

                case CFjMenuItem.FjMenuColors.select_color_2:
                    if (ItemStyle == FjMenuItemStyle.large_button)
                    {
                        return Resources.L2_focus2;
                    }
                    return Resources.S2_focus2;

                case CFjMenuItem.FjMenuColors.select_color_3:
                    if (ItemStyle == FjMenuItemStyle.large_button)
                    {
                        return Resources.L3_focus2;
                    }
                    return Resources.S3_focus2;

                case CFjMenuItem.FjMenuColors.select_color_4:
                    if (ItemStyle == FjMenuItemStyle.large_button)
                    {
                        return Resources.L4_focus2;
                    }
                    return Resources.S4_focus2;

                case CFjMenuItem.FjMenuColors.select_color_5:
                    if (ItemStyle == FjMenuItemStyle.large_button)
                    {
                        return Resources.L5_focus2;
                    }
                    return Resources.S5_focus2;
            }
            // 0 或 其他情况
            if (ItemStyle == FjMenuItemStyle.large_button)
            {
                return Resources.Ldefault_focus4;
            }
            return Resources.Sdefault_focus2;
        }
        private Image GetClickBackgroundImage()
        {
            // Same selection over the click set, used when a mouse button is pressed on the tile.
            if (MenuItem == null)
            {
                if (ItemStyle == FjMenuItemStyle.large_button)
                {
                    return Resources.Ldefault_click4;
                }
                return Resources.Sdefault_click2;
            }
            switch (MenuItem.ItemColor)
            {
                case CFjMenuItem.FjMenuColors.select_color_1:
                    if (ItemStyle == FjMenuItemStyle.large_button)
                    {
                        return Resources.L1_click2;
                    }
                    return Resources.S1_click2;

                case CFjMenuItem.FjMenuColors.select_color_2:
                    if (ItemStyle == FjMenuItemStyle.large_button)
                    {
                        return Resources.L2_click2;
                    }
                    return Resources.S2_click2;

                case CFjMenuItem.FjMenuColors.select_color_3:
                    if (ItemStyle == FjMenuItemStyle.large_button)
                    {
                        return Resources.L3_click2;
                    }
                    return Resources.S3_click2;

                case CFjMenuItem.FjMenuColors.select_color_4:
                    if (ItemStyle == FjMenuItemStyle.large_button)
                    {
                        return Resources.L4_click2;
                    }
                    return Resources.S4_click2;

                case CFjMenuItem.FjMenuColors.select_color_5:
                    if (ItemStyle == FjMenuItemStyle.large_button)
                    {
                        return Resources.L5_click2;
                    }
                    return Resources.S5_click2;
            }
            // 0 或 其他情况
            if (ItemStyle == FjMenuItemStyle.large_button)
            {
                return Resources.Ldefault_click4;
            }
            return Resources.Sdefault_click2;
        }

    }

}
