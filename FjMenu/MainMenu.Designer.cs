namespace FjMenu
{
    partial class MainMenu
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        // NotifyIcon members.
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.ContextMenu contextMenu1;
        private System.Windows.Forms.MenuItem menuItem1;

        protected System.Windows.Forms.Label labelTitle;

        private FjMenuItemLink link_ViewChg;
        private System.Windows.Forms.Label lbl_Separator;
        private System.Windows.Forms.Label lbl_BtmSeparator;
        private FjMenuItemLink lbl_MnuSettings;
        private FjMenuItemLink link_Close;
        private System.Windows.Forms.TableLayoutPanel tlp_BaseLayout;
        private System.Windows.Forms.Panel pnl_TopPanel;
        private System.Windows.Forms.Panel pnl_Bottom;
        private FjMenuItemLink lnk_Prev;
        private FjMenuItemLink lnk_Next;
        private System.Windows.Forms.FlowLayoutPanel pnl_MenuItems;
        private System.Windows.Forms.FlowLayoutPanel pnl_Navigate;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainMenu));
            this.labelTitle = new System.Windows.Forms.Label();
            this.lbl_Separator = new System.Windows.Forms.Label();
            this.lbl_BtmSeparator = new System.Windows.Forms.Label();
            this.pnl_TopPanel = new System.Windows.Forms.Panel();
            this.link_Close = new FjMenu.FjMenuItemLink();
            this.pnl_MenuItems = new System.Windows.Forms.FlowLayoutPanel();
            this.pnl_Navigate = new System.Windows.Forms.FlowLayoutPanel();
            this.lnk_Prev = new FjMenu.FjMenuItemLink();
            this.lnk_Next = new FjMenu.FjMenuItemLink();
            this.pnl_Bottom = new System.Windows.Forms.Panel();
            this.lbl_MnuSettings = new FjMenu.FjMenuItemLink();
            this.link_ViewChg = new FjMenu.FjMenuItemLink();
            this.tlp_BaseLayout = new System.Windows.Forms.TableLayoutPanel();
            this.pnl_TopPanel.SuspendLayout();
            this.pnl_Navigate.SuspendLayout();
            this.pnl_Bottom.SuspendLayout();
            this.tlp_BaseLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.ForeColor = System.Drawing.Color.White;
            this.labelTitle.MaximumSize = new System.Drawing.Size(120, 30);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainMenu_MouseDown);
            // 
            // lbl_Separator
            // 
            this.lbl_Separator.Image = global::FjMenu.Properties.Resources.line;
            resources.ApplyResources(this.lbl_Separator, "lbl_Separator");
            this.lbl_Separator.Name = "lbl_Separator";
            // 
            // lbl_BtmSeparator
            // 
            this.lbl_BtmSeparator.Image = global::FjMenu.Properties.Resources.line;
            resources.ApplyResources(this.lbl_BtmSeparator, "lbl_BtmSeparator");
            this.lbl_BtmSeparator.Name = "lbl_BtmSeparator";
            // 
            // pnl_TopPanel
            // 
            resources.ApplyResources(this.pnl_TopPanel, "pnl_TopPanel");
            this.pnl_TopPanel.Controls.Add(this.labelTitle);
            this.pnl_TopPanel.Controls.Add(this.link_Close);
            this.pnl_TopPanel.Controls.Add(this.lbl_Separator);
            this.pnl_TopPanel.Name = "pnl_TopPanel";
            this.pnl_TopPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainMenu_MouseDown);
            // 
            // link_Close
            // 
            this.link_Close.ActiveLinkColor = System.Drawing.Color.Transparent;
            this.link_Close.AutoEllipsis = true;
            this.link_Close.ClickImage = global::FjMenu.Properties.Resources.C_click;
            this.link_Close.DisabledLinkColor = System.Drawing.Color.Transparent;
            this.link_Close.FocusImage = global::FjMenu.Properties.Resources.C_focus_mouseover;
            this.link_Close.HoverImage = global::FjMenu.Properties.Resources.C_focus_mouseover;
            this.link_Close.Image = global::FjMenu.Properties.Resources.C_normal;
            resources.ApplyResources(this.link_Close, "link_Close");
            this.link_Close.LinkColor = System.Drawing.Color.Transparent;
            this.link_Close.MinimumSize = new System.Drawing.Size(41, 26);
            this.link_Close.Name = "link_Close";
            this.link_Close.NormalImage = global::FjMenu.Properties.Resources.C_normal;
            this.link_Close.VisitedLinkColor = System.Drawing.Color.Transparent;
            this.link_Close.Click += new System.EventHandler(this.link_Close_Click);
            // 
            // pnl_MenuItems
            // 
            this.pnl_MenuItems.AllowDrop = true;
            resources.ApplyResources(this.pnl_MenuItems, "pnl_MenuItems");
            this.pnl_MenuItems.BackColor = System.Drawing.Color.Transparent;
            this.pnl_MenuItems.Name = "pnl_MenuItems";
            this.pnl_MenuItems.DragDrop += new System.Windows.Forms.DragEventHandler(this.pnl_MenuItems_DragDrop);
            // 
            // pnl_Navigate
            // 
            resources.ApplyResources(this.pnl_Navigate, "pnl_Navigate");
            this.pnl_Navigate.BackColor = System.Drawing.Color.Transparent;
            this.pnl_Navigate.Controls.Add(this.lnk_Prev);
            this.pnl_Navigate.Controls.Add(this.lnk_Next);
            this.pnl_Navigate.Name = "pnl_Navigate";
            // 
            // lnk_Prev
            // 
            this.lnk_Prev.ActiveLinkColor = System.Drawing.Color.Transparent;
            this.lnk_Prev.AllowDrop = true;
            this.lnk_Prev.AutoEllipsis = true;
            this.lnk_Prev.ClickImage = global::FjMenu.Properties.Resources.Lb_click2;
            this.lnk_Prev.DisabledLinkColor = System.Drawing.Color.Transparent;
            this.lnk_Prev.FocusImage = global::FjMenu.Properties.Resources.Lb_focus2;
            this.lnk_Prev.HoverImage = global::FjMenu.Properties.Resources.Lb_mouseover2;
            this.lnk_Prev.Image = global::FjMenu.Properties.Resources.Lb_normal2;
            resources.ApplyResources(this.lnk_Prev, "lnk_Prev");
            this.lnk_Prev.LinkColor = System.Drawing.Color.Transparent;
            this.lnk_Prev.Name = "lnk_Prev";
            this.lnk_Prev.NormalImage = global::FjMenu.Properties.Resources.Lb_normal2;
            this.lnk_Prev.VisitedLinkColor = System.Drawing.Color.Transparent;
            this.lnk_Prev.DragOver += new System.Windows.Forms.DragEventHandler(this.lnk_Prev_DragEnter);
            this.lnk_Prev.Click += new System.EventHandler(this.lnk_Prev_Click);
            // 
            // lnk_Next
            // 
            this.lnk_Next.ActiveLinkColor = System.Drawing.Color.Transparent;
            this.lnk_Next.AllowDrop = true;
            resources.ApplyResources(this.lnk_Next, "lnk_Next");
            this.lnk_Next.AutoEllipsis = true;
            this.lnk_Next.ClickImage = global::FjMenu.Properties.Resources.Ln_click2;
            this.lnk_Next.DisabledLinkColor = System.Drawing.Color.Transparent;
            this.lnk_Next.FocusImage = global::FjMenu.Properties.Resources.Ln_focus2;
            this.lnk_Next.HoverImage = global::FjMenu.Properties.Resources.Ln_mouseover2;
            this.lnk_Next.Image = global::FjMenu.Properties.Resources.Ln_normal2;
            this.lnk_Next.LinkColor = System.Drawing.Color.Transparent;
            this.lnk_Next.Name = "lnk_Next";
            this.lnk_Next.NormalImage = global::FjMenu.Properties.Resources.Ln_normal2;
            this.lnk_Next.VisitedLinkColor = System.Drawing.Color.Transparent;
            this.lnk_Next.DragOver += new System.Windows.Forms.DragEventHandler(this.lnk_Next_DragEnter);
            this.lnk_Next.Click += new System.EventHandler(this.lnk_Next_Click);
            // 
            // pnl_Bottom
            // 
            this.pnl_Bottom.Controls.Add(this.lbl_MnuSettings);
            this.pnl_Bottom.Controls.Add(this.link_ViewChg);
            this.pnl_Bottom.Controls.Add(this.lbl_BtmSeparator);
            resources.ApplyResources(this.pnl_Bottom, "pnl_Bottom");
            this.pnl_Bottom.Name = "pnl_Bottom";
            // 
            // lbl_MnuSettings
            // 
            this.lbl_MnuSettings.ActiveLinkColor = System.Drawing.Color.Transparent;
            this.lbl_MnuSettings.AutoEllipsis = true;
            this.lbl_MnuSettings.ClickImage = global::FjMenu.Properties.Resources.E_click;
            this.lbl_MnuSettings.DisabledLinkColor = System.Drawing.Color.Transparent;
            this.lbl_MnuSettings.FocusImage = global::FjMenu.Properties.Resources.E_focus_mouseover;
            resources.ApplyResources(this.lbl_MnuSettings, "lbl_MnuSettings");
            this.lbl_MnuSettings.HoverImage = global::FjMenu.Properties.Resources.E_focus_mouseover;
            this.lbl_MnuSettings.Image = global::FjMenu.Properties.Resources.E_normal;
            this.lbl_MnuSettings.LinkColor = System.Drawing.Color.Transparent;
            this.lbl_MnuSettings.Name = "lbl_MnuSettings";
            this.lbl_MnuSettings.NormalImage = global::FjMenu.Properties.Resources.E_normal;
            this.lbl_MnuSettings.TabStop = true;
            this.lbl_MnuSettings.VisitedLinkColor = System.Drawing.Color.Transparent;
            this.lbl_MnuSettings.Click += new System.EventHandler(this.lbl_MnuSettings_Click);
            // 
            // link_ViewChg
            // 
            this.link_ViewChg.ActiveLinkColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.link_ViewChg, "link_ViewChg");
            this.link_ViewChg.AutoEllipsis = true;
            this.link_ViewChg.ClickImage = global::FjMenu.Properties.Resources.V_click;
            this.link_ViewChg.DisabledLinkColor = System.Drawing.Color.Transparent;
            this.link_ViewChg.FocusImage = global::FjMenu.Properties.Resources.V_focus_mouseover;
            this.link_ViewChg.HoverImage = global::FjMenu.Properties.Resources.V_focus_mouseover;
            this.link_ViewChg.Image = global::FjMenu.Properties.Resources.V_normal;
            this.link_ViewChg.LinkColor = System.Drawing.Color.Transparent;
            this.link_ViewChg.Name = "link_ViewChg";
            this.link_ViewChg.NormalImage = global::FjMenu.Properties.Resources.V_normal;
            this.link_ViewChg.VisitedLinkColor = System.Drawing.Color.Transparent;
            this.link_ViewChg.Click += new System.EventHandler(this.link_ViewChg_Click);
            // 
            // tlp_BaseLayout
            // 
            resources.ApplyResources(this.tlp_BaseLayout, "tlp_BaseLayout");
            this.tlp_BaseLayout.BackColor = System.Drawing.Color.Transparent;
            this.tlp_BaseLayout.Controls.Add(this.pnl_TopPanel, 0, 0);
            this.tlp_BaseLayout.Controls.Add(this.pnl_Bottom, 0, 3);
            this.tlp_BaseLayout.Controls.Add(this.pnl_MenuItems, 0, 1);
            this.tlp_BaseLayout.Controls.Add(this.pnl_Navigate, 0, 2);
            this.tlp_BaseLayout.Name = "tlp_BaseLayout";
            // 
            // MainMenu
            // 
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.CausesValidation = false;
            this.ControlBox = false;
            this.Controls.Add(this.tlp_BaseLayout);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = global::FjMenu.Properties.Resources.pelvitia_menu;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainMenu";
            this.TransparencyKey = System.Drawing.SystemColors.Control;
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainMenu_MouseDown);
            this.pnl_TopPanel.ResumeLayout(false);
            this.pnl_Navigate.ResumeLayout(false);
            this.pnl_Bottom.ResumeLayout(false);
            this.tlp_BaseLayout.ResumeLayout(false);
            this.tlp_BaseLayout.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
