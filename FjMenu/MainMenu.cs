/*
 * Runs a borderless, draggable menu window that shows the entries of a menu collection on a fixed
 * set of 17 reusable item panels, one page at a time, and lives on in the system tray when hidden.
 * The constructor loads the collection, builds the settings dialog on a second thread, fills texts
 * from an ini file, places the window, builds the panels and applies the stored style. ChangeView
 * sets the window size, images and panel visibility for a style and then calls SetMenuItemData,
 * which maps the current page onto the panels. Drag and drop and the settings dialog edit the
 * collection, which is saved on hide, on deactivate with auto-close, and on close, unless it is
 * read-only.
 */
using System;
using System.Windows.Forms;
using FjMenuCollection;
using AppletEngine;
using System.Security.AccessControl;
using FjMenuCommon;
using System.IO;
using FjMenu.Properties;
using System.Threading;
using System.Drawing;

namespace FjMenu
{
    public partial class MainMenu : Form
    {
        #region Global Variables
        /// <summary>
        /// The live collection that every handler reads and saves; replaced by a new instance after
        /// the settings dialog reports changes.
        /// </summary>
        private FjMenuCollection.FjMenuCollection FjMenuColl;
        private AppletViewerWindow mnuSettingsWindow;
        /// <summary>
        /// Zero-based page index; the first entry shown is nCurrPage times the page size (17 in
        /// SB17, 10 otherwise).
        /// </summary>
        private int nCurrPage;
        /// <summary>
        /// Follows FjMenuColl.MenuStyle; ChangeView(styleTo) updates both together so the style is
        /// saved with the collection.
        /// </summary>
        protected FjMenuCollection.FjMenuCollection.FjMenuStyles currStyle;
        /// <summary>
        /// Always 17 panels once built; their contents are reassigned on each page change, not
        /// recreated.
        /// </summary>
        private FjMenuItemPanel[] MenuItems;
        #endregion Global Variables

        #region C'tor
        public MainMenu()
        {
            try
            {
                // Must exist before InitializeComponent and AddMenuItemsToPanel, since ChangeView
                // and the texts read its style and read-only flag.
                FjMenuColl = new FjMenuCollection.FjMenuCollection(FjMenuCollection.FjMenuCollection.PelvitiaMenu);
                nCurrPage = 0;
                currStyle = FjMenuColl.MenuStyle;

                // The settings dialog is built on a separate thread while the form is set up; Join
                // below waits for it, so mnuSettingsWindow is set before the constructor returns
                // and before any settings click.
                Thread LoadAppletWindow = new Thread(new ThreadStart(InitiateMenuSettings));
                LoadAppletWindow.Start();
               
                InitializeComponent();

                FillFormsText();
                AddNotificationIcon();
                SetMenuLocation();
                // Runs after SetMenuLocation and InitializeComponent because it calls ChangeView,
                // which resizes and shows the form and needs the designer controls.
                AddMenuItemsToPanel();
                
                // ChangeView has just shown the form; it is hidden again here unless
                // Win32.bFnFnState is set, leaving only the tray icon.
                if (!Win32.bFnFnState)
                {
                    this.Hide();
                }
                LoadAppletWindow.Join();
            }
            catch (Exception excp)
            {
                // Any failure during startup is reported and the form is closed, which runs
                // OnClosed and ends the application.
                MessageBox.Show("Pelvitia Menu QUIT with exception: " + excp.Message);
                Close();
            }
        }
        protected void InitiateMenuSettings()
        {
            mnuSettingsWindow = new AppletViewerWindow();
        }
        #endregion C'tor

