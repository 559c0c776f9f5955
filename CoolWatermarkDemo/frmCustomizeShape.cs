/*
 * Collects eight offsets in text boxes, an X and a Y for each corner, all starting at "0". The
 * form does no parsing or checking of its own, so whatever is typed reaches the caller as raw
 * strings read through the internal fields once the dialog closes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CoolWatermarkDemo
{
	/// <summary>
	/// Offsets added to the four corners of the text's box for the Customize shape.
	/// </summary>
	public class frmCustomizeShape : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Each corner has an X box at x 136 and a Y box at x 184, in the row whose label names
		/// that corner.
		/// </summary>
		internal System.Windows.Forms.TextBox txtLeftTopX;
		internal System.Windows.Forms.TextBox txtLeftTopY;
		private System.Windows.Forms.Label label2;
		internal System.Windows.Forms.TextBox txtRightTopX;
		internal System.Windows.Forms.TextBox txtRightTopY;
		private System.Windows.Forms.Label label3;
		internal System.Windows.Forms.TextBox txtLeftBottomX;
		internal System.Windows.Forms.TextBox txtLeftBottomY;
		private System.Windows.Forms.Label label4;
		internal System.Windows.Forms.TextBox txtRightBottomX;
		internal System.Windows.Forms.TextBox txtRightBottomY;
		/// <summary>
		/// Clicking either button sets the form's DialogResult to the button's value, which closes
		/// a modal dialog without any Click handler.
		/// </summary>
		internal System.Windows.Forms.Button btOK;
		internal System.Windows.Forms.Button btCancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmCustomizeShape()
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
			this.txtLeftTopX = new System.Windows.Forms.TextBox();
			this.txtLeftTopY = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtRightTopX = new System.Windows.Forms.TextBox();
			this.txtRightTopY = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtLeftBottomX = new System.Windows.Forms.TextBox();
			this.txtLeftBottomY = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtRightBottomX = new System.Windows.Forms.TextBox();
			this.txtRightBottomY = new System.Windows.Forms.TextBox();
			this.btOK = new System.Windows.Forms.Button();
			this.btCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(16, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 14);
			this.label1.TabIndex = 0;
			this.label1.Text = "Left Top (X, Y)";
			// 
			// txtLeftTopX
			// 
			this.txtLeftTopX.Location = new System.Drawing.Point(136, 16);
			this.txtLeftTopX.Name = "txtLeftTopX";
			this.txtLeftTopX.Size = new System.Drawing.Size(40, 21);
			this.txtLeftTopX.TabIndex = 1;
			this.txtLeftTopX.Text = "0";
			// 
			// txtLeftTopY
			// 
			this.txtLeftTopY.Location = new System.Drawing.Point(184, 16);
			this.txtLeftTopY.Name = "txtLeftTopY";
			this.txtLeftTopY.Size = new System.Drawing.Size(40, 21);
			this.txtLeftTopY.TabIndex = 2;
			this.txtLeftTopY.Text = "0";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(16, 52);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(72, 14);
			this.label2.TabIndex = 3;
			this.label2.Text = "Right Top (X, Y)";
			// 
			// txtRightTopX
			// 
			this.txtRightTopX.Location = new System.Drawing.Point(136, 48);
			this.txtRightTopX.Name = "txtRightTopX";
			this.txtRightTopX.Size = new System.Drawing.Size(40, 21);
			this.txtRightTopX.TabIndex = 4;
			this.txtRightTopX.Text = "0";
			// 
			// txtRightTopY
			// 
			this.txtRightTopY.Location = new System.Drawing.Point(184, 48);
			this.txtRightTopY.Name = "txtRightTopY";
			this.txtRightTopY.Size = new System.Drawing.Size(40, 21);
			this.txtRightTopY.TabIndex = 5;
			this.txtRightTopY.Text = "0";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(16, 84);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(72, 14);
			this.label3.TabIndex = 6;
			this.label3.Text = "Left Bottom (X, Y)";
			// 
			// txtLeftBottomX
			// 
			this.txtLeftBottomX.Location = new System.Drawing.Point(136, 80);
			this.txtLeftBottomX.Name = "txtLeftBottomX";
			this.txtLeftBottomX.Size = new System.Drawing.Size(40, 21);
			this.txtLeftBottomX.TabIndex = 7;
			this.txtLeftBottomX.Text = "0";
			// 
			// txtLeftBottomY
			// 
			this.txtLeftBottomY.Location = new System.Drawing.Point(184, 80);
			this.txtLeftBottomY.Name = "txtLeftBottomY";
			this.txtLeftBottomY.Size = new System.Drawing.Size(40, 21);
			this.txtLeftBottomY.TabIndex = 8;
			this.txtLeftBottomY.Text = "0";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(16, 116);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(72, 14);
			this.label4.TabIndex = 9;
			this.label4.Text = "Right Bottom (X, Y)";
			// 
			// txtRightBottomX
			// 
			this.txtRightBottomX.Location = new System.Drawing.Point(136, 112);
			this.txtRightBottomX.Name = "txtRightBottomX";
			this.txtRightBottomX.Size = new System.Drawing.Size(40, 21);
			this.txtRightBottomX.TabIndex = 10;
			this.txtRightBottomX.Text = "0";
			// 
			// txtRightBottomY
			// 
			this.txtRightBottomY.Location = new System.Drawing.Point(184, 112);
			this.txtRightBottomY.Name = "txtRightBottomY";
			this.txtRightBottomY.Size = new System.Drawing.Size(40, 21);
			this.txtRightBottomY.TabIndex = 11;
			this.txtRightBottomY.Text = "0";
			// 
			// btOK
			// 
			this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btOK.Location = new System.Drawing.Point(96, 152);
			this.btOK.Name = "btOK";
			this.btOK.TabIndex = 12;
			this.btOK.Text = "OK";
			// 
			// btCancel
			// 
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Location = new System.Drawing.Point(184, 152);
			this.btCancel.Name = "btCancel";
			this.btCancel.TabIndex = 13;
			this.btCancel.Text = "Cancel";
			// 
			// frmCustomizeShape
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(290, 186);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.label1,
																		  this.txtLeftTopX,
																		  this.txtLeftTopY,
																		  this.label2,
																		  this.txtRightTopX,
																		  this.txtRightTopY,
																		  this.label3,
																		  this.txtLeftBottomX,
																		  this.txtLeftBottomY,
																		  this.label4,
																		  this.txtRightBottomX,
																		  this.txtRightBottomY,
																		  this.btOK,
																		  this.btCancel});
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "frmCustomizeShape";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Customize Shape";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
