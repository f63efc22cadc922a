/*
 * A settings dialog that edits an FjMenuCollection supplied through the public FjMenuColl field:
 * adding programs and Control Panel applets, removing, reordering, renaming and recolouring menu
 * items, and setting the menu style, auto-close and start-up flags. Candidates come from the
 * common programs folder, from applet libraries and the registry, or from a file the user browses
 * to, and are listed in listView. The menu is shown twice, in listView1 and in the owner-drawn
 * listView2, and both must stay index-for-index with FjMenuColl and MenuimageList; after most
 * edits the lists are rebuilt from the collection by clearing MenuimageList and calling FillMenu1.
 * FjMenuColl must be assigned before any handler that touches it runs, and FillMenuItems loads it
 * into the controls. Ok marks the collection modified and closes, while Cancel or the close box
 * asks for confirmation unless Saved is set.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.IO;
using System.Diagnostics;
using System.Collections;
using FjMenuCommon;
using FjMenuCollection;
using System.Drawing;
using Microsoft.Win32;
using System.Text.RegularExpressions;
using System.Text;
using System.Resources;
using System.ComponentModel;

namespace AppletEngine { 
	public class AppletViewerWindow : System.Windows.Forms.Form {

		//Engine members

		AppletEngine					_appletEngine ;						
		/// <summary>
		/// Programs found in the common programs folder by LoadAppexes, shown when the source combo
		/// is on its second entry.
		/// </summary>
		AppexeLibrary					_appexelibrary;
		/// <summary>
		/// Built by textBox1_TextChanged from a typed or browsed path that matches the exe pattern,
		/// and read by the Add button.
		/// </summary>
		AppexeLibrary					_browseLibrary;
		/// <summary>
		/// Built from a typed or browsed path that matches the cpl pattern; the previous one is
		/// disposed before it is replaced, and it stays null when the path does not load.
		/// </summary>
		AppletLibrary					_cplbrowseLibrary;
		/// <summary>
		/// ControlRegItem entries gathered by LoadAppletsFromReg; created only when the NameSpace
		/// key has subkeys.
		/// </summary>
		System.Collections.ArrayList	_ControlRegItems;
		/// <summary>
		/// CLSID subkey names under the NameSpace key, read by index alongside the subkey count.
		/// </summary>
		System.Collections.ArrayList	_keyList;
		/// <summary>
		/// Applet libraries from the system directory and the Cpls registry key, disposed when the
		/// form closes.
		/// </summary>
		private System.Collections.ArrayList _appletLibraries;

		/// <summary>
		/// Icons for listView; each candidate's ImageIndex is the image count just before its icon
		/// was added.
		/// </summary>
		private System.Windows.Forms.ImageList smallImageList;
		private System.Windows.Forms.ImageList largeImageList;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage_AddRemoveItems;
		private System.Windows.Forms.TabPage tabPage_ButtonSetting;
		private System.Windows.Forms.TabPage tabPage_MenuSetting;
		private System.Windows.Forms.Button button_OK;
		private System.Windows.Forms.GroupBox groupBox_DisplayStyle;
		private System.Windows.Forms.GroupBox groupBox_MenuItem;
		private System.Windows.Forms.Button button_Cancel;
		private System.Windows.Forms.Button button_Default;
		private System.Windows.Forms.GroupBox groupBox_CloseSetting;
		private System.Windows.Forms.ColorDialog colorDialog1;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.RadioButton radioButton_SmallButtonx10;
		private System.Windows.Forms.RadioButton radioButton_SmallButtonx17;
		private System.Windows.Forms.RadioButton radioButton_LargeButtonx10;
		private ImageComboBox.ImageComboBox imageComboBox1;
		private System.Windows.Forms.ImageList ColorimageList1;
		private System.ComponentModel.IContainer components;
		private ModifyRegistry myRegistry;
		/// <summary>
		/// Shared by listView1 and listView2, so image i belongs to menu item i; it must be cleared
		/// before FillMenu1 rebuilds the lists.
		/// </summary>
		private System.Windows.Forms.ImageList MenuimageList;
		private System.Windows.Forms.CheckBox checkBox_AutoClose;
		/// <summary>
		/// Set by the caller; most handlers write straight into it.
		/// </summary>
		public FjMenuCollection.FjMenuCollection FjMenuColl;
		private System.Windows.Forms.ImageList defaultIconList;
		/// <summary>
		/// True only after Ok or Default, which lets OnFormClosing close without asking.
		/// </summary>
		private bool Saved;
		/// <summary>
		/// Set on the first DisplayApplets call so LoadApplets runs once per form.
		/// </summary>
		private bool cplloaded;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// Guards LoadAppexes so the programs folder is scanned once unless FillFormsText calls it
		/// directly.
		/// </summary>
		private bool exeloaded;
		private string messageHeading;
		private string messageText;
		private string defaultWarn;
		private string wrongTypeWarn;
		private string notFoundWarn;
		/// <summary>
		/// A list of names, each followed by ';', read from the ini file and used to leave registry
		/// applets out.
		/// </summary>
		private string excludeList;
		private IniFile ini;
		private System.Windows.Forms.ImageList colorIconList;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button button_Browse;
		private System.Windows.Forms.Button button_Details;
		private System.Windows.Forms.TextBox textBox1;
		public System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.RadioButton radioButton_SelectFromBrowser;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button button_Remove;
		private System.Windows.Forms.RadioButton radioButton_SelectFromMenu;
		private System.Windows.Forms.Button button_Add;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.ListView listView;
		private System.Windows.Forms.Button button_MoveDown;
		private System.Windows.Forms.Button button_MoveUp;
		private System.Windows.Forms.ImageList bottonList1;
		/// <summary>
		/// Name of the last applet added by DisplayApplets, so a run of identical names is listed
		/// once.
		/// </summary>
		private string prevItem;
		private System.Windows.Forms.GroupBox groupBox_StartupSetting;
		private System.Windows.Forms.CheckBox checkBox_Startup;

		/// <summary>
		/// Created in code rather than by the designer; createListView2 sets it up and places it on
		/// the Button Setting tab.
		/// </summary>
		private ListView listView2 = new ListView();

		//Initialize the form
		public AppletViewerWindow() {

			// Runs before InitializeComponent so the controls are created with visual styles.
			System.Windows.Forms.Application.EnableVisualStyles();
			// The ini file supplies every caption and message text FillFormsText loads.
			ini = new IniFile("\\AppletEngine.ini");

			// Must come before createListView2 and FillFormsText, which use the image lists, tab
			// pages and group boxes created here.
			InitializeComponent();

			// The owner-drawn list needs MenuimageList and groupBox_MenuItem, so it is built only
			// after the designer controls exist.
			this.createListView2();
			//Initialize members
			this.Saved = false;
			// Also loads and lists the programs folder and selects the "Select from Menu" mode.
			this.FillFormsText();
			// LoadAppletsFromReg depends on myRegistry, so the applet path must not run before
			// this line.
			myRegistry = new ModifyRegistry();
			this.button_Browse.Enabled = false;
			this.textBox1.Enabled = false;

			//Hook up for clean up
			this.Closed +=new System.EventHandler(this.AppletViewerWindow_Closed);
			// Makes the first DisplayApplets call load the applets.
			this.cplloaded = false;
						
		}

		/*
		 * Method	:	Dispose
		 * Arg 1	:	Indicates the method is being called from Dispose(), if True disopose managed resources, plese refer to MSDN
		 * Returns	:	void
		 * Descrption: Executes every thing a windows user control needs to be executed before a Dispose call.
		 */
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region  InitializeComponent

		//Initialize the component of the form (method is vailble as a part of the Form Designer, You can edit this method with out affecting the working of the component
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppletViewerWindow));
			this.largeImageList = new System.Windows.Forms.ImageList(this.components);
			this.smallImageList = new System.Windows.Forms.ImageList(this.components);
			this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage_AddRemoveItems = new System.Windows.Forms.TabPage();
			this.button_MoveDown = new System.Windows.Forms.Button();
			this.bottonList1 = new System.Windows.Forms.ImageList(this.components);
			this.button_MoveUp = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.button_Browse = new System.Windows.Forms.Button();
			this.button_Details = new System.Windows.Forms.Button();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.listView1 = new System.Windows.Forms.ListView();
			this.MenuimageList = new System.Windows.Forms.ImageList(this.components);
			this.radioButton_SelectFromBrowser = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.button_Remove = new System.Windows.Forms.Button();
			this.radioButton_SelectFromMenu = new System.Windows.Forms.RadioButton();
			this.button_Add = new System.Windows.Forms.Button();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.listView = new System.Windows.Forms.ListView();
			this.tabPage_ButtonSetting = new System.Windows.Forms.TabPage();
			this.groupBox_DisplayStyle = new System.Windows.Forms.GroupBox();
			this.radioButton_SmallButtonx10 = new System.Windows.Forms.RadioButton();
			this.radioButton_SmallButtonx17 = new System.Windows.Forms.RadioButton();
			this.radioButton_LargeButtonx10 = new System.Windows.Forms.RadioButton();
			this.groupBox_MenuItem = new System.Windows.Forms.GroupBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.imageComboBox1 = new ImageComboBox.ImageComboBox();
			this.ColorimageList1 = new System.Windows.Forms.ImageList(this.components);
			this.tabPage_MenuSetting = new System.Windows.Forms.TabPage();
			this.groupBox_StartupSetting = new System.Windows.Forms.GroupBox();
			this.checkBox_Startup = new System.Windows.Forms.CheckBox();
			this.groupBox_CloseSetting = new System.Windows.Forms.GroupBox();
			this.checkBox_AutoClose = new System.Windows.Forms.CheckBox();
			this.button_OK = new System.Windows.Forms.Button();
			this.button_Cancel = new System.Windows.Forms.Button();
			this.button_Default = new System.Windows.Forms.Button();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.defaultIconList = new System.Windows.Forms.ImageList(this.components);
			this.colorIconList = new System.Windows.Forms.ImageList(this.components);
			this.tabControl1.SuspendLayout();
			this.tabPage_AddRemoveItems.SuspendLayout();
			this.tabPage_ButtonSetting.SuspendLayout();
			this.groupBox_DisplayStyle.SuspendLayout();
			this.groupBox_MenuItem.SuspendLayout();
			this.tabPage_MenuSetting.SuspendLayout();
			this.groupBox_StartupSetting.SuspendLayout();
			this.groupBox_CloseSetting.SuspendLayout();
			this.SuspendLayout();
			// 
			// largeImageList
			// 
			this.largeImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.largeImageList.ImageSize = new System.Drawing.Size(32, 32);
			this.largeImageList.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// smallImageList
			// 
			this.smallImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.smallImageList.ImageSize = new System.Drawing.Size(16, 16);
			this.smallImageList.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage_AddRemoveItems);
			this.tabControl1.Controls.Add(this.tabPage_ButtonSetting);
			this.tabControl1.Controls.Add(this.tabPage_MenuSetting);
			this.tabControl1.Location = new System.Drawing.Point(11, 11);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.Padding = new System.Drawing.Point(7, 8);
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(548, 395);
			this.tabControl1.TabIndex = 1;
			// 
			// tabPage_AddRemoveItems
			// 
			this.tabPage_AddRemoveItems.Controls.Add(this.button_MoveDown);
			this.tabPage_AddRemoveItems.Controls.Add(this.button_MoveUp);
			this.tabPage_AddRemoveItems.Controls.Add(this.label2);
			this.tabPage_AddRemoveItems.Controls.Add(this.button_Browse);
			this.tabPage_AddRemoveItems.Controls.Add(this.button_Details);
			this.tabPage_AddRemoveItems.Controls.Add(this.textBox1);
			this.tabPage_AddRemoveItems.Controls.Add(this.listView1);
			this.tabPage_AddRemoveItems.Controls.Add(this.radioButton_SelectFromBrowser);
			this.tabPage_AddRemoveItems.Controls.Add(this.label1);
			this.tabPage_AddRemoveItems.Controls.Add(this.button_Remove);
			this.tabPage_AddRemoveItems.Controls.Add(this.radioButton_SelectFromMenu);
			this.tabPage_AddRemoveItems.Controls.Add(this.button_Add);
			this.tabPage_AddRemoveItems.Controls.Add(this.comboBox1);
			this.tabPage_AddRemoveItems.Controls.Add(this.listView);
			this.tabPage_AddRemoveItems.Location = new System.Drawing.Point(4, 34);
			this.tabPage_AddRemoveItems.Margin = new System.Windows.Forms.Padding(7, 7, 7, 37);
			this.tabPage_AddRemoveItems.Name = "tabPage_AddRemoveItems";
			this.tabPage_AddRemoveItems.Size = new System.Drawing.Size(540, 357);
			this.tabPage_AddRemoveItems.TabIndex = 0;
			this.tabPage_AddRemoveItems.Text = "Add/Remove Items";
			this.tabPage_AddRemoveItems.UseVisualStyleBackColor = true;
			this.tabPage_AddRemoveItems.Click += new System.EventHandler(this.tabPage1_Click);
			// 
			// button_MoveDown
			// 
			this.button_MoveDown.Enabled = false;
			this.button_MoveDown.ImageIndex = 2;
			this.button_MoveDown.ImageList = this.bottonList1;
			this.button_MoveDown.Location = new System.Drawing.Point(480, 221);
			this.button_MoveDown.Name = "button_MoveDown";
			this.button_MoveDown.Size = new System.Drawing.Size(24, 24);
			this.button_MoveDown.TabIndex = 13;
			this.button_MoveDown.UseVisualStyleBackColor = true;
			this.button_MoveDown.Click += new System.EventHandler(this.button9_Click);
			// 
			// bottonList1
			// 
			this.bottonList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("bottonList1.ImageStream")));
			this.bottonList1.TransparentColor = System.Drawing.Color.Transparent;
			this.bottonList1.Images.SetKeyName(0, "active down.png");
			this.bottonList1.Images.SetKeyName(1, "active up.png");
			this.bottonList1.Images.SetKeyName(2, "non active down.png");
			this.bottonList1.Images.SetKeyName(3, "non active up.png");
			// 
			// button_MoveUp
			// 
			this.button_MoveUp.Enabled = false;
			this.button_MoveUp.ImageIndex = 3;
			this.button_MoveUp.ImageList = this.bottonList1;
			this.button_MoveUp.Location = new System.Drawing.Point(450, 221);
			this.button_MoveUp.Name = "button_MoveUp";
			this.button_MoveUp.Size = new System.Drawing.Size(24, 24);
			this.button_MoveUp.TabIndex = 12;
			this.button_MoveUp.UseVisualStyleBackColor = true;
			this.button_MoveUp.Click += new System.EventHandler(this.button8_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(35, 291);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(25, 15);
			this.label2.TabIndex = 9;
			this.label2.Text = "File";
			// 
			// button_Browse
			// 
			this.button_Browse.Location = new System.Drawing.Point(75, 321);
			this.button_Browse.Name = "button_Browse";
			this.button_Browse.Size = new System.Drawing.Size(118, 23);
			this.button_Browse.TabIndex = 11;
			this.button_Browse.Text = "Browse....";
			this.button_Browse.UseVisualStyleBackColor = true;
			this.button_Browse.Click += new System.EventHandler(this.button4_Click);
			// 
			// button_Details
			// 
			this.button_Details.Enabled = false;
			this.button_Details.Location = new System.Drawing.Point(360, 221);
			this.button_Details.Name = "button_Details";
			this.button_Details.Size = new System.Drawing.Size(84, 24);
			this.button_Details.TabIndex = 10;
			this.button_Details.Text = "Details....";
			this.button_Details.UseVisualStyleBackColor = true;
			this.button_Details.Click += new System.EventHandler(this.button3_Click);
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(75, 288);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(178, 24);
			this.textBox1.TabIndex = 8;
			this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
			// 
			// listView1
			// 
			this.listView1.LargeImageList = this.MenuimageList;
			this.listView1.Location = new System.Drawing.Point(360, 41);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(144, 165);
			this.listView1.SmallImageList = this.MenuimageList;
			this.listView1.TabIndex = 1;
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.View = System.Windows.Forms.View.SmallIcon;
			this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged_1);
			// 
			// MenuimageList
			// 
			this.MenuimageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.MenuimageList.ImageSize = new System.Drawing.Size(16, 16);
			this.MenuimageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// radioButton_SelectFromBrowser
			// 
			this.radioButton_SelectFromBrowser.AutoSize = true;
			this.radioButton_SelectFromBrowser.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radioButton_SelectFromBrowser.Location = new System.Drawing.Point(16, 251);
			this.radioButton_SelectFromBrowser.Name = "radioButton_SelectFromBrowser";
			this.radioButton_SelectFromBrowser.Size = new System.Drawing.Size(135, 19);
			this.radioButton_SelectFromBrowser.TabIndex = 7;
			this.radioButton_SelectFromBrowser.TabStop = true;
			this.radioButton_SelectFromBrowser.Text = "Select by Browser";
			this.radioButton_SelectFromBrowser.UseVisualStyleBackColor = true;
			this.radioButton_SelectFromBrowser.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(357, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(63, 15);
			this.label1.TabIndex = 6;
			this.label1.Text = "Menu Item";
			// 
			// button_Remove
			// 
			this.button_Remove.Enabled = false;
			this.button_Remove.Location = new System.Drawing.Point(226, 165);
			this.button_Remove.Name = "button_Remove";
			this.button_Remove.Size = new System.Drawing.Size(79, 23);
			this.button_Remove.TabIndex = 5;
			this.button_Remove.Text = "Remove";
			this.button_Remove.UseVisualStyleBackColor = true;
			this.button_Remove.Click += new System.EventHandler(this.button2_Click);
			// 
			// radioButton_SelectFromMenu
			// 
			this.radioButton_SelectFromMenu.AutoSize = true;
			this.radioButton_SelectFromMenu.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radioButton_SelectFromMenu.Location = new System.Drawing.Point(17, 13);
			this.radioButton_SelectFromMenu.Name = "radioButton_SelectFromMenu";
			this.radioButton_SelectFromMenu.Size = new System.Drawing.Size(134, 19);
			this.radioButton_SelectFromMenu.TabIndex = 2;
			this.radioButton_SelectFromMenu.TabStop = true;
			this.radioButton_SelectFromMenu.Text = "Select from Menu";
			this.radioButton_SelectFromMenu.UseVisualStyleBackColor = true;
			this.radioButton_SelectFromMenu.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
			// 
			// button_Add
			// 
			this.button_Add.Enabled = false;
			this.button_Add.Location = new System.Drawing.Point(226, 89);
			this.button_Add.Name = "button_Add";
			this.button_Add.Size = new System.Drawing.Size(79, 23);
			this.button_Add.TabIndex = 4;
			this.button_Add.Text = "Add";
			this.button_Add.UseVisualStyleBackColor = true;
			this.button_Add.Click += new System.EventHandler(this.button1_Click);
			// 
			// comboBox1
			// 
			this.comboBox1.FormattingEnabled = true;
			this.comboBox1.Location = new System.Drawing.Point(38, 41);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(145, 23);
			this.comboBox1.TabIndex = 3;
			this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
			// 
			// listView
			// 
			this.listView.LargeImageList = this.largeImageList;
			this.listView.Location = new System.Drawing.Point(38, 70);
			this.listView.Name = "listView";
			this.listView.Size = new System.Drawing.Size(145, 165);
			this.listView.SmallImageList = this.smallImageList;
			this.listView.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.listView.TabIndex = 0;
			this.listView.UseCompatibleStateImageBehavior = false;
			this.listView.View = System.Windows.Forms.View.SmallIcon;
			this.listView.SelectedIndexChanged += new System.EventHandler(this.listView_SelectedIndexChanged);
			// 
			// tabPage_ButtonSetting
			// 
			this.tabPage_ButtonSetting.Controls.Add(this.groupBox_DisplayStyle);
			this.tabPage_ButtonSetting.Controls.Add(this.groupBox_MenuItem);
			this.tabPage_ButtonSetting.Location = new System.Drawing.Point(4, 34);
			this.tabPage_ButtonSetting.Name = "tabPage_ButtonSetting";
			this.tabPage_ButtonSetting.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage_ButtonSetting.Size = new System.Drawing.Size(540, 357);
			this.tabPage_ButtonSetting.TabIndex = 1;
			this.tabPage_ButtonSetting.Text = "Button Setting";
			this.tabPage_ButtonSetting.UseVisualStyleBackColor = true;
			this.tabPage_ButtonSetting.Click += new System.EventHandler(this.tabPage2_Click);
			// 
			// groupBox_DisplayStyle
			// 
			this.groupBox_DisplayStyle.Controls.Add(this.radioButton_SmallButtonx10);
			this.groupBox_DisplayStyle.Controls.Add(this.radioButton_SmallButtonx17);
			this.groupBox_DisplayStyle.Controls.Add(this.radioButton_LargeButtonx10);
			this.groupBox_DisplayStyle.Location = new System.Drawing.Point(23, 190);
			this.groupBox_DisplayStyle.Name = "groupBox_DisplayStyle";
			this.groupBox_DisplayStyle.Size = new System.Drawing.Size(257, 109);
			this.groupBox_DisplayStyle.TabIndex = 1;
			this.groupBox_DisplayStyle.TabStop = false;
			this.groupBox_DisplayStyle.Text = "Display Style";
			// 
			// radioButton_SmallButtonx10
			// 
			this.radioButton_SmallButtonx10.AutoSize = true;
			this.radioButton_SmallButtonx10.Location = new System.Drawing.Point(26, 76);
			this.radioButton_SmallButtonx10.Name = "radioButton_SmallButtonx10";
			this.radioButton_SmallButtonx10.Size = new System.Drawing.Size(119, 19);
			this.radioButton_SmallButtonx10.TabIndex = 2;
			this.radioButton_SmallButtonx10.TabStop = true;
			this.radioButton_SmallButtonx10.Text = "Small Button x 10";
			this.radioButton_SmallButtonx10.UseVisualStyleBackColor = true;
			this.radioButton_SmallButtonx10.CheckedChanged += new System.EventHandler(this.radioButton5_CheckedChanged);
			// 
			// radioButton_SmallButtonx17
			// 
			this.radioButton_SmallButtonx17.AutoSize = true;
			this.radioButton_SmallButtonx17.Location = new System.Drawing.Point(26, 50);
			this.radioButton_SmallButtonx17.Name = "radioButton_SmallButtonx17";
			this.radioButton_SmallButtonx17.Size = new System.Drawing.Size(119, 19);
			this.radioButton_SmallButtonx17.TabIndex = 1;
			this.radioButton_SmallButtonx17.TabStop = true;
			this.radioButton_SmallButtonx17.Text = "Small Button x 17";
			this.radioButton_SmallButtonx17.UseVisualStyleBackColor = true;
			this.radioButton_SmallButtonx17.CheckedChanged += new System.EventHandler(this.radioButton4_CheckedChanged);
			// 
			// radioButton_LargeButtonx10
			// 
			this.radioButton_LargeButtonx10.AutoSize = true;
			this.radioButton_LargeButtonx10.Location = new System.Drawing.Point(26, 24);
			this.radioButton_LargeButtonx10.Name = "radioButton_LargeButtonx10";
			this.radioButton_LargeButtonx10.Size = new System.Drawing.Size(120, 19);
			this.radioButton_LargeButtonx10.TabIndex = 0;
			this.radioButton_LargeButtonx10.TabStop = true;
			this.radioButton_LargeButtonx10.Text = "Large Button x 10";
			this.radioButton_LargeButtonx10.UseVisualStyleBackColor = true;
			this.radioButton_LargeButtonx10.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
			// 
			// groupBox_MenuItem
			// 
			this.groupBox_MenuItem.Controls.Add(this.label4);
			this.groupBox_MenuItem.Controls.Add(this.label3);
			this.groupBox_MenuItem.Controls.Add(this.imageComboBox1);
			this.groupBox_MenuItem.Location = new System.Drawing.Point(23, 17);
			this.groupBox_MenuItem.Name = "groupBox_MenuItem";
			this.groupBox_MenuItem.Size = new System.Drawing.Size(477, 155);
			this.groupBox_MenuItem.TabIndex = 0;
			this.groupBox_MenuItem.TabStop = false;
			this.groupBox_MenuItem.Text = "Menu Item";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(253, 49);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(160, 15);
			this.label4.TabIndex = 5;
			this.label4.Text = "from below pull-down menu";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(252, 34);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(161, 15);
			this.label3.TabIndex = 4;
			this.label3.Text = "Select the button to set color";
			// 
			// imageComboBox1
			// 
			this.imageComboBox1.BackColor = System.Drawing.SystemColors.Window;
			this.imageComboBox1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.imageComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.imageComboBox1.ImageList = this.ColorimageList1;
			this.imageComboBox1.Indent = 0;
			this.imageComboBox1.ItemHeight = 15;
			this.imageComboBox1.Items.AddRange(new ImageComboBox.ImageComboBoxItem[] {
            new ImageComboBox.ImageComboBoxItem() { Font = null, Image = "0", ImageIndex = 0, IndentLevel = 0, Item = null, Text = " " },
            new ImageComboBox.ImageComboBoxItem() { Font = null, Image = "1", ImageIndex = 1, IndentLevel = 0, Item = null, Text = " " },
            new ImageComboBox.ImageComboBoxItem() { Font = null, Image = "2", ImageIndex = 2, IndentLevel = 0, Item = null, Text = " " },
            new ImageComboBox.ImageComboBoxItem() { Font = null, Image = "3", ImageIndex = 3, IndentLevel = 0, Item = null, Text = " " },
            new ImageComboBox.ImageComboBoxItem() { Font = null, Image = "4", ImageIndex = 4, IndentLevel = 0, Item = null, Text = " " },
            new ImageComboBox.ImageComboBoxItem() { Font = null, Image = "5", ImageIndex = 5, IndentLevel = 0, Item = null, Text = " " }});
			this.imageComboBox1.Location = new System.Drawing.Point(255, 77);
			this.imageComboBox1.MinimumSize = new System.Drawing.Size(120, 0);
			this.imageComboBox1.Name = "imageComboBox1";
			this.imageComboBox1.Size = new System.Drawing.Size(120, 21);
			this.imageComboBox1.TabIndex = 3;
			this.imageComboBox1.SelectedIndexChanged += new System.EventHandler(this.imageComboBox1_SelectedIndexChanged);
			// 
			// ColorimageList1
			// 
			this.ColorimageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ColorimageList1.ImageStream")));
			this.ColorimageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.ColorimageList1.Images.SetKeyName(0, "");
			this.ColorimageList1.Images.SetKeyName(1, "");
			this.ColorimageList1.Images.SetKeyName(2, "");
			this.ColorimageList1.Images.SetKeyName(3, "");
			this.ColorimageList1.Images.SetKeyName(4, "");
			this.ColorimageList1.Images.SetKeyName(5, "Gdefault_normal.png");
			// 
			// tabPage_MenuSetting
			// 
			this.tabPage_MenuSetting.Controls.Add(this.groupBox_StartupSetting);
			this.tabPage_MenuSetting.Controls.Add(this.groupBox_CloseSetting);
			this.tabPage_MenuSetting.Location = new System.Drawing.Point(4, 34);
			this.tabPage_MenuSetting.Name = "tabPage_MenuSetting";
			this.tabPage_MenuSetting.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage_MenuSetting.Size = new System.Drawing.Size(540, 357);
			this.tabPage_MenuSetting.TabIndex = 2;
			this.tabPage_MenuSetting.Text = "Menu Setting";
			this.tabPage_MenuSetting.UseVisualStyleBackColor = true;
			this.tabPage_MenuSetting.Click += new System.EventHandler(this.tabPage3_Click);
			// 
			// groupBox_StartupSetting
			// 
			this.groupBox_StartupSetting.Controls.Add(this.checkBox_Startup);
			this.groupBox_StartupSetting.Location = new System.Drawing.Point(255, 16);
			this.groupBox_StartupSetting.Name = "groupBox_StartupSetting";
			this.groupBox_StartupSetting.Size = new System.Drawing.Size(265, 109);
			this.groupBox_StartupSetting.TabIndex = 3;
			this.groupBox_StartupSetting.TabStop = false;
			this.groupBox_StartupSetting.Text = "Start-up Setting";
			this.groupBox_StartupSetting.Enter += new System.EventHandler(this.groupBox1_Enter_1);
			// 
			// checkBox_Startup
			// 
			this.checkBox_Startup.AutoSize = true;
			this.checkBox_Startup.Location = new System.Drawing.Point(29, 50);
			this.checkBox_Startup.Name = "checkBox_Startup";
			this.checkBox_Startup.Size = new System.Drawing.Size(176, 19);
			this.checkBox_Startup.TabIndex = 0;
			this.checkBox_Startup.Text = "Launch at Windows start-up";
			this.checkBox_Startup.UseVisualStyleBackColor = true;
			this.checkBox_Startup.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
			// 
			// groupBox_CloseSetting
			// 
			this.groupBox_CloseSetting.Controls.Add(this.checkBox_AutoClose);
			this.groupBox_CloseSetting.Location = new System.Drawing.Point(22, 16);
			this.groupBox_CloseSetting.Name = "groupBox_CloseSetting";
			this.groupBox_CloseSetting.Size = new System.Drawing.Size(212, 109);
			this.groupBox_CloseSetting.TabIndex = 2;
			this.groupBox_CloseSetting.TabStop = false;
			this.groupBox_CloseSetting.Text = "Close Setting";
			// 
			// checkBox_AutoClose
			// 
			this.checkBox_AutoClose.AutoSize = true;
			this.checkBox_AutoClose.Location = new System.Drawing.Point(24, 50);
			this.checkBox_AutoClose.Name = "checkBox_AutoClose";
			this.checkBox_AutoClose.Size = new System.Drawing.Size(85, 19);
			this.checkBox_AutoClose.TabIndex = 0;
			this.checkBox_AutoClose.Text = "Auto Close";
			this.checkBox_AutoClose.UseVisualStyleBackColor = true;
			this.checkBox_AutoClose.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			// 
			// button_OK
			// 
			this.button_OK.Location = new System.Drawing.Point(316, 417);
			this.button_OK.Margin = new System.Windows.Forms.Padding(8);
			this.button_OK.Name = "button_OK";
			this.button_OK.Size = new System.Drawing.Size(75, 21);
			this.button_OK.TabIndex = 2;
			this.button_OK.Text = "Ok";
			this.button_OK.UseVisualStyleBackColor = true;
			this.button_OK.Click += new System.EventHandler(this.button5_Click);
			// 
			// button_Cancel
			// 
			this.button_Cancel.Location = new System.Drawing.Point(399, 417);
			this.button_Cancel.Margin = new System.Windows.Forms.Padding(8);
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.Size = new System.Drawing.Size(75, 21);
			this.button_Cancel.TabIndex = 3;
			this.button_Cancel.Text = "Cancel";
			this.button_Cancel.UseVisualStyleBackColor = true;
			this.button_Cancel.Click += new System.EventHandler(this.button6_Click);
			// 
			// button_Default
			// 
			this.button_Default.Location = new System.Drawing.Point(482, 417);
			this.button_Default.Margin = new System.Windows.Forms.Padding(8);
			this.button_Default.Name = "button_Default";
			this.button_Default.Size = new System.Drawing.Size(75, 21);
			this.button_Default.TabIndex = 4;
			this.button_Default.Text = "Default";
			this.button_Default.UseVisualStyleBackColor = true;
			this.button_Default.Click += new System.EventHandler(this.button7_Click);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// defaultIconList
			// 
			this.defaultIconList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("defaultIconList.ImageStream")));
			this.defaultIconList.TransparentColor = System.Drawing.Color.Transparent;
			this.defaultIconList.Images.SetKeyName(0, "App.ico");
			this.defaultIconList.Images.SetKeyName(1, "App1.bmp");
			// 
			// colorIconList
			// 
			this.colorIconList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("colorIconList.ImageStream")));
			this.colorIconList.TransparentColor = System.Drawing.Color.Transparent;
			this.colorIconList.Images.SetKeyName(0, "G1_normal.png");
			this.colorIconList.Images.SetKeyName(1, "G2_normal.png");
			this.colorIconList.Images.SetKeyName(2, "G3_normal.png");
			this.colorIconList.Images.SetKeyName(3, "G4_normal.png");
			this.colorIconList.Images.SetKeyName(4, "G5_normal.png");
			this.colorIconList.Images.SetKeyName(5, "Gdefault_normal.png");
			// 
			// AppletViewerWindow
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 17);
			this.ClientSize = new System.Drawing.Size(572, 450);
			this.Controls.Add(this.button_Default);
			this.Controls.Add(this.button_Cancel);
			this.Controls.Add(this.button_OK);
			this.Controls.Add(this.tabControl1);
			this.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Menu = this.mainMenu1;
			this.Name = "AppletViewerWindow";
			this.Padding = new System.Windows.Forms.Padding(8);
			this.Text = "Editing Pelvitia Menu";
			this.Load += new System.EventHandler(this.AppletViewerWindow_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabPage_AddRemoveItems.ResumeLayout(false);
			this.tabPage_AddRemoveItems.PerformLayout();
			this.tabPage_ButtonSetting.ResumeLayout(false);
			this.groupBox_DisplayStyle.ResumeLayout(false);
			this.groupBox_DisplayStyle.PerformLayout();
			this.groupBox_MenuItem.ResumeLayout(false);
			this.groupBox_MenuItem.PerformLayout();
			this.tabPage_MenuSetting.ResumeLayout(false);
			this.groupBox_StartupSetting.ResumeLayout(false);
			this.groupBox_StartupSetting.PerformLayout();
			this.groupBox_CloseSetting.ResumeLayout(false);
			this.groupBox_CloseSetting.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
		//Create ListView2
		private void createListView2()
		{
			// Sets up listView2 as the owner-drawn menu list that shows each item's icon, padded
			// name and colour swatch.
			this.listView2.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.listView2.BackColor = System.Drawing.Color.White;
			this.listView2.ForeColor = System.Drawing.Color.Black;
			this.listView2.Dock = System.Windows.Forms.DockStyle.None;
			this.listView2.View = System.Windows.Forms.View.SmallIcon;
			this.listView2.FullRowSelect = true;
			// Shares MenuimageList with listView1, so both lists take item i's icon from slot i.
			this.listView2.SmallImageList = MenuimageList;
			this.listView2.Location = new System.Drawing.Point(16, 23);
			this.listView2.Size = new System.Drawing.Size(185, 100);
			this.listView2.TabIndex = 2;
			// With OwnerDraw on, rows are painted only by listView2_DrawItem and the other Draw
			// handlers hooked below.
			this.listView2.OwnerDraw = true;
			this.listView2.DrawItem += new DrawListViewItemEventHandler(listView2_DrawItem);
			this.listView2.DrawSubItem += new DrawListViewSubItemEventHandler(listView2_DrawSubItem);
			this.listView2.DrawColumnHeader += new DrawListViewColumnHeaderEventHandler(listView2_DrawColumnHeader);
			this.listView2.MouseMove += new MouseEventHandler(listView2_MouseMove);
			this.listView2.MouseUp += new MouseEventHandler(listView2_MouseUp);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			// FillFormsText, called later in the constructor, replaces this title with the one
			// from the ini file.
			this.Text = "ListView OwnerDraw Example";
			this.tabPage_ButtonSetting.Controls.Add(this.listView2);
			// A control has one parent, so this second Add moves listView2 out of the tab page
			// into the Menu Item group box.
			this.groupBox_MenuItem.Controls.Add(this.listView2);
		}
		/// <summary>
		/// Loads every caption and message from the ini section PelvitiaEdit_Form, fills the source
		/// combo with its two entries, lists the programs folder and switches to the "Select from
		/// Menu" mode.
		/// </summary>
		private void FillFormsText()
		{
			this.Text							=ini.IniReadValue("PelvitiaEdit_Form",	"PelvitiaEdit_Form.Text");
			this.tabPage_AddRemoveItems.Text	=ini.IniReadValue("PelvitiaEdit_Form",	"PelvitiaEdit_Tab1.Text");
			this.tabPage_ButtonSetting.Text		=ini.IniReadValue("PelvitiaEdit_Form",	"PelvitiaEdit_Tab2.Text");
			this.tabPage_MenuSetting.Text		=ini.IniReadValue("PelvitiaEdit_Form",	"PelvitiaEdit_Tab3.Text");
			// Entry 0 lists applets and entry 1 lists programs, as comboBox1_SelectedIndexChanged
			// and the Add button expect.
			this.comboBox1.Items.Add(ini.IniReadValue("PelvitiaEdit_Form",	"SelectMenu_Option1.Text"));
			this.comboBox1.Items.Add(ini.IniReadValue("PelvitiaEdit_Form",	"SelectMenu_Option2.Text"));
			this.label1.Text					=ini.IniReadValue("PelvitiaEdit_Form",	"SelectMenu_Label.Text");
			this.button_Add.Text				=ini.IniReadValue("PelvitiaEdit_Form",	"Add_Button.Text");
			this.button_Remove.Text				=ini.IniReadValue("PelvitiaEdit_Form",	"Remove_Button.Text");
			this.button_Details.Text			=ini.IniReadValue("PelvitiaEdit_Form",	"Details_Button.Text");
			this.radioButton_SelectFromMenu.Text=ini.IniReadValue("PelvitiaEdit_Form",	"SelectMenu_Choice.Text");
			this.radioButton_SelectFromBrowser.Text=ini.IniReadValue("PelvitiaEdit_Form","SelectBrowser_Choice.Text");
			this.label2.Text					=ini.IniReadValue("PelvitiaEdit_Form",	"File_Label.Text");
			this.button_Browse.Text				=ini.IniReadValue("PelvitiaEdit_Form",	"Browse_Button.Text");
			this.button_OK.Text					=ini.IniReadValue("PelvitiaEdit_Form",	"OK_Button.Text");
			this.button_Cancel.Text				=ini.IniReadValue("PelvitiaEdit_Form",	"Cancel_Button.Text");
			this.button_Default.Text			=ini.IniReadValue("PelvitiaEdit_Form",	"Default_Button.Text");
			this.groupBox_MenuItem.Text			=ini.IniReadValue("PelvitiaEdit_Form",	"MenuGroup.Text");
			this.label3.Text					=ini.IniReadValue("PelvitiaEdit_Form",	"ColorSelect_Label1.Text");
			this.label4.Text					=ini.IniReadValue("PelvitiaEdit_Form",	"ColorSelect_Label2.Text");
			this.groupBox_DisplayStyle.Text		=ini.IniReadValue("PelvitiaEdit_Form",	"StyleGroup.Text");
			this.radioButton_LargeButtonx10.Text=ini.IniReadValue("PelvitiaEdit_Form",	"LargeButton.Text");
			this.radioButton_SmallButtonx17.Text=ini.IniReadValue("PelvitiaEdit_Form",	"SmallButton17.Text");
			this.radioButton_SmallButtonx10.Text=ini.IniReadValue("PelvitiaEdit_Form",	"SmallButton10.Text");
			this.groupBox_CloseSetting.Text		=ini.IniReadValue("PelvitiaEdit_Form",	"CloseGroup.Text");
			this.checkBox_AutoClose.Text		=ini.IniReadValue("PelvitiaEdit_Form",	"AutoClose.Text");
			this.checkBox_Startup.Text			=ini.IniReadValue("PelvitiaEdit_Form",	"Startup.Text");
			messageHeading						=ini.IniReadValue("PelvitiaEdit_Form",	"messageHeading");
			messageText							=ini.IniReadValue("PelvitiaEdit_Form",	"WarningNotSaved");
			defaultWarn							=ini.IniReadValue("PelvitiaEdit_Form",	"WarningRestoreDefault");
			// Shows the programs entry as the starting choice, matching the DisplayExes call
			// below.
			this.comboBox1.Text					=ini.IniReadValue("PelvitiaEdit_Form",	"SelectMenu_Option2.Text");
			wrongTypeWarn						=ini.IniReadValue("PelvitiaEdit_Form",	"WarningWrongType");
			notFoundWarn						=ini.IniReadValue("PelvitiaEdit_Form",	"WarningNotFound");
			// Read before LoadApplets can run, since LoadAppletsFromReg matches applet names
			// against it.
			excludeList							=ini.IniReadValue("PelvitiaEdit_Form",	"ExcludeCPLs");
			// Runs before exeloaded is set, so the first DisplayExes call scans the folder again.
			LoadAppexes();
			DisplayExes();
			this.radioButton_SelectFromMenu.Checked=true;
			this.comboBox1.Enabled=true;
			}

		/// <summary>
		/// Returns the text after the first '=' on the first line that contains textToSearchFor,
		/// ignoring case, or a fixed language path when no line matches. The search text may match
		/// anywhere in a line, even after the '='; for example, searching "key" in the line
		/// "MyKey=Value" returns "Value".
		/// </summary>
		private static string SearchFileForText(string fileName, string textToSearchFor) 
		{
			StreamReader reader = File.OpenText(fileName);
			while(!reader.EndOfStream) 
			{
				string rline = reader.ReadLine();
				if(rline.ToUpper().Contains(textToSearchFor.ToUpper())) 
				{
					int count=0;
					foreach(char c in rline)
					{
						// A matching line with no '=' returns nothing, and the search goes on with
						// the next line.
						if(c=='=')
						{
							return rline.Substring(count+1) ;
						}

						count=count+1;
					}
				}
			}
				// Reached only when no line matches and has an '='.
				return "Langauge\\EnglishUnitedStates";
		}

			
		/// <summary>
		/// Works like SearchFileForText, but returns "Not Found" when no line matches and has an
		/// '='.
		/// </summary>
		private static string SearchFileForVarText(string fileName, string textToSearchFor) 
		{
			
			StreamReader reader = File.OpenText(fileName);
			while(!reader.EndOfStream) 
			{
				string rline = reader.ReadLine();
				if(rline.ToUpper().Contains(textToSearchFor.ToUpper())) 
				{
					int count=0;
					foreach(char c in rline)
					{
						if(c=='=')
						{
							return rline.Substring(count+1) ;
						}

						count=count+1;
					}
				}
			}
			return "Not Found";
		}
		
		//reads Control Panel applets registered in the registry
		private void LoadAppletsFromReg()
		{
			// Each subkey of this key is a CLSID naming a Control Panel item registered through
			// the shell namespace.
			myRegistry.SubKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\explorer\ControlPanel\NameSpace";
			int c = myRegistry.SubKeyCount();
			if(c>0)
			{
				string[]	subkeys = myRegistry.ReadSubKeys();
				// These lists are created only here, so they stay null when the key has no
				// subkeys.
				_ControlRegItems = new System.Collections.ArrayList();
				_keyList = new System.Collections.ArrayList();
				
				_keyList.AddRange(subkeys) ;

				// The CLSID entries that follow are read under HKEY_CLASSES_ROOT.
				myRegistry.BaseRegistryKey		=	Microsoft.Win32.Registry.ClassesRoot ;
				

				for (int i = 0; i < c; i++)
				{
					myRegistry.SubKey = "CLSID\\"+_keyList[i];
					// The default value of the CLSID key is the display name; when it is empty,
					// the default value of the NameSpace entry under HKEY_LOCAL_MACHINE is used,
					// and the base key is then set back.
					string name=myRegistry.Read("");
					if(name==null || name=="")
					{
						myRegistry.BaseRegistryKey		=	Microsoft.Win32.Registry.LocalMachine ;				
						myRegistry.SubKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\explorer\ControlPanel\NameSpace\"+_keyList[i];
						name=myRegistry.Read("");
						myRegistry.BaseRegistryKey		=	Microsoft.Win32.Registry.ClassesRoot ;
					}

					// Read from whichever subkey is current, which is the CLSID key when the name
					// was found there.
					string env	=myRegistry.Read("System.ApplicationName");
					myRegistry.SubKey = "CLSID\\"+_keyList[i]+"\\DefaultIcon";
					
					// The DefaultIcon value is passed to ControlRegItem as read.
					string icon=myRegistry.Read("");

					if(env != null)
					{
						// Exclusion matches name plus ';' anywhere in excludeList, so "Mouse" is
						// left out by the entry "Mouse;" and also by "Pen and Mouse;". A null name
						// becomes just ";", which matches any ';' in the list.
						System.Text.RegularExpressions.Regex regex = new Regex(Regex.Escape(name + ";"));
						Match    match = regex.Match(excludeList);
						
						if(!match.Success)
						{
							// An item with an application name is launched by name through
							// control.exe, e.g. "control.exe /name " followed by that name.
							env = "control.exe /name " + env;
							ControlRegItem m = new ControlRegItem(env, name, icon);
							_ControlRegItems.Add(m);
						}
					}
					else
					{
						// Items with no application name fall back to the shell open command;
						// items with neither are skipped.
						myRegistry.SubKey = "CLSID\\"+_keyList[i]+"\\Shell\\open\\command";
						env	=myRegistry.Read("");
						myRegistry.SubKey = "CLSID\\"+_keyList[i]+"\\DefaultIcon";

						if (env != null)
						{
							// '.' in the pattern matches any character, so a bare file name
							// containing "xcpl" or ".cpl" is skipped, as is any System32 path
							// below.
							if(!env.Contains(@"\")) 
							{
								Regex regex = new Regex(".cpl|.CPL");
								Match match = regex.Match(env);
								if(match.Success) 
								{
									continue; //do not add this one as AppletWrapper will take care of it.
								}
							}
							
							if(env.Contains(@"%SystemRoot%\System32\")) 
							{
								Regex regex = new Regex(".cpl|.CPL");
								Match match = regex.Match(env);
								if(match.Success) 
								{
									continue; //do not add this one as AppletWrapper will take care of it.
								}
							}

							// The same ';'-suffixed exclusion test as above.
							Regex regex1 = new Regex(Regex.Escape(name + ";"));
							Match match1 = regex1.Match(excludeList);
							if(!match1.Success)
							{
								ControlRegItem m = new ControlRegItem(env, name, icon);
								_ControlRegItems.Add(m);
							}
						}
					}
				}
			}
		}	
		
		//displays  applets from registry and control panel ,load into listview
		private void DisplayApplets() 
		{
			// The applet list and its icons are rebuilt from scratch on every call.
			listView.Items.Clear();
			smallImageList.Images.Clear();

			// LoadApplets opens libraries and reads the registry, so it runs once per form.
			if(cplloaded == false)
			{
				cplloaded=true;
				LoadApplets();
			}


			foreach(AppletLibrary lib in _appletLibraries)
			{
				foreach(Applet applet in lib.Applets) 
				{
					// Only adjacent duplicates are dropped, because prevItem holds just the last
					// name added; it also carries over from the previous call.
					if(applet.Name == "discard" || applet.Name == prevItem) 
					{
						continue;
					}
					prevItem = applet.Name;	
					ListViewItem item = new ListViewItem();
					item.Text = applet.Name;
					item.SubItems.Add(applet.Description);
					item.Tag = applet;
					// Taking the count before the add gives this item the icon added next,
					// whichever branch adds it.
					item.ImageIndex = smallImageList.Images.Count;
					if(applet.SmallImage != null)
					{
						smallImageList.Images.Add(applet.SmallImage);
					}
					else
					{
						smallImageList.Images.Add(this.defaultIconList.Images[0]);
					}
					if(applet.LargeImage != null) 
					{
						largeImageList.Images.Add(applet.LargeImage);
					}
					listView.Items.Add(item);
				}
			}
			
			// Registry items get the subitem "CTL" and keep the ControlRegItem as their Tag for
			// the Add button.
			foreach(ControlRegItem m in _ControlRegItems)
			{
				ListViewItem	item = new ListViewItem();
				item.Text = m.Name;
				item.SubItems.Add("CTL");
				item.Tag			=	m ;

				item.ImageIndex		=	smallImageList.Images.Count;
				if(m.SmallImage != null) {
					smallImageList.Images.Add(m.SmallImage);
				}
				else 
				{
					// The default icons are also stored on the item, so a menu item created from
					// it later has small and large images.
					smallImageList.Images.Add(this.defaultIconList.Images[0]);
					m.SetSmallImage(this.defaultIconList.Images[0]);
					m.SetLargeImage(this.defaultIconList.Images[1]);
				}
				listView.Items.Add(item);
			}
		}

		/// <summary>
		/// Loads FjMenuColl into both menu lists, sets the style radio buttons and the two check
		/// boxes from the collection, disables the selection buttons, lists the programs folder
		/// again and shows the first tab.
		/// </summary>
		public void FillMenuItems() 
		{
			this.listView1.Clear();
			this.listView2.Clear();
			this.MenuimageList.Images.Clear();
			foreach(CFjMenuItem item in FjMenuColl) {
				ListViewItem lvitem = new ListViewItem();
				lvitem.Text = item.ItemName;
				// Names shorter than 8 characters get four trailing spaces in listView1.
				if(lvitem.Text.Length < 8) {
					lvitem.Text += "    ";
				}

				lvitem.SubItems.Add(item.ItemName);
				lvitem.Tag = item;
				// MenuimageList is cleared above, so item i takes image i, added after the two
				// list items.
				lvitem.ImageIndex = this.MenuimageList.Images.Count;
				this.listView1.Items.Add(lvitem);

				ListViewItem lvitem2 = new ListViewItem();
				// listView2 text is 5 spaces plus the first 18 characters of the name, padded to
				// 23 from the 48-space string; "Calculator" gives 5 spaces, the name and 8 spaces,
				// and a 25-character name gives 5 spaces, its first 18 characters and "...".
				string s = "                                                ";
  			    StringBuilder sb = new StringBuilder(s); 
				sb.Insert(5, item.ItemName, 1);
				String s2 = sb.ToString();
				string final = s2.Substring(0,23);
				if(item.ItemName.Length > 18) 
				{
					lvitem2.Text = final + "...";
				}
				else
				{
					lvitem2.Text = final;
				}
				lvitem2.SubItems.Add(item.ItemName);	
				lvitem2.Tag = item;
				lvitem2.ImageIndex = this.MenuimageList.Images.Count;
			
				this.listView2.Items.Add(lvitem2);

				if(item.ItemSmallIcon != null) {
					this.MenuimageList.Images.Add(item.ItemSmallIcon);
				}
				else
				{
					this.MenuimageList.Images.Add(this.defaultIconList.Images[0]);
				}
			}
			// Setting Checked raises the style handlers, which write the style back into
			// FjMenuColl; those handlers do not test Checked, so they also run when a button is
			// unchecked.
			if(this.FjMenuColl.MenuStyle == FjMenuCollection.FjMenuCollection.FjMenuStyles.LB10)
			{
				radioButton_LargeButtonx10.Checked =true;
				radioButton_SmallButtonx17.Checked =false;
				radioButton_SmallButtonx10.Checked =false;
			}
			else if(this.FjMenuColl.MenuStyle == FjMenuCollection.FjMenuCollection.FjMenuStyles.SB17)
			{
				radioButton_SmallButtonx17.Checked=true;
				radioButton_LargeButtonx10.Checked =false;
				radioButton_SmallButtonx10.Checked =false;
			}
			else if(this.FjMenuColl.MenuStyle == FjMenuCollection.FjMenuCollection.FjMenuStyles.SB10)
			{
				radioButton_SmallButtonx10.Checked =true;
				radioButton_LargeButtonx10.Checked =false;
				radioButton_SmallButtonx17.Checked =false;
			}
			// CheckedChanged fires only when the state changes, and then checkBox1_CheckedChanged
			// calls SetModified(true).
			if(this.FjMenuColl.bAutoClose == true)
			{
				checkBox_AutoClose.Checked =true;
				}
			else
			{
				checkBox_AutoClose.Checked =false;	
			}
			if(this.FjMenuColl.bStartup == true)
			{
				checkBox_Startup.Checked =true;
			}
			else
			{
				checkBox_Startup.Checked =false;
			}

			// Clears any browsed path; the text change also raises textBox1_TextChanged.
			textBox1.Text=" ";
			button_Remove.Enabled =false;
			button_Details.Enabled =false;
			button_MoveUp.ImageIndex =3;
			button_MoveUp.Enabled =false;
			button_MoveDown.ImageIndex =2;
			button_MoveDown.Enabled=false;
			button_Add.Enabled=false;
			
			this.radioButton_SelectFromMenu.Enabled = true;
			this.radioButton_SelectFromBrowser.Enabled = true;
			radioButton_SelectFromBrowser.Checked =false;
			radioButton_SelectFromMenu.Checked =true;
			this.comboBox1.Enabled=true;
			// Clear also removes listView's columns, not only its items.
			listView.Clear();
			if(exeloaded==false)
			{
				LoadAppexes();
				exeloaded=true;
			}
			DisplayExes();	
			// Reset after the check boxes so loading never counts as saved.
			Saved = false;
			tabControl1.SelectedIndex = 0;
			this.comboBox1.Text=ini.IniReadValue("PelvitiaEdit_Form",	"SelectMenu_Option2.Text");
		}

		/// <summary>
		/// Rebuilds listView1 and listView2 from FjMenuColl using the same padding as
		/// FillMenuItems. It does not clear MenuimageList, so callers must clear it first or item i
		/// will not get image i.
		/// </summary>
		private void FillMenu1() 
		{
			this.listView1.Clear();
			this.listView2.Clear();
			
			foreach(CFjMenuItem item in FjMenuColl) {
				ListViewItem lvitem = new ListViewItem();
				lvitem.Text = item.ItemName;
				if(lvitem.Text.Length < 8) {
					lvitem.Text += "    ";
				}

				lvitem.SubItems.Add(item.ItemName);
				lvitem.Tag = item;
				lvitem.ImageIndex = this.MenuimageList.Images.Count;
				this.listView1.Items.Add(lvitem);

				ListViewItem lvitem2 = new ListViewItem();
				string s = "                                                ";
  			    StringBuilder sb = new StringBuilder(s); 
				sb.Insert(5, item.ItemName, 1);
				String s2 = sb.ToString();
				string final = s2.Substring(0,23);
				if(item.ItemName.Length > 18) 
				{
					lvitem2.Text = final + "...";
				}
				else
				{
					lvitem2.Text = final;
				}
				lvitem2.SubItems.Add(item.ItemName);	
				lvitem2.Tag = item;
				lvitem2.ImageIndex = this.MenuimageList.Images.Count;
			
				this.listView2.Items.Add(lvitem2);

				if(item.ItemSmallIcon != null) {
					this.MenuimageList.Images.Add(item.ItemSmallIcon);
				}
				else
				{
					this.MenuimageList.Images.Add(this.defaultIconList.Images[0]);
				}
			}
		}
		
		
		//Loads EXEs from specific folder.
		private void DisplayExes() 
		{
			// smallImageList is not cleared, so each call appends icons; indices stay valid
			// because each item takes the count just before its own icon is added.
			listView.Items.Clear();
			// Scans the programs folder on the first call only.
			if(exeloaded==false)
			{
				exeloaded = true;
				LoadAppexes();
			}

			foreach(Appexe exe in _appexelibrary.Appexes) {
				ListViewItem item = new ListViewItem();
				item.Text = exe.Name;
				item.SubItems.Add(exe.Name);
				item.Tag = exe;
				item.ImageIndex = smallImageList.Images.Count;
				if(exe.SmallImage != null) {
					smallImageList.Images.Add(exe.SmallImage);
				}
				else 
				{
					smallImageList.Images.Add(this.defaultIconList.Images[0]);
				}
				listView.Items.Add(item);
			}
		}

		/// <summary>
		/// Releases every loaded applet library once the form is closed.
		/// </summary>
		private void AppletViewerWindow_Closed(object sender, System.EventArgs e) {
			if(_appletLibraries != null) {
				foreach(AppletLibrary lib in _appletLibraries) {
					lib.Dispose();
				}
			}
		}

		private void listView1_SelectedIndexChanged(object sender, System.EventArgs e) {
			
		}

		private void listView1_DoubleClick(object sender, System.EventArgs e) {
			try {
				ListViewItem item = this.listView1.SelectedItems[0];
				if(item != null) {
					Applet applet = item.Tag as Applet;
					applet.Open();
				} 		
			}
			catch (System.Exception exception) {
				Trace.WriteLine(exception);
			}
		}

		/// <summary>
		/// Loads applet libraries from the system directory, then any extra .cpl files listed under
		/// the Cpls registry key, and finally the registry namespace items through
		/// LoadAppletsFromReg.
		/// </summary>
		private void LoadApplets() 
		{
			FileInfo libraryFile = null;
			IntPtr hWnd = this.Handle;
			_appletEngine = new AppletEngine();
			// The form handle is passed because the libraries are created against this window.
			FileInfo[] files = _appletEngine.FindAppletLibraries(Environment.SystemDirectory);
			_appletLibraries = _appletEngine.CreateApplets(files, this.Handle);
			
			// Each value under this key is a path to a Control Panel library.
			RegistryKey k = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Control Panel\Cpls");
			
			foreach(string s in k.GetValueNames())
			{
				string env = (string)k.GetValue(s) ;

				// As in LoadAppletsFromReg, '.' matches any character, so bare .cpl names and
				// System32 paths are skipped.
				if(!env.Contains(@"\")) 
				{
					Regex regex = new Regex(".cpl|.CPL");
					Match match = regex.Match(env);
					if(match.Success) 
					{
						continue; //do not add this one as AppletWrapper will take care of it.
					}
				}
				
				if(env.Contains(@"%SystemRoot%\System32\")) 
				{
					Regex regex = new Regex(".cpl|.CPL");
					Match match = regex.Match(env);
					if(match.Success) 
					{
						continue; //do not add this one as AppletWrapper will take care of it.
					}
				}

				// AddApplets returns the whole updated library list, which replaces the field.
				libraryFile = new FileInfo(env);
				_appletLibraries = _appletEngine.AddApplets(libraryFile, hWnd);
			}
			k.Close();
			// Registry namespace items are gathered last, into _ControlRegItems.
			LoadAppletsFromReg();
		}
					
			

		//Finds *.Appexe programs in certain folder.
		private void LoadAppexes() {
			// Find the common programs folder.
			int bufferLength = 260; // max characters of "_MAX_PATH" in the API
			// SHGetSpecialFolderPath writes the folder path into this buffer in place.
			StringBuilder receivingBuffer = new StringBuilder(bufferLength);
			Win32.SHGetSpecialFolderPath(IntPtr.Zero, receivingBuffer, 23, false);

			// Find all executable files in this folder.
			_appexelibrary = new AppexeLibrary(receivingBuffer.ToString());
		}

		private void groupBox1_Enter(object sender, System.EventArgs e) {
		
		}
		private void tabPage1_Click(object sender, System.EventArgs e) {
		
		}
		/// <summary>
		/// Browse button: the chosen path is put in textBox1, and textBox1_TextChanged then builds
		/// the library the Add button uses.
		/// </summary>
		private void button4_Click(object sender, System.EventArgs e) {
			
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.InitialDirectory = "C:\\" ;
			// A single filter entry shows both .exe and .cpl files.
			dialog.Filter = "exe files(*.exe);cpl files(*.cpl)|*.exe;*.cpl" ;
			dialog.FilterIndex = 1 ;
			dialog.RestoreDirectory = true ;

			if(dialog.ShowDialog() == DialogResult.OK)
			{
				string path =dialog.FileName;

				this.textBox1.Text = path;
			}
		}

		/// <summary>
		/// Exactly one selected candidate enables Add and disables the buttons that act on menu
		/// items, so only one side's actions are live.
		/// </summary>
		private void listView_SelectedIndexChanged(object sender, System.EventArgs e) {
			if (listView.SelectedItems.Count.Equals(1)) 
			{
				button_Add.Enabled = true;
				button_Remove.Enabled =false;
				button_Details.Enabled=false;
				button_MoveUp.Enabled=false;
				button_MoveUp.ImageIndex=3;
				button_MoveDown.ImageIndex=2;
				button_MoveDown.Enabled=false;	

			}
			else 
			{
				button_Add.Enabled = false;
			}
		}

		private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e) 
		{

			// Entry 1 shows programs; any other index, including -1 when nothing is selected,
			// shows applets.
			if (comboBox1.SelectedIndex == 1)
			{
				DisplayExes();
			}
			else
			{
				DisplayApplets();
			}


		}

		/// <summary>
		/// Menu mode: the path box and Browse are disabled and the source combo is enabled again.
		/// </summary>
		private void radioButton1_CheckedChanged(object sender, System.EventArgs e) {
			if (this.radioButton_SelectFromMenu.Checked) {
				this.button_Browse.Enabled = false;
				this.textBox1.Enabled = false;
				this.comboBox1.Enabled=true;
			}
		}

		/// <summary>
		/// Browser mode: the path box and Browse are enabled, and the source combo is blanked and
		/// disabled.
		/// </summary>
		private void radioButton2_CheckedChanged(object sender, System.EventArgs e) {
			if (this.radioButton_SelectFromBrowser.Checked) {
				this.button_Browse.Enabled = true;
				this.textBox1.Enabled = true;
				this.comboBox1.Text=" ";
				this.comboBox1.Enabled=false;
				// Emptying listView leaves no candidate selected for the menu path of Add.
				this.listView.Items.Clear();
			}		
		}

		/// <summary>
		/// These three style handlers set the style without testing Checked, so they also run when
		/// their button is unchecked.
		/// </summary>
		private void radioButton3_CheckedChanged(object sender, System.EventArgs e) {
			this.FjMenuColl.MenuStyle=FjMenuCollection.FjMenuCollection.FjMenuStyles.LB10;
		}

		private void radioButton4_CheckedChanged(object sender, System.EventArgs e) {
			this.FjMenuColl.MenuStyle = FjMenuCollection.FjMenuCollection.FjMenuStyles.SB17;
		}

		private void radioButton5_CheckedChanged(object sender, System.EventArgs e) {
			this.FjMenuColl.MenuStyle = FjMenuCollection.FjMenuCollection.FjMenuStyles.SB10;
		}

		/*
		*	Method	:	OnFormClosing
		*	Arg 1	:	FormClosingEventArgs, inherited from the class WinForm class
		*	returns :	void
		*	Description : asks for confirmation when the form is closed without saving; the warning texts are read from the ini file.
		*/
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			if(!this.Saved)
			{
				// The collection is marked unmodified before asking, so the flag is false even
				// when the user chooses to stay.
				FjMenuColl.SetModified(false);
				DialogResult result = MessageBox.Show(this.messageText, 
					this.messageHeading, 
					System.Windows.Forms.MessageBoxButtons.YesNo, 
					System.Windows.Forms.MessageBoxIcon.Question);
				if (result == System.Windows.Forms.DialogResult.Yes)
				{
					e.Cancel = false;
				}
				else
				{
					e.Cancel = true;
				}
			}
			
		}

		private void AppletViewerWindow_Load(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Cancel: Close goes through OnFormClosing, which asks for confirmation because Saved is
		/// still false.
		/// </summary>
		private void button6_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Add button. In menu mode it appends a menu item for each selected candidate; in browser
		/// mode it appends every program or applet from the browsed file. Afterwards both menu
		/// lists and MenuimageList are rebuilt from FjMenuColl, so what is shown comes from the
		/// collection.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			if(this.radioButton_SelectFromMenu.Checked) 
			{
				ListView.SelectedIndexCollection indices = this.listView.SelectedIndices;
				foreach(int index in indices)
				{
					ListViewItem item = new ListViewItem();
					// Names shorter than 12 characters get three trailing spaces in listView1.
					if(this.listView.Items[index].Text.Length < 12) 
					{
						item.Text = this.listView.Items[index].Text + "   ";
					}
					else
					{
						item.Text = this.listView.Items[index].Text;
					}
					
					// The candidate's icon is copied from smallImageList at the candidate's own
					// ImageIndex.
					int imgindex=(this.listView.Items[index].ImageIndex);
					item.SubItems.Add(this.listView.Items[index].SubItems[1].Name);
					item.ImageIndex = this.MenuimageList.Images.Count;
					
					ListViewItem item2 = new ListViewItem();
					string s = "                                                ";
					StringBuilder sb = new StringBuilder(s); 
					sb.Insert(5, this.listView.Items[index].Text, 1);
					String s2 = sb.ToString();
					string final = s2.Substring(0,23);
					if(this.listView.Items[index].Text.Length > 18) 
					{
						item2.Text = final + "...";
					}
					else
					{
						item2.Text = final;
					}
					item2.SubItems.Add(this.listView.Items[index].SubItems[1].Name);	
					item2.ImageIndex = this.MenuimageList.Images.Count;
			
					this.MenuimageList.Images.Add(this.smallImageList.Images[imgindex]);

					this.listView2.Items.Add(item2);
					this.listView1.Items.Add(item);

					CFjMenuItem fjitem = null;
					// In applet mode a failed cast to Applet means the Tag holds a ControlRegItem
					// from the registry.
					if(this.comboBox1.SelectedIndex == 0) 
					{
						try
						{
							Applet app = (Applet)this.listView.Items[index].Tag;
							fjitem = new CFjMenuItem(app);
						}
						catch(System.Exception)
						{
							ControlRegItem app = (ControlRegItem)this.listView.Items[index].Tag;
							fjitem = new CFjMenuItem(app);
						}
					}
					else
					{
						Appexe app = (Appexe)this.listView.Items[index].Tag;
						fjitem = new CFjMenuItem(app);
					}
					// ItemOrder is 1-based, so the new item becomes the last, e.g. 4 in a
					// collection of 3.
					fjitem.ItemOrder = FjMenuColl.Count+1;
					FjMenuColl.Add(fjitem);
					
				}
			}
			else if(this.radioButton_SelectFromBrowser.Checked & (this.textBox1.Text!=null))
			{
				if(File.Exists(textBox1.Text))
				{
					// Both patterns match anywhere in the path, with '.' as any character, and the
					// exe test runs first. For example, "C:\myexec\x.cpl" contains "yexe" and is
					// handled as an exe. A path matching neither, or one that does not load as an
					// applet library, adds nothing and shows no message.
					System.Text.RegularExpressions.Regex	regex1 = new Regex(".exe|.EXE");
					System.Text.RegularExpressions.Regex	regex2 = new Regex(".cpl|.CPL");
					Match match1 = regex1.Match(textBox1.Text);	
					Match match2 = regex2.Match(textBox1.Text);	
					if(match1.Success)
					{
						// Uses the library built when the path text last changed.
						foreach(Appexe exe in _browseLibrary.Appexes)
						{
							CFjMenuItem fexe = new CFjMenuItem(exe);
							fexe.ItemOrder = FjMenuColl.Count+1;
							FjMenuColl.Add(fexe);

							ListViewItem item1 = new ListViewItem();
							item1.Text = exe.Name ;
							item1.SubItems.Add(exe.Name);
							item1.Tag = exe;

							ListViewItem item2 = new ListViewItem();
							string s = "                                                ";
							StringBuilder sb = new StringBuilder(s); 
							sb.Insert(5, exe.Name, 1);
							String s2 = sb.ToString();
							string final = s2.Substring(0,23);
							if(exe.Name.Length > 18) 
							{
								item2.Text = final + "...";
							}
							else
							{
								item2.Text = final;
							}
							item2.SubItems.Add(exe.Name);	
							item2.Tag = exe;
							
							item1.ImageIndex = this.MenuimageList.Images.Count;
							item2.ImageIndex = this.MenuimageList.Images.Count;
							if(exe.SmallImage != null)
								this.MenuimageList.Images.Add(exe.SmallImage);
							else
								this.MenuimageList.Images.Add(this.defaultIconList.Images[0]);
							
							this.listView1.Items.Add(item1);
							this.listView2.Items.Add(item2);
						}
					}
					else if(match2.Success && this._cplbrowseLibrary != null)
					{
						// Runs only when the path loaded as an applet library; every applet in it
						// is added.
						foreach(Applet applet in this._cplbrowseLibrary.Applets)
						{
							CFjMenuItem fexe = new CFjMenuItem(applet);
							fexe.ItemOrder = FjMenuColl.Count+1;
							FjMenuColl.Add(fexe);

							ListViewItem item1 = new ListViewItem();
							
							item1.Text = applet.Name ;
							item1.SubItems.Add(applet.Name);
							item1.Tag = applet;
							
							ListViewItem item2 = new ListViewItem();
							string s = "                                                ";
							StringBuilder sb = new StringBuilder(s); 
							sb.Insert(5, applet.Name, 1);
							String s2 = sb.ToString();
							string final = s2.Substring(0,23);
							if(applet.Name.Length > 18) 
							{
								item2.Text = final + "...";
							}
							else
							{
								item2.Text = final;
							}
							item2.SubItems.Add(applet.Name);	
							item2.Tag = applet;
							
							item1.ImageIndex = this.MenuimageList.Images.Count;
							item2.ImageIndex = this.MenuimageList.Images.Count;
							this.MenuimageList.Images.Add(applet.SmallImage);
							
							this.listView1.Items.Add(item1);
							this.listView2.Items.Add(item2);			
						}
					}
				}
				else
				{
					MessageBox.Show(this.notFoundWarn, 
						this.messageHeading, 
						System.Windows.Forms.MessageBoxButtons.OK, 
						System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
			else
			{
				// Shown when neither mode is selected.
				MessageBox.Show(this.wrongTypeWarn, 
					this.messageHeading, 
					System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxIcon.Error);
			}
			this.button_Add.Enabled=false;
			this.button_Remove.Enabled=false;
			// Both lists are cleared before FillMenu1, and MenuimageList is cleared too so images
			// line up with items again.
			listView1.Clear();
			listView2.Clear();
			MenuimageList.Images.Clear();
			FillMenu1();
		}

		/// <summary>
		/// Remove button: drops each selected item from both lists and from FjMenuColl at the same
		/// index, which keeps them aligned; Remove is enabled only for a single selection.
		/// </summary>
		private void button2_Click(object sender, System.EventArgs e)
		{
			ListView.SelectedIndexCollection indices = this.listView1.SelectedIndices;
			foreach(int index in indices)
			{
				listView1.Items.RemoveAt(index);
				listView2.Items.RemoveAt(index);
				FjMenuColl.RemoveAt(index);
			}		
			// The rest are numbered 1..Count again, as ReorderItems expects, and the lists and
			// MenuimageList are rebuilt in step with the collection.
			int nOrder = 1;
			foreach(CFjMenuItem item in FjMenuColl)
				item.ItemOrder = nOrder++;
			this.MenuimageList.Images.Clear();
			this.FillMenu1();
			this.button_Remove.Enabled = (listView1.SelectedItems.Count >= 1);
			this.button_Add.Enabled=true;
			this.button_Remove.Enabled=false;
			button_Details.Enabled =false;
			button_MoveUp.Enabled =false;
			button_MoveUp.ImageIndex =3;
			button_MoveDown.ImageIndex =2;
			button_MoveDown.Enabled=false;	

		}

		private void listView2_SelectedIndexChanged(object sender, System.EventArgs e) 
		{
		}

		/// <summary>
		/// Ok: marks the collection modified and sets Saved so OnFormClosing closes without asking.
		/// </summary>
		private void button5_Click(object sender, System.EventArgs e)
		{
			this.FjMenuColl.SetModified(true);
			this.Saved = true;
			Close();
		}

		/// <summary>
		/// Mirrors the Auto Close box into the collection and marks it modified.
		/// </summary>
		private void checkBox1_CheckedChanged(object sender, System.EventArgs e) {
			if(this.checkBox_AutoClose.Checked) 
			{
				this.FjMenuColl.bAutoClose = true;
			}
			else
			{
				this.FjMenuColl.bAutoClose = false;
			}
			this.FjMenuColl.SetModified(true);
		}

		/// <summary>
		/// Mirrors the start-up box into the collection and marks it modified.
		/// </summary>
		private void checkBox2_CheckedChanged(object sender, System.EventArgs e) {
			if(this.checkBox_Startup.Checked) 
			{
				this.FjMenuColl.bStartup = true;
			}
			else
			{
				this.FjMenuColl.bStartup = false;
			}
			this.FjMenuColl.SetModified(true);

		}

		private void tabPage2_Click(object sender, System.EventArgs e) {
		
		}

		private void tabPage3_Click(object sender, System.EventArgs e) {
		
		}

		/// <summary>
		/// Details button: opens DiagR with captions from the ini section DetailForm and the shared
		/// collection, and on OK writes its file, name, parameters and working folder into each
		/// selected menu item.
		/// </summary>
		private void button3_Click(object sender, System.EventArgs e) {
			DiagR D = new DiagR();
			D.MyParentForm=this;
			D.Text = this.ini.IniReadValue("DetailForm", "Detail_Form.Text");
			D.button1.Text = this.ini.IniReadValue("DetailForm", "OK_Button.Text");
			D.button2.Text = this.ini.IniReadValue("DetailForm", "Cancel_Button.Text");
			D.label2.Text = this.ini.IniReadValue("DetailForm", "FileName_Label.Text");
			D.label3.Text = this.ini.IniReadValue("DetailForm", "ItemName_Label.Text");
			D.label4.Text = this.ini.IniReadValue("DetailForm", "CommandLine_Label.Text");
			D.label5.Text = this.ini.IniReadValue("DetailForm", "WorkingFolder_Label.Text");
			D.tabPage1.Text = this.ini.IniReadValue("DetailForm", "MenuItem_Tab.Text");
			if(this.FjMenuColl!=null)
			{
				D.FjMenuColl=FjMenuColl;
			}
			// DiagR_Load is called before ShowDialog, after FjMenuColl is assigned.
			D.DiagR_Load();
			if(D.ShowDialog()== DialogResult.OK)
			{
				string fullname="";
				// A name with no backslash is looked up in the system directory; "calc.exe" is
				// checked as the system directory plus "\calc.exe". ItemApp still gets the name as
				// typed.
				if(D.FileName.Contains("\\"))
				{
					fullname=D.FileName;
				}
				else
				{
					fullname = Environment.SystemDirectory + "\\" + D.FileName;
				}
				if(File.Exists(fullname))
				{
					ListView.SelectedIndexCollection indices = this.listView1.SelectedIndices;
					foreach(int index in indices)
					{
						CFjMenuItem menuitem =(CFjMenuItem) FjMenuColl[index];				
						// FjMenuColl[index] lines up with listView1's selected row because the
						// lists are built in collection order.
						menuitem.ItemApp=D.FileName;
						menuitem.ItemName=D.ItemName;
						menuitem.ItemParams=D.CmdLine;
						menuitem.WorkingDir=D.WrkFolder;
						
						this.listView1.Items[index].Text=D.ItemName;
						this.listView2.Items[index].Text=D.ItemName;
					}
				}
				else
				{
					MessageBox.Show(this.notFoundWarn, 
						this.messageHeading, 
						System.Windows.Forms.MessageBoxButtons.OK, 
						System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
			// The selection-based buttons are disabled whatever the dialog returns.
			button_Remove.Enabled =false;
			button_Details.Enabled =false;
			button_MoveUp.ImageIndex =3;
			button_MoveUp.Enabled =false;
			button_MoveDown.ImageIndex =2;
			button_MoveDown.Enabled=false;	
			
		}

		/// <summary>
		/// Runs on every change of the path text, so each keystroke that matches a pattern builds a
		/// new library.
		/// </summary>
		private void textBox1_TextChanged(object sender, System.EventArgs e)
		{
			System.Text.RegularExpressions.Regex	regex1 = new Regex(".exe|.EXE");
			System.Text.RegularExpressions.Regex	regex2 = new Regex(".cpl|.CPL");
			Match match1 = regex1.Match(textBox1.Text);	
			Match match2 = regex2.Match(textBox1.Text);	
			
			if(match1.Success)
			{
				// The exe test runs first, so a path matching both patterns is handled as a
				// program.
				_browseLibrary = new AppexeLibrary(textBox1.Text);

			}

			else if(match2.Success)
			{
				// The old applet library is released before it is replaced.
				if(this._cplbrowseLibrary != null)
					this._cplbrowseLibrary.Dispose();
				// A path that does not load as an applet library leaves no library, so Add adds
				// nothing for it.
				try
				{
					this._cplbrowseLibrary = new AppletLibrary(textBox1.Text,this.Handle);
				}
				catch(System.Exception)
				{
					this._cplbrowseLibrary = null;
				}
			}
			button_Remove.Enabled =false;
			button_Details.Enabled =false;
			button_MoveUp.Enabled =false;
			button_MoveUp.ImageIndex =3;
			button_MoveDown.ImageIndex =2;
			button_MoveDown.Enabled=false;
			// Add is enabled for any text; the Add handler checks that the file exists and has a
			// known type.
			button_Add.Enabled=true;
		}

		/// <summary>
		/// Applies the chosen colour to each menu item selected in listView2, then repaints so
		/// DrawItem shows the new swatch.
		/// </summary>
		private void imageComboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ListView.SelectedIndexCollection indices = this.listView2.SelectedIndices;
			foreach(int index in indices)
			{
				// Focus and selection are restored, so the row stays highlighted after the combo
				// has taken focus.
				listView2.Focus();
				listView2.Items[index].Selected=true;
				// Relies on listView2 rows matching FjMenuColl order.
				CFjMenuItem fexe = (CFjMenuItem) FjMenuColl[index];				
				// Combo positions 0 to 4 map to select_color_1 to select_color_5. Position 5, and -1 when nothing
				// is selected, fall to default_color.
				if(this.imageComboBox1.SelectedIndex ==0)
				{
					fexe.ItemColor=CFjMenuItem.FjMenuColors.select_color_1;
				}
				else if(this.imageComboBox1.SelectedIndex ==1)
				{
					fexe.ItemColor=CFjMenuItem.FjMenuColors.select_color_2;
				}
				else if(this.imageComboBox1.SelectedIndex ==2)
				{
					fexe.ItemColor=CFjMenuItem.FjMenuColors.select_color_3;
				}
				else if(this.imageComboBox1.SelectedIndex ==3)
				{
					fexe.ItemColor=CFjMenuItem.FjMenuColors.select_color_4;
				}
				else if(this.imageComboBox1.SelectedIndex ==4)
				{
					fexe.ItemColor=CFjMenuItem.FjMenuColors.select_color_5;
				}
				else
				{
					fexe.ItemColor=CFjMenuItem.FjMenuColors.default_color;
				}
				listView2.Refresh();
			}
		}

		/// <summary>
		/// Default: after confirmation, resets the collection through SetDefaults and closes
		/// without the unsaved-changes prompt.
		/// </summary>
		private void button7_Click(object sender, System.EventArgs e)
		{
			DialogResult result = MessageBox.Show(this.defaultWarn, 
				this.messageHeading, 
				System.Windows.Forms.MessageBoxButtons.YesNo, 
				System.Windows.Forms.MessageBoxIcon.Question);
			if (result == System.Windows.Forms.DialogResult.Yes)
			{
				this.Saved = true;
				this.FjMenuColl.SetDefaults();
				Close();
			}
		}

		/// <summary>
		/// One selected menu item enables Remove, Details and the move buttons and disables Add;
		/// anything else disables them again.
		/// </summary>
		private void listView1_SelectedIndexChanged_1(object sender, System.EventArgs e) {
			if(listView1.SelectedItems.Count.Equals(1)) 
			{
				button_Remove.Enabled =true;
				button_Details.Enabled =true;
				// Images 1 and 0 are the active up and down arrows; 3 and 2, used when disabled,
				// are the inactive ones.
				button_MoveUp.ImageIndex =1;
				button_MoveUp.Enabled =true;
				button_MoveDown.ImageIndex =0;
				button_MoveDown.Enabled=true;	
				button_Add.Enabled =false;

			}
			else 
			{
				button_Remove.Enabled=false;
				button_Details.Enabled =false;
				button_MoveUp.Enabled =false;
				button_MoveUp.ImageIndex =3;
				button_MoveDown.ImageIndex =2;
				button_MoveDown.Enabled=false;	
			}
		}

		private void listView2_MouseUp(object sender, MouseEventArgs e)
		{
			// x is fixed at 5, so a click anywhere across a row's height selects that row through
			// its left edge.
			ListViewItem item = listView2.GetItemAt(5, e.Y);
			
			if (item != null)
			{
				item.Selected = true;
				item.Focused =true;
			}
		}

			/// <summary>
			/// Paints each listView2 row: grey with a focus rectangle when selected, white
			/// otherwise, then the icon, the text and a colour swatch for the item's colour.
			/// </summary>
			private void listView2_DrawItem(object sender, DrawListViewItemEventArgs e)
			{
				
				if ((e.State & ListViewItemStates.Selected) != 0)
				{
					e.Graphics.FillRectangle(Brushes.LightGray, e.Bounds);
					e.DrawFocusRectangle();
				}
				else
				{
					e.Graphics.FillRectangle(Brushes.White, e.Bounds);
				}
				if (listView2.View != View.Details)
				{
					try
					{
						
						// Item index, image index and collection index are all the same, so a
						// rebuild out of step throws here and the catch below skips the rest of
						// the row.
						e.Graphics.DrawImage(MenuimageList.Images[e.ItemIndex], e.Bounds.X, e.Bounds.Y);
						e.DrawText();
						CFjMenuItem item = (CFjMenuItem) FjMenuColl[e.ItemIndex];
						if(item.ItemColor == CFjMenuItem.FjMenuColors.select_color_1)
						{
							// The swatch sits 140 pixels right of the row's left edge.
							// colorIconList slots 0 to 4 are select_color_1 to select_color_5 and slot 5 is
							// default_color, the same order as the colour combo's items, so the two lists
							// must change together.
							e.Graphics.DrawImage(this.colorIconList.Images[0], e.Bounds.X+140, e.Bounds.Y);
						}
						else if(item.ItemColor == CFjMenuItem.FjMenuColors.select_color_2)
						{
							e.Graphics.DrawImage(this.colorIconList.Images[1], e.Bounds.X+140, e.Bounds.Y);
						}
						else if(item.ItemColor == CFjMenuItem.FjMenuColors.select_color_3)
						{
							e.Graphics.DrawImage(this.colorIconList.Images[2], e.Bounds.X+140, e.Bounds.Y);
						}
						else if(item.ItemColor == CFjMenuItem.FjMenuColors.select_color_4)
						{
							e.Graphics.DrawImage(this.colorIconList.Images[3], e.Bounds.X+140, e.Bounds.Y);
						}
						else if(item.ItemColor == CFjMenuItem.FjMenuColors.select_color_5)
						{
							e.Graphics.DrawImage(this.colorIconList.Images[4], e.Bounds.X+140, e.Bounds.Y);
						}
						else
						{
							e.Graphics.DrawImage(this.colorIconList.Images[5], e.Bounds.X+140, e.Bounds.Y);
						}
					}
					catch(System.Exception)
					{
					}
				}
			}

			/// <summary>
			/// Draws subitems with the header's alignment, and negative numbers after the first
			/// column in red.
			/// </summary>
			private void listView2_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
			{
				TextFormatFlags flags = TextFormatFlags.Default;
				using (StringFormat sf = new StringFormat())
				{
					switch (e.Header.TextAlign)
					{
						case HorizontalAlignment.Center:
							sf.Alignment = StringAlignment.Center;
							flags = TextFormatFlags.HorizontalCenter;
							break;
						case HorizontalAlignment.Right:
							sf.Alignment = StringAlignment.Far;
							flags = TextFormatFlags.Right;
							break;
					}
					double value;
					// NumberStyles.Currency accepts forms such as "(5.00)" or "-5", which parse as
					// negative values.
					if (e.ColumnIndex > 0 &&
						double.TryParse(e.SubItem.Text, NumberStyles.Currency, NumberFormatInfo.CurrentInfo, out value) &&
						value < 0)
					{
						
						if ((e.ItemState & ListViewItemStates.Selected) == 0)
						{
							e.DrawBackground();
						}
						e.Graphics.DrawString(e.SubItem.Text, listView2.Font, Brushes.Red, e.Bounds, sf);
					}
					else
					{
						e.DrawText(flags);
					}
				}
			}

			/// <summary>
			/// Draws each column header's text in bold 10-point Helvetica over the default
			/// background, aligned like the header.
			/// </summary>
			private void listView2_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
			{
				
				using (StringFormat sf = new StringFormat())
				{
					switch (e.Header.TextAlign)
					{
						case HorizontalAlignment.Center:
							sf.Alignment = StringAlignment.Center;
							break;
						case HorizontalAlignment.Right:
							sf.Alignment = StringAlignment.Far;
							break;
					}
					e.DrawBackground();
					using (Font font = new Font("Helvetica", 10, FontStyle.Bold))
					{
						e.Graphics.DrawString(e.Header.Text, font, Brushes.Black, e.Bounds, sf);
					}
				}
			}
			/// <summary>
			/// An item whose Tag is null is repainted once and then tagged, so later moves over it
			/// do nothing; items built by FillMenu1 already carry a CFjMenuItem Tag.
			/// </summary>
			void listView2_MouseMove(object sender, MouseEventArgs e)
			{
				ListViewItem itemTouched = listView2.GetItemAt(e.X, e.Y);
			    if (itemTouched != null && itemTouched.Tag == null)
				{
					listView2.Invalidate(itemTouched.Bounds);
					itemTouched.Tag = "tagged";
				}
			}

			private void pictureBox1_Click(object sender, System.EventArgs e)
			{

			}

			/// <summary>
			/// Move Up: the first item only gets its selection back; any other item gets a copy
			/// with the order one above, ReorderItems places it, and the lists are rebuilt.
			/// </summary>
			private void button8_Click(object sender, System.EventArgs e)
			{
				ListView.SelectedIndexCollection indices = this.listView1.SelectedIndices;
				foreach(int index in indices)
				{
					if(index==0)
					{
						listView1.Focus();
						listView1.Items[index].Selected=true;
					}
					else
					{
						CFjMenuItem fexe = (CFjMenuItem) FjMenuColl[index];				
						CFjMenuItem newfexe= new CFjMenuItem(fexe);
						// Orders are 1-based, so the item at index 2 (order 3) gets order 2 and
						// then ends up selected at index 1.
						newfexe.ItemOrder = index;
						FjMenuColl.ReorderItems(fexe,newfexe);
						
						// The rebuild clears MenuimageList too, so images follow the new order.
						this.listView1.Clear();
						this.listView2.Clear();
						this.MenuimageList.Images.Clear();
						this.FillMenu1();
						listView1.Focus();
						this.listView1.Items[index-1].Selected=true;
						listView1.Items[index-1].EnsureVisible();
					}

				}
			}

			/// <summary>
			/// Move Down: the last item only gets its selection back; any other item gets a copy
			/// with the order one below, and the lists are rebuilt.
			/// </summary>
			private void button9_Click(object sender, System.EventArgs e)
			{
				ListView.SelectedIndexCollection indices = this.listView1.SelectedIndices;
				foreach(int index in indices)
				{
					if(index+1 >= FjMenuColl.Count)
					{
						listView1.Focus();
						listView1.Items[index].Selected=true;
					}
					else
					{
						CFjMenuItem fexe = (CFjMenuItem) FjMenuColl[index];				
						CFjMenuItem newfexe= new CFjMenuItem(fexe);
						// The item at index 1 (order 2) gets order 3 and is selected at index 2
						// afterwards.
						newfexe.ItemOrder = index + 2;
						FjMenuColl.ReorderItems(fexe,newfexe);
						
						this.listView1.Clear();
						this.listView2.Clear();
						this.MenuimageList.Images.Clear();
						this.FillMenu1();
						listView1.Focus();
						this.listView1.Items[index+1].Selected=true;
						listView1.Items[index+1].EnsureVisible();
					}
				}
			}

	

			private void groupBox1_Enter_1(object sender, System.EventArgs e) {
			
			}

	}
}
