/*
 * Asks for the width, height and colour of a new image. Width and height are free text that
 * defaults to 640 and 480. The colour is held only as btColor's BackColor, which starts white and
 * is replaced when the user accepts the ColorDialog.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CoolWatermarkDemo
{
	/// <summary>
	/// Size and background colour of a new blank image.
	/// </summary>
	public class frmNew : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// The text is not parsed here, so empty or non-numeric input reaches whoever reads it.
		/// </summary>
		internal System.Windows.Forms.TextBox txtWidth;
		private System.Windows.Forms.Label label2;
		internal System.Windows.Forms.TextBox txtHeight;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// A flat swatch with no text, whose BackColor is the chosen colour.
		/// </summary>
		internal System.Windows.Forms.Button btColor;
		private System.Windows.Forms.ColorDialog dlgColor;
		internal System.Windows.Forms.Button btOK;
		internal System.Windows.Forms.Button btCancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmNew()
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
			this.label1 = new System.Windows.Forms.Label();
			this.txtWidth = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtHeight = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.btColor = new System.Windows.Forms.Button();
			this.dlgColor = new System.Windows.Forms.ColorDialog();
			this.btOK = new System.Windows.Forms.Button();
			this.btCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(16, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(36, 14);
			this.label1.TabIndex = 0;
			this.label1.Text = "Width";
			// 
			// txtWidth
			// 
			this.txtWidth.Location = new System.Drawing.Point(80, 16);
			this.txtWidth.Name = "txtWidth";
			this.txtWidth.Size = new System.Drawing.Size(56, 21);
			this.txtWidth.TabIndex = 1;
			this.txtWidth.Text = "640";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(16, 52);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(40, 14);
			this.label2.TabIndex = 2;
			this.label2.Text = "Height";
			// 
			// txtHeight
			// 
			this.txtHeight.Location = new System.Drawing.Point(80, 48);
			this.txtHeight.Name = "txtHeight";
			this.txtHeight.Size = new System.Drawing.Size(56, 21);
			this.txtHeight.TabIndex = 3;
			this.txtHeight.Text = "480";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(16, 84);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(36, 14);
			this.label3.TabIndex = 4;
			this.label3.Text = "Color";
			// 
			// btColor
			// 
			this.btColor.BackColor = System.Drawing.Color.White;
			this.btColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btColor.Location = new System.Drawing.Point(80, 80);
			this.btColor.Name = "btColor";
			this.btColor.Size = new System.Drawing.Size(24, 23);
			this.btColor.TabIndex = 5;
			this.btColor.Click += new System.EventHandler(this.btColor_Click);
			// 
			// btOK
			// 
			this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btOK.Location = new System.Drawing.Point(16, 120);
			this.btOK.Name = "btOK";
			this.btOK.TabIndex = 6;
			this.btOK.Text = "OK";
			// 
			// btCancel
			// 
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Location = new System.Drawing.Point(104, 120);
			this.btCancel.Name = "btCancel";
			this.btCancel.TabIndex = 7;
			this.btCancel.Text = "Cancel";
			// 
			// frmNew
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(194, 154);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.label1,
																		  this.txtWidth,
																		  this.label2,
																		  this.txtHeight,
																		  this.label3,
																		  this.btColor,
																		  this.btOK,
																		  this.btCancel});
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "frmNew";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "New";
			this.ResumeLayout(false);

		}
		#endregion

		private void btColor_Click(object sender, System.EventArgs e)
		{
			// Only an OK result changes the swatch, so cancelling keeps the earlier colour. The
			// same dialog instance is reused, so it reopens on the last colour picked.
			if(dlgColor.ShowDialog()==DialogResult.OK)
			{
				btColor.BackColor=dlgColor.Color;
			}
		}
	}
}
