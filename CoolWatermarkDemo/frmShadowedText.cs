/*
 * Adds a shadow group to the frmText layout, with X and Y offset boxes that default to "3" and a
 * colour swatch that starts Silver. Clicking the swatch opens dlgColor, which comes from frmText.
 * An accepted colour is copied into the swatch's BackColor, and that is where the chosen shadow
 * colour is kept.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CoolWatermarkDemo
{
	/// <summary>
	/// Summary description for frmShadowedText.
	/// </summary>
	public class frmShadowedText : CoolWatermarkDemo.frmText
	{
		private System.Windows.Forms.GroupBox groupBox1;
		internal System.Windows.Forms.Button btColor;
		private System.Windows.Forms.Label label7;
		/// <summary>
		/// The offsets stay strings, and nothing here checks that they are numbers.
		/// </summary>
		internal System.Windows.Forms.TextBox txtOffsetY;
		internal System.Windows.Forms.TextBox txtOffsetX;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public frmShadowedText()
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
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btColor = new System.Windows.Forms.Button();
			this.label7 = new System.Windows.Forms.Label();
			this.txtOffsetY = new System.Windows.Forms.TextBox();
			this.txtOffsetX = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btOK
			// 
			this.btOK.Location = new System.Drawing.Point(288, 256);
			this.btOK.Visible = true;
			// 
			// btCancel
			// 
			this.btCancel.Location = new System.Drawing.Point(384, 256);
			this.btCancel.Visible = true;
			// 
			// lbeTitle
			// 
			this.lbeTitle.Size = new System.Drawing.Size(124, 19);
			this.lbeTitle.Text = "Shadowed Text";
			this.lbeTitle.Visible = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.btColor,
																					this.label7,
																					this.txtOffsetY,
																					this.txtOffsetX,
																					this.label2,
																					this.label1});
			this.groupBox1.Location = new System.Drawing.Point(17, 184);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(448, 63);
			this.groupBox1.TabIndex = 24;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Shadow Configuration";
			// 
			// btColor
			// 
			this.btColor.BackColor = System.Drawing.Color.Silver;
			this.btColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btColor.Location = new System.Drawing.Point(281, 24);
			this.btColor.Name = "btColor";
			this.btColor.Size = new System.Drawing.Size(24, 23);
			this.btColor.TabIndex = 5;
			this.btColor.Click += new System.EventHandler(this.btColor_Click);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(193, 30);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(82, 14);
			this.label7.TabIndex = 4;
			this.label7.Text = "Shadow Color";
			// 
			// txtOffsetY
			// 
			this.txtOffsetY.Location = new System.Drawing.Point(153, 24);
			this.txtOffsetY.Name = "txtOffsetY";
			this.txtOffsetY.Size = new System.Drawing.Size(32, 21);
			this.txtOffsetY.TabIndex = 3;
			this.txtOffsetY.Text = "3";
			// 
			// txtOffsetX
			// 
			this.txtOffsetX.Location = new System.Drawing.Point(65, 24);
			this.txtOffsetX.Name = "txtOffsetX";
			this.txtOffsetX.Size = new System.Drawing.Size(32, 21);
			this.txtOffsetX.TabIndex = 2;
			this.txtOffsetX.Text = "3";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(105, 30);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(49, 14);
			this.label2.TabIndex = 1;
			this.label2.Text = "Offset Y";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(11, 30);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(49, 14);
			this.label1.TabIndex = 0;
			this.label1.Text = "Offset X";
			// 
			// frmShadowedText
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(482, 290);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lbeTitle,
																		  this.btCancel,
																		  this.btOK,
																		  this.groupBox1});
			this.Name = "frmShadowedText";
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void btColor_Click(object sender, System.EventArgs e)
		{
			// Cancelling leaves the swatch at its earlier colour.
			if(dlgColor.ShowDialog()==DialogResult.OK)
			{
				btColor.BackColor=dlgColor.Color;
			}
		}
	}
}
