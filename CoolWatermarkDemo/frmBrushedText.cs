/*
 * Shows a dialog for picking a brush style, the Border and Hollow flags and two colours, placed
 * below the Ok, Cancel and title controls that frmText supplies. The constructor builds the
 * controls. Load fills the style list from the BrushStyle enum and writes each colour button's hex
 * label. Each colour button opens the inherited dlgColor, and on OK it stores the pick as its own
 * BackColor and rewrites its label. The chosen values live only in the controls, which are
 * internal so other code in the assembly can read them.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using IXVONO.CoolWatermark;

namespace CoolWatermarkDemo
{
	/// <summary>
	/// Summary description for frmBrushedText.
	/// </summary>
	public class frmBrushedText : CoolWatermarkDemo.frmText
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Filled with the BrushStyle names at Load; the selected text is a name, not an enum
		/// value.
		/// </summary>
		internal System.Windows.Forms.ComboBox cboxBrushStyle;
		internal System.Windows.Forms.CheckBox chkBorder;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// The first colour exists only as this button's BackColor, which starts black.
		/// </summary>
		internal System.Windows.Forms.Button btColor1;
		internal System.Windows.Forms.Button btColor2;
		/// <summary>
		/// Shows btColor1's colour in hex; the designer's "label7" is replaced at Load.
		/// </summary>
		private System.Windows.Forms.Label lbeColor1;
		private System.Windows.Forms.Label lbeColor2;
		internal System.Windows.Forms.CheckBox chkHollow;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// The frmText constructor runs first, so btOK, btCancel and lbeTitle exist for
		/// InitializeComponent to move and show.
		/// </summary>
		public frmBrushedText()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are disposed only on an explicit Dispose call, not from the
			// finalizer.
			if( disposing )
			{
				// InitializeComponent never assigns components, so it stays null and this branch
				// skips the call.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.cboxBrushStyle = new System.Windows.Forms.ComboBox();
			this.chkBorder = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.btColor1 = new System.Windows.Forms.Button();
			this.btColor2 = new System.Windows.Forms.Button();
			this.lbeColor1 = new System.Windows.Forms.Label();
			this.lbeColor2 = new System.Windows.Forms.Label();
			this.chkHollow = new System.Windows.Forms.CheckBox();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btOK
			// 
			this.btOK.Location = new System.Drawing.Point(288, 288);
			this.btOK.Visible = true;
			// 
			// btCancel
			// 
			this.btCancel.Location = new System.Drawing.Point(384, 288);
			this.btCancel.Visible = true;
			// 
			// lbeTitle
			// 
			this.lbeTitle.Size = new System.Drawing.Size(186, 19);
			this.lbeTitle.Text = "Specialized Brush Text";
			this.lbeTitle.Visible = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.chkHollow,
																					this.lbeColor2,
																					this.lbeColor1,
																					this.btColor2,
																					this.btColor1,
																					this.label2,
																					this.chkBorder,
																					this.cboxBrushStyle,
																					this.label1});
			this.groupBox1.Location = new System.Drawing.Point(16, 184);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(448, 88);
			this.groupBox1.TabIndex = 23;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Brush";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(16, 29);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 14);
			this.label1.TabIndex = 0;
			this.label1.Text = "BrushStyle";
			// 
			// cboxBrushStyle
			// 
			this.cboxBrushStyle.Location = new System.Drawing.Point(88, 24);
			this.cboxBrushStyle.Name = "cboxBrushStyle";
			this.cboxBrushStyle.Size = new System.Drawing.Size(121, 23);
			this.cboxBrushStyle.TabIndex = 1;
			// 
			// chkBorder
			// 
			this.chkBorder.Checked = true;
			this.chkBorder.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkBorder.Location = new System.Drawing.Point(224, 24);
			this.chkBorder.Name = "chkBorder";
			this.chkBorder.Size = new System.Drawing.Size(80, 24);
			this.chkBorder.TabIndex = 2;
			this.chkBorder.Text = "Border";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(16, 56);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(40, 14);
			this.label2.TabIndex = 3;
			this.label2.Text = "Colors";
			// 
			// btColor1
			// 
			this.btColor1.BackColor = System.Drawing.Color.Black;
			this.btColor1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btColor1.Location = new System.Drawing.Point(88, 51);
			this.btColor1.Name = "btColor1";
			this.btColor1.Size = new System.Drawing.Size(24, 23);
			this.btColor1.TabIndex = 4;
			this.btColor1.Click += new System.EventHandler(this.btColor1_Click);
			// 
			// btColor2
			// 
			this.btColor2.BackColor = System.Drawing.Color.White;
			this.btColor2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btColor2.Location = new System.Drawing.Point(192, 51);
			this.btColor2.Name = "btColor2";
			this.btColor2.Size = new System.Drawing.Size(24, 23);
			this.btColor2.TabIndex = 5;
			this.btColor2.Click += new System.EventHandler(this.btColor2_Click);
			// 
			// lbeColor1
			// 
			this.lbeColor1.AutoSize = true;
			this.lbeColor1.Location = new System.Drawing.Point(118, 56);
			this.lbeColor1.Name = "lbeColor1";
			this.lbeColor1.Size = new System.Drawing.Size(37, 14);
			this.lbeColor1.TabIndex = 6;
			this.lbeColor1.Text = "label7";
			// 
			// lbeColor2
			// 
			this.lbeColor2.AutoSize = true;
			this.lbeColor2.Location = new System.Drawing.Point(224, 56);
			this.lbeColor2.Name = "lbeColor2";
			this.lbeColor2.Size = new System.Drawing.Size(37, 14);
			this.lbeColor2.TabIndex = 7;
			this.lbeColor2.Text = "label7";
			// 
			// chkHollow
			// 
			this.chkHollow.Location = new System.Drawing.Point(320, 24);
			this.chkHollow.Name = "chkHollow";
			this.chkHollow.TabIndex = 8;
			this.chkHollow.Text = "Hollow";
			// 
			// frmBrushedText
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(482, 322);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lbeTitle,
																		  this.btCancel,
																		  this.btOK,
																		  this.groupBox1});
			this.Name = "frmBrushedText";
			this.Load += new System.EventHandler(this.frmBrushedText_Load);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmBrushedText_Load(object sender, System.EventArgs e)
		{
			//Initialize Brush
			foreach(string s in System.Enum.GetNames(typeof(BrushStyle)))
			{
				cboxBrushStyle.Items.Add(s);
			}
			// Throws if BrushStyle has no names; index 0 is the name with the lowest enum value.
			cboxBrushStyle.SelectedIndex=0;
			// Hex digits are unpadded, so the designer's black shows as "000" and white as
			// "FFFFFF".
			lbeColor1.Text=btColor1.BackColor.R.ToString("X") +
				btColor1.BackColor.G.ToString("X") +
				btColor1.BackColor.B.ToString("X");
			// The second colour follows the same format.
			lbeColor2.Text=btColor2.BackColor.R.ToString("X") +
				btColor2.BackColor.G.ToString("X") +
				btColor2.BackColor.B.ToString("X");
		}

		private void btColor1_Click(object sender, System.EventArgs e)
		{
			// Cancelling keeps the previous colour and label text.
			if(dlgColor.ShowDialog()==DialogResult.OK)
			{
				btColor1.BackColor=dlgColor.Color;
				lbeColor1.Text=btColor1.BackColor.R.ToString("X") +
					btColor1.BackColor.G.ToString("X") +
					btColor1.BackColor.B.ToString("X");
			}
		}

		/// <summary>
		/// Mirrors btColor1_Click for the second colour and uses the same dlgColor.
		/// </summary>
		private void btColor2_Click(object sender, System.EventArgs e)
		{
			if(dlgColor.ShowDialog()==DialogResult.OK)
			{
				btColor2.BackColor=dlgColor.Color;
				// For example, pure red (255, 0, 0) is written as "FF00", because each zero
				// becomes a single digit.
				lbeColor2.Text=btColor2.BackColor.R.ToString("X") +
					btColor2.BackColor.G.ToString("X") +
					btColor2.BackColor.B.ToString("X");
			}
		}
	}
}
