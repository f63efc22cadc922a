/*
 * A details form that copies the file, name, command line and working folder of the item selected
 * in MyParentForm.listView1 into four text boxes, and hands the box texts back through four
 * read-only properties. A caller must set MyParentForm and FjMenuColl before calling DiagR_Load,
 * which indexes FjMenuColl with each selected list index. The OK and Cancel buttons carry those
 * dialog results and are bound to Enter and Esc.
 */
using System;
using System.Windows.Forms;
using FjMenuCollection;

namespace AppletEngine
{
	/// <summary>
	/// Details dialog: shows and edits the file, name, command line and working folder of the
	/// item selected in the settings dialog's menu list.
	/// </summary>
	public class DiagR : System.Windows.Forms.Form
	{
		public AppletViewerWindow MyParentForm;
		public FjMenuCollection.FjMenuCollection FjMenuColl;

		private System.Windows.Forms.TabControl tabControl1;
		public System.Windows.Forms.TabPage tabPage1;
		public System.Windows.Forms.Label label2;
		public System.Windows.Forms.Label label3;
		public System.Windows.Forms.Label label4;
		public System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.TextBox textBox3;
		private System.Windows.Forms.TextBox textBox4;
		public System.Windows.Forms.Button button1;
		public System.Windows.Forms.Button button2;

		public DiagR()
		{
			InitializeComponent();
		}

		/// <summary>
		/// These return the current box text, which is the item's loaded value unless the user has
		/// typed over it.
		/// </summary>
		public string FileName { get { return this.textBox1.Text; } }
		public string ItemName { get { return this.textBox2.Text; } }
		public string CmdLine { get { return this.textBox3.Text; } }
		public string WrkFolder { get { return this.textBox4.Text; } }

		/// <summary>
		/// Fills the boxes from the item selected in the parent's menu list, whose index is the
		/// item's index in FjMenuColl.
		/// </summary>
		public void DiagR_Load()
		{
			// The list index is used directly as the FjMenuColl index, so the list must keep the
			// collection's order. With several items selected, each pass overwrites the boxes and
			// the last one wins; with none selected, the boxes keep their text.
			foreach(int index in MyParentForm.listView1.SelectedIndices)
			{
				CFjMenuItem item = (CFjMenuItem)FjMenuColl[index];
				this.textBox1.Text = item.ItemApp;
				this.textBox2.Text = item.ItemName;
				this.textBox3.Text = item.ItemParams;
				this.textBox4.Text = item.WorkingDir;
			}
		}

		#region  InitializeComponent
		private void InitializeComponent()
		{
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.textBox3 = new System.Windows.Forms.TextBox();
			this.textBox4 = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Location = new System.Drawing.Point(11, 11);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(400, 190);
			this.tabControl1.TabIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.label2);
			this.tabPage1.Controls.Add(this.textBox1);
			this.tabPage1.Controls.Add(this.label3);
			this.tabPage1.Controls.Add(this.textBox2);
			this.tabPage1.Controls.Add(this.label4);
			this.tabPage1.Controls.Add(this.textBox3);
			this.tabPage1.Controls.Add(this.label5);
			this.tabPage1.Controls.Add(this.textBox4);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Menu Item";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(12, 18);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(110, 20);
			this.label2.Text = "File name";
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(128, 15);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(250, 24);
			this.textBox1.TabIndex = 1;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(12, 53);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(110, 20);
			this.label3.Text = "Item name";
			// 
			// textBox2
			// 
			this.textBox2.Location = new System.Drawing.Point(128, 50);
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new System.Drawing.Size(250, 24);
			this.textBox2.TabIndex = 2;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(12, 88);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(110, 20);
			this.label4.Text = "Command line";
			// 
			// textBox3
			// 
			this.textBox3.Location = new System.Drawing.Point(128, 85);
			this.textBox3.Name = "textBox3";
			this.textBox3.Size = new System.Drawing.Size(250, 24);
			this.textBox3.TabIndex = 3;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(12, 123);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(110, 20);
			this.label5.Text = "Working folder";
			// 
			// textBox4
			// 
			this.textBox4.Location = new System.Drawing.Point(128, 120);
			this.textBox4.Name = "textBox4";
			this.textBox4.Size = new System.Drawing.Size(250, 24);
			this.textBox4.TabIndex = 4;
			// 
			// button1
			// 
			this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button1.Location = new System.Drawing.Point(255, 212);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 1;
			this.button1.Text = "OK";
			this.button1.UseVisualStyleBackColor = true;
			// 
			// button2
			// 
			this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button2.Location = new System.Drawing.Point(336, 212);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(75, 23);
			this.button2.TabIndex = 2;
			this.button2.Text = "Cancel";
			this.button2.UseVisualStyleBackColor = true;
			// 
			// DiagR
			// 
			this.AcceptButton = this.button1;
			this.CancelButton = this.button2;
			this.ClientSize = new System.Drawing.Size(422, 246);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.button2);
			this.Font = new System.Drawing.Font("Lucida Sans Unicode", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DiagR";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Details";
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