        #region Event Handlers
        protected override void OnDeactivate(EventArgs e)
        {
            // With auto-close on, losing focus saves (unless read-only) and hides the menu instead
            // of leaving it open behind other windows.
            if (FjMenuColl.bAutoClose)
            {
                if (!FjMenuColl.isReadOnly)
                {
                    FjMenuColl.SaveXML();
                    FjMenuColl.SaveRegistry();
                }
                Hide();
            }

            base.OnDeactivate(e);
        }
        /// <summary>
        /// The close button only hides the form; the application keeps running from the tray until
        /// Exit is chosen there.
        /// </summary>
        private void link_Close_Click(object sender, EventArgs e)
        {
            if (!FjMenuColl.isReadOnly)
            {
                FjMenuColl.SaveXML();
                FjMenuColl.SaveRegistry();
            }
            Hide();
        }
        private void FillFormsText()
        {
            // Both the settings button caption and the app-not-found text come from the
            // PelvitiaEdit_Form section of this ini file.
            IniFile ini = new IniFile("\\AppletEngine.ini");

            //Set Window Title
            Text = Win32.AppTitle;
            labelTitle.Text = Win32.AppTitle;

            //Fill Menu Settings Button
            lbl_MnuSettings.Text = ini.IniReadValue("PelvitiaEdit_Form", "MenuSettingsButtonName");
            // A read-only collection cannot be edited, so the entry to the settings dialog is
            // removed.
            if (FjMenuColl.isReadOnly == true)
            {
                lbl_MnuSettings.Visible = false;
            }

            //Set Error message on App Not Found
            string errAppNotFoundMsg = ini.IniReadValue("PelvitiaEdit_Form", "AppNotFoundError");
            // The default Win32.errAppNotFound stays in place when the ini value is missing or
            // empty.
            if (!String.IsNullOrEmpty(errAppNotFoundMsg))
                Win32.errAppNotFound = errAppNotFoundMsg;
        }
        protected void SetMenuLocation()
        {
            Screen scr = Screen.FromControl(this);

            double dLocation;
            // When the full screen width differs from the working area width, space is taken on a
            // side, and the menu is pushed further right.
            Rectangle rDimension = Screen.GetBounds(this);
            //check if task bar is auto hide

            if (rDimension.Width != Screen.GetWorkingArea(this).Width)
                dLocation = 0.99;
            else
                dLocation = 0.90;

            // Only the location is applied. Example: working width 1920, form width 200, factor
            // 0.90 gives x = 1728 - 200 = 1528, with y fixed at 5.
            SetBounds((int)(dLocation * scr.WorkingArea.Width) - Width, 5, Width, Height, BoundsSpecified.Location);
        }
        private void lbl_MnuSettings_Click(object sender, EventArgs e)
        {
            // The dialog edits a new collection built from the live one, so the live one changes
            // only when the dialog reports a change.
            mnuSettingsWindow.FjMenuColl = new FjMenuCollection.FjMenuCollection(FjMenuColl);
            mnuSettingsWindow.FillMenuItems();
            mnuSettingsWindow.ShowDialog(this);

            if (mnuSettingsWindow.FjMenuColl.GetModified())
            {
                // The edited collection replaces the live one, the view returns to page 0, and
                // ChangeView reapplies the style and refills the panels.
                FjMenuColl = new FjMenuCollection.FjMenuCollection(mnuSettingsWindow.FjMenuColl);

                nCurrPage = 0;
                ChangeView(FjMenuColl.MenuStyle);
                FjMenuColl.SetModified(false);
            }
        }
        private void link_ViewChg_Click(object sender, EventArgs e)
        {
            ChangeView();
        }
        private void lnk_Prev_Click(object sender, EventArgs e)
        {
            // Page 0 is the lower bound; going back from it does nothing.
            if (nCurrPage == 0)
                return;

            nCurrPage--;
            SetMenuItemData();
        }
        private void lnk_Next_Click(object sender, EventArgs e)
        {
            // The page size is 17 in SB17 and 10 otherwise. With 25 items in 10-item
            // pages, page 0 checks 10 < 25 and page 1 checks 20 < 25, so both advance. Page 2
            // checks 30 < 25, which fails, so it stops.
            int currCount = currStyle == FjMenuCollection.FjMenuCollection.FjMenuStyles.SB17 ? (nCurrPage + 1) * MenuItems.Length :
                                                                                                           (nCurrPage + 1) * 10;

            // Advances only while entries remain past the current page, so the last page never
            // turns into an empty one.
            if (currCount < FjMenuColl.Count)
            {
                nCurrPage++;
                SetMenuItemData();
            }
        }
        private void MainMenu_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Win32.ReleaseCapture();
                // Releasing capture and sending this message with Win32.HTCAPTION makes Windows
                // treat the press as one on a title bar, so the borderless form can be dragged by
                // its background, title or top panel.
                Win32.SendMessage(this.Handle, 0x00A1, Win32.HTCAPTION, 0);
            }
        }
        #endregion Event Handlers

        #region View
        /// <summary>
        /// Each call moves one step through the cycle LB10 -&gt; SB17 -&gt;
        /// SB10 -&gt; LB10.
        /// </summary>
        protected void ChangeView()
        {
            // The LB10 case divides by MenuItems.Length, so this overload needs
            // AddMenuItemsToPanel to have run first.
            switch (currStyle)
            {
                case FjMenuCollection.FjMenuCollection.FjMenuStyles.LB10:
                    // The page size grows from 10 to 17 here. With 15 items, classic page 1 shows
                    // items 10-14, but page 1 in SB17 would start at item 17 and show
                    // nothing. The page that holds the first item shown is taken instead: page 0
                    // (items 0-14) here, and page 1 (items 17-33) for classic page 3 (items 30-39).
                    nCurrPage = nCurrPage * 10 / MenuItems.Length;
                    ChangeView(FjMenuCollection.FjMenuCollection.FjMenuStyles.SB17);
                    break;
                case FjMenuCollection.FjMenuCollection.FjMenuStyles.SB17:
                    ChangeView(FjMenuCollection.FjMenuCollection.FjMenuStyles.SB10);
                    break;
                case FjMenuCollection.FjMenuCollection.FjMenuStyles.SB10:
                default:
                    ChangeView(FjMenuCollection.FjMenuCollection.FjMenuStyles.LB10);
                    break;
            }
        }
        protected void ChangeView(FjMenuCollection.FjMenuCollection.FjMenuStyles styleTo)
        {
            bool bShowAll = false;

            // The form is hidden while its size, background and navigation images change and shown
            // again at the end.
            Hide();
            switch (styleTo)
            {
                case FjMenuCollection.FjMenuCollection.FjMenuStyles.SB17:

                    // Only this style uses all 17 panels. LB10 keeps the same height but
                    // hides panels 10-16.
                    Size = new Size(Size.Width, 562);

                    BackgroundImage = Resources.large_background2;
                    lnk_Next.SetImages(Resources.Sn_normal2, Resources.Sn_mouseover2, Resources.Sn_click2, Resources.Sn_focus2);
                    lnk_Next.Image = Resources.Sn_normal2;
                    lnk_Next.Size = Resources.Sn_normal2.Size;

                    lnk_Prev.SetImages(Resources.Sb_normal2, Resources.Sb_mouseover2, Resources.Sb_click2, Resources.Sb_focus2);
                    lnk_Prev.Image = Resources.Sb_normal2;
                    lnk_Prev.Size = Resources.Sb_normal2.Size;

                    bShowAll = true;
                    break;
                case FjMenuCollection.FjMenuCollection.FjMenuStyles.SB10:

                    Size = new Size(Size.Width, 373);

                    BackgroundImage = Resources.small_background2;
                    lnk_Next.SetImages(Resources.Sn_normal2, Resources.Sn_mouseover2, Resources.Sn_click2, Resources.Sn_focus2);
                    lnk_Next.Image = Resources.Sn_normal2;
                    lnk_Next.Size = Resources.Sn_normal2.Size;

                    lnk_Prev.SetImages(Resources.Sb_normal2, Resources.Sb_mouseover2, Resources.Sb_click2, Resources.Sb_focus2);
                    lnk_Prev.Image = Resources.Sb_normal2;
                    lnk_Prev.Size = Resources.Sb_normal2.Size;
                    break;
                case FjMenuCollection.FjMenuCollection.FjMenuStyles.LB10:
                default:

                    Size = new Size(Size.Width, 562);

                    BackgroundImage = Resources.large_background2;
                    lnk_Next.SetImages(Resources.Ln_normal2, Resources.Ln_mouseover2, Resources.Ln_click2, Resources.Ln_focus2);
                    lnk_Next.Image = Resources.Ln_normal2;
                    lnk_Next.Size = Resources.Ln_normal2.Size;

                    lnk_Prev.SetImages(Resources.Lb_normal2, Resources.Lb_mouseover2, Resources.Lb_click2, Resources.Lb_focus2);
                    lnk_Prev.Image = Resources.Lb_normal2;
                    lnk_Prev.Size = Resources.Lb_normal2.Size;
                    break;
            }
            // Storing the style in the collection makes it persist through SaveXML/SaveRegistry
            // and be restored at the next start.
            currStyle = styleTo;
            FjMenuColl.MenuStyle = currStyle;



            int i = 0;
            // Panels 0-9 are used by every style: large buttons only in LB10, small buttons in
            // SB10 and SB17.
            for (i = 0; i < 10; i++)
            {
                MenuItems[i].ItemStyle = currStyle == FjMenuCollection.FjMenuCollection.FjMenuStyles.LB10 ? FjMenuItemPanel.FjMenuItemStyle.large_button
                                                                                                                 : FjMenuItemPanel.FjMenuItemStyle.small_button;
            }
            // Panels 10-16 show only in SB17, where bShowAll is true.
            for (; i < MenuItems.Length; i++)
                MenuItems[i].Visible = bShowAll;

            // Refills the panels for the new page size, since the same nCurrPage means different
            // entries in SB17.
            SetMenuItemData();
            Opacity = 0.1;
            Show();
            Opacity = 1;
        }
        #endregion View

        #region MenuItems

        #region Controls
        protected void AddMenuItemsToPanel()
        {
            int i = 0;
            // Sized for the largest page (SB17); smaller styles use the first 10 and hide the
            // rest.
            MenuItems = new FjMenuItemPanel[17];

            for (; i < 10; i++)
            {
                MenuItems[i] = new FjMenuItemPanel();
                MenuItems[i].DragEnter += new DragEventHandler(pnl_MenuItems_DragEnter);
                MenuItems[i].DragDrop += new DragEventHandler(pnl_MenuItems_DragDrop);
            }

            // The extra seven panels only appear in SB17, so they are built with the small button
            // style.
            for (; i < MenuItems.Length; i++)
            {
                MenuItems[i] = new FjMenuItemPanel(null, FjMenuItemPanel.FjMenuItemStyle.small_button);
                MenuItems[i].DragEnter += new DragEventHandler(pnl_MenuItems_DragEnter);
                MenuItems[i].DragDrop += new DragEventHandler(pnl_MenuItems_DragDrop);
            }
            // MenuItems must be filled before this call, because ChangeView sets styles and data
            // on every panel.
            ChangeView(FjMenuColl.MenuStyle);
            pnl_MenuItems.Controls.AddRange(MenuItems);
        }
        private void pnl_MenuItems_DragDrop(object sender, DragEventArgs e)
        {
            if (FjMenuColl.isReadOnly)
                return;
            // Panel-to-panel drag reorders the dragged entry relative to the target; an empty
            // target panel uses the last entry of the collection instead.
            if (sender.GetType() == typeof(FjMenuItemPanel) && e.Data.GetDataPresent(typeof(CFjMenuItem)))
            {
                CFjMenuItem ItemBefore = ((FjMenuItemPanel)sender).MenuItem == null ? (CFjMenuItem)(FjMenuColl[FjMenuColl.Count - 1]) :
                                                                                      ((FjMenuItemPanel)sender).MenuItem;
                FjMenuColl.ReorderItems((CFjMenuItem)e.Data.GetData(typeof(CFjMenuItem)), ItemBefore);
                SetMenuItemData();
            }
            
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] aPath = (string[])e.Data.GetData(DataFormats.FileDrop);

                foreach (string path in aPath)
                {
                    // Folders are skipped; each dropped file becomes a new entry numbered one past
                    // the current count and appended to the collection.
                    if (!Directory.Exists(path))
                    {
                        CFjMenuItem newItem = new CFjMenuItem(Path.GetFullPath(path));
                        newItem.ItemOrder = FjMenuColl.Count + 1;
                        FjMenuColl.Add(newItem);

                        // Dropping on a panel that shows an entry passes the new entry and that
                        // entry to ReorderItems; an empty panel leaves it at the end.
                        if (((FjMenuItemPanel)sender).MenuItem != null)
                            FjMenuColl.ReorderItems(newItem, ((FjMenuItemPanel)sender).MenuItem);
                    }
                }
                SetMenuItemData();
            }
        }
        private void pnl_MenuItems_DragEnter(object sender, DragEventArgs e)
        {
            // Leaving Effect unset keeps the drop from being accepted, so a read-only collection
            // cannot be changed by dragging.
            if (FjMenuColl.isReadOnly)
                return;
            if (e.Data.GetDataPresent(DataFormats.FileDrop) || e.Data.GetDataPresent(typeof(CFjMenuItem)))
            {
                e.Effect = DragDropEffects.Move;
            }
        }
        protected void SetMenuItemData()
        {
            // Page size: 17 in SB17, 10 otherwise.
            int MaxControls = currStyle == FjMenuCollection.FjMenuCollection.FjMenuStyles.SB17 ? MenuItems.Length :
                                                                                                                     10;
            // Example: 25 entries, LB10, page 2 starts at entry 20, fills panels 0-4, stops at j =
            // 5, and the loop below clears panels 5-16.
            int i = nCurrPage * MaxControls;

            int j;
            for (j = 0; j < MaxControls; j++)
            {
                if (i < FjMenuColl.Count)
                {
                    MenuItems[j].MenuItem = null;
                    MenuItems[j].MenuItem = (CFjMenuItem)FjMenuColl[i++];
                }
                else
                    break;
            }
            // Clears every panel past the last entry, including the hidden ones, so no entry from
            // an earlier page remains.
            for (; j < MenuItems.Length; j++)
                MenuItems[j].MenuItem = null;

        }
        #endregion Controls
        #endregion MenuItems

        #region NotifyIcon
        /// <summary>
        /// The tray icon and its menu are built here rather than in the designer, so Dispose
        /// releases them itself.
        /// </summary>
        protected void AddNotificationIcon()
        {
            this.contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();

            // Initialize contextMenu1
            this.contextMenu1.MenuItems.AddRange(
                        new System.Windows.Forms.MenuItem[] { this.menuItem1 });

            // Initialize menuItem1
            this.menuItem1.Index = 0;
            this.menuItem1.Text = "E&xit";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);

            this.notifyIcon = new System.Windows.Forms.NotifyIcon();
            this.notifyIcon.Icon = Resources.pelvitia_menu;
            this.notifyIcon.Click +=new EventHandler(notifyIcon_Click);
            this.notifyIcon.Text = Win32.AppTitle;
            this.notifyIcon.Visible = true;
            this.notifyIcon.ContextMenu = this.contextMenu1;
        }
        private void notifyIcon_Click(object sender, EventArgs e)
        {
            // Clicking the tray icon toggles the menu; Activate brings it to the front when shown.
            if (!Visible)
            {
                Show();   
                Activate();
            }
            else
                Hide();
        }
        #endregion NotifyIcon

        #region Closing
        /// <summary>
        /// Runs for both the tray Exit item and a failed startup; saves unless read-only, then ends
        /// the message loop with Application.Exit.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            if (!FjMenuColl.isReadOnly)
            {
                FjMenuColl.SaveXML();
                FjMenuColl.SaveRegistry();
            }

            base.OnClosed(e);
            Application.Exit();
        }

        private void menuItem1_Click(object Sender, EventArgs e)
        {
            Close();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // These objects are not in the components container, so each is disposed here when
            // set.
            if (notifyIcon != null)
                notifyIcon.Dispose();

            if(contextMenu1!=null)
                contextMenu1.Dispose();

            if(menuItem1!=null)
                menuItem1.Dispose();

            if (mnuSettingsWindow != null)
                mnuSettingsWindow.Dispose();
            
            base.Dispose(disposing);
        }
        #endregion Closing

        #region Controls
        /// <summary>
        /// Wired to DragOver, which is raised repeatedly while a drag stays over the button, so
        /// pages keep turning until lnk_Next_Click finds no more entries.
        /// </summary>
        private void lnk_Next_DragEnter(object sender, DragEventArgs e)
        {
            lnk_Next_Click(sender, e);
        }
        /// <summary>
        /// Wired to DragOver of the back button; pages back on each event until page 0 is reached.
        /// </summary>
        private void lnk_Prev_DragEnter(object sender, DragEventArgs e)
        {
            lnk_Prev_Click(sender, e);
        }
        #endregion Controls
    }
}
