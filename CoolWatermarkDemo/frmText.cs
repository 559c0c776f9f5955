using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using IXVONO.CoolWatermark;

namespace CoolWatermarkDemo
{
	/// <summary>
	/// The text, font and position settings that every text watermark dialog shares.
	/// </summary>
	public class frmText : System.Windows.Forms.Form
	{
		internal System.Windows.Forms.Label lbeTitle;
		internal System.Windows.Forms.Button btOK;
		internal System.Windows.Forms.Button btCancel;
		internal System.Windows.Forms.ColorDialog dlgColor;
		private System.Windows.Forms.Label label1;
		internal System.Windows.Forms.TextBox txtWatermark;
		private System.Windows.Forms.Label label2;
		internal System.Windows.Forms.ComboBox cboxFontFamily;
		internal System.Windows.Forms.ComboBox cboxFontSize;
		internal System.Windows.Forms.ComboBox cboxFontStyle;
		private System.Windows.Forms.Label label3;
		internal System.Windows.Forms.ComboBox cboxPositionStyle;
		private System.Windows.Forms.Label label4;
		internal System.Windows.Forms.TextBox txtPositionX;
		private System.Windows.Forms.Label label5;
		internal System.Windows.Forms.TextBox txtPositionY;
		private System.Windows.Forms.Label label6;
		internal System.Windows.Forms.TextBox txtSpacing;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmText()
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
			if( disposing )
			{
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
			this.lbeTitle = new System.Windows.Forms.Label();
			this.btOK = new System.Windows.Forms.Button();
			this.btCancel = new System.Windows.Forms.Button();
			this.dlgColor = new System.Windows.Forms.ColorDialog();
			this.label1 = new System.Windows.Forms.Label();
			this.txtWatermark = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cboxFontFamily = new System.Windows.Forms.ComboBox();
			this.cboxFontSize = new System.Windows.Forms.ComboBox();
			this.cboxFontStyle = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.cboxPositionStyle = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtPositionX = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txtPositionY = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.txtSpacing = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// lbeTitle
			// 
			this.lbeTitle.AutoSize = true;
			this.lbeTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbeTitle.Location = new System.Drawing.Point(16, 8);
			this.lbeTitle.Name = "lbeTitle";
			this.lbeTitle.Size = new System.Drawing.Size(96, 19);
			this.lbeTitle.TabIndex = 0;
			this.lbeTitle.Text = "Text";
			// 
			// btOK
			// 
			this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btOK.Location = new System.Drawing.Point(288, 176);
			this.btOK.Name = "btOK";
			this.btOK.TabIndex = 21;
			this.btOK.Text = "OK";
			// 
			// btCancel
			// 
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Location = new System.Drawing.Point(384, 176);
			this.btCancel.Name = "btCancel";
			this.btCancel.TabIndex = 22;
			this.btCancel.Text = "Cancel";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(16, 44);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(60, 14);
			this.label1.TabIndex = 1;
			this.label1.Text = "Watermark";
			// 
			// txtWatermark
			// 
			this.txtWatermark.Location = new System.Drawing.Point(96, 40);
			this.txtWatermark.Name = "txtWatermark";
			this.txtWatermark.Size = new System.Drawing.Size(368, 21);
			this.txtWatermark.TabIndex = 2;
			this.txtWatermark.Text = "CoolWatermark";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(16, 76);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(28, 14);
			this.label2.TabIndex = 3;
			this.label2.Text = "Font";
			// 
			// cboxFontFamily
			// 
			this.cboxFontFamily.Location = new System.Drawing.Point(96, 72);
			this.cboxFontFamily.Name = "cboxFontFamily";
			this.cboxFontFamily.Size = new System.Drawing.Size(160, 23);
			this.cboxFontFamily.TabIndex = 4;
			// 
			// cboxFontSize
			// 
			this.cboxFontSize.Items.AddRange(new object[] {
															  "8",
															  "12",
															  "16",
															  "24",
															  "36",
															  "48",
															  "72"});
			this.cboxFontSize.Location = new System.Drawing.Point(264, 72);
			this.cboxFontSize.Name = "cboxFontSize";
			this.cboxFontSize.Size = new System.Drawing.Size(56, 23);
			this.cboxFontSize.TabIndex = 5;
			this.cboxFontSize.Text = "24";
			// 
			// cboxFontStyle
			// 
			this.cboxFontStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboxFontStyle.Items.AddRange(new object[] {
															   "Regular",
															   "Bold",
															   "Italic",
															   "Bold Italic",
															   "Underline"});
			this.cboxFontStyle.Location = new System.Drawing.Point(328, 72);
			this.cboxFontStyle.Name = "cboxFontStyle";
			this.cboxFontStyle.Size = new System.Drawing.Size(136, 23);
			this.cboxFontStyle.TabIndex = 6;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(16, 108);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(46, 14);
			this.label3.TabIndex = 7;
			this.label3.Text = "Position";
			// 
			// cboxPositionStyle
			// 
			this.cboxPositionStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboxPositionStyle.Location = new System.Drawing.Point(96, 104);
			this.cboxPositionStyle.Name = "cboxPositionStyle";
			this.cboxPositionStyle.Size = new System.Drawing.Size(121, 23);
			this.cboxPositionStyle.TabIndex = 8;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(232, 108);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(12, 14);
			this.label4.TabIndex = 9;
			this.label4.Text = "X";
			// 
			// txtPositionX
			// 
			this.txtPositionX.Location = new System.Drawing.Point(248, 104);
			this.txtPositionX.Name = "txtPositionX";
			this.txtPositionX.Size = new System.Drawing.Size(40, 21);
			this.txtPositionX.TabIndex = 10;
			this.txtPositionX.Text = "0";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(296, 108);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(12, 14);
			this.label5.TabIndex = 11;
			this.label5.Text = "Y";
			// 
			// txtPositionY
			// 
			this.txtPositionY.Location = new System.Drawing.Point(312, 104);
			this.txtPositionY.Name = "txtPositionY";
			this.txtPositionY.Size = new System.Drawing.Size(40, 21);
			this.txtPositionY.TabIndex = 12;
			this.txtPositionY.Text = "0";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(16, 140);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(46, 14);
			this.label6.TabIndex = 13;
			this.label6.Text = "Spacing";
			// 
			// txtSpacing
			// 
			this.txtSpacing.Location = new System.Drawing.Point(96, 136);
			this.txtSpacing.Name = "txtSpacing";
			this.txtSpacing.Size = new System.Drawing.Size(40, 21);
			this.txtSpacing.TabIndex = 14;
			this.txtSpacing.Text = "0";
			// 
			// frmText
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(482, 210);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lbeTitle,
																		  this.label1,
																		  this.txtWatermark,
																		  this.label2,
																		  this.cboxFontFamily,
																		  this.cboxFontSize,
																		  this.cboxFontStyle,
																		  this.label3,
																		  this.cboxPositionStyle,
																		  this.label4,
																		  this.txtPositionX,
																		  this.label5,
																		  this.txtPositionY,
																		  this.label6,
																		  this.txtSpacing,
																		  this.btOK,
																		  this.btCancel});
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "frmText";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "CoolWatermark";
			this.Load += new System.EventHandler(this.frmText_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmText_Load(object sender, System.EventArgs e)
		{
			foreach(FontFamily family in FontFamily.Families)
			{
				cboxFontFamily.Items.Add(family.Name);
			}
			cboxFontFamily.Text=FontFamily.GenericSansSerif.Name;
			cboxFontStyle.SelectedIndex=0;

			//Initialize PositionStyle
			foreach(string s in System.Enum.GetNames(typeof(PositionStyle)))
			{
				cboxPositionStyle.Items.Add(s);
			}
			cboxPositionStyle.SelectedIndex=0;
		}
	}
}
