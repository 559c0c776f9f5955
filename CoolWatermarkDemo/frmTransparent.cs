/*
 * A text-options dialog, inheriting from frmText, adds an opacity slider (0–100, starting at 100)
 * with a label. The designer code moves and shows the inherited OK and Cancel buttons and title.
 * Moving the slider only rewrites the label text.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using IXVONO.CoolWatermark;

namespace CoolWatermarkDemo
{
	/// <summary>
	/// Summary description for frmTransparent.
	/// </summary>
	public class frmTransparent : CoolWatermarkDemo.frmText
	{
		private System.Windows.Forms.Label lbeOpacity;
		/// <summary>
		/// Internal, so other code in the assembly can read the chosen opacity.
		/// </summary>
		internal System.Windows.Forms.TrackBar trackOpacity;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public frmTransparent()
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
			this.lbeOpacity = new System.Windows.Forms.Label();
			this.trackOpacity = new System.Windows.Forms.TrackBar();
			((System.ComponentModel.ISupportInitialize)(this.trackOpacity)).BeginInit();
			this.SuspendLayout();
			// 
			// btOK
			// 
			this.btOK.Location = new System.Drawing.Point(288, 232);
			this.btOK.Visible = true;
			// 
			// btCancel
			// 
			this.btCancel.Location = new System.Drawing.Point(384, 232);
			this.btCancel.Visible = true;
			// 
			// lbeTitle
			// 
			this.lbeTitle.Size = new System.Drawing.Size(140, 19);
			this.lbeTitle.Text = "Transparent Text";
			this.lbeTitle.Visible = true;
			// 
			// lbeOpacity
			// 
			this.lbeOpacity.AutoSize = true;
			this.lbeOpacity.Location = new System.Drawing.Point(24, 200);
			this.lbeOpacity.Name = "lbeOpacity";
			this.lbeOpacity.Size = new System.Drawing.Size(78, 14);
			this.lbeOpacity.TabIndex = 23;
			this.lbeOpacity.Text = "Opacity - 100";
			// 
			// trackOpacity
			// 
			this.trackOpacity.Location = new System.Drawing.Point(104, 192);
			this.trackOpacity.Maximum = 100;
			this.trackOpacity.Name = "trackOpacity";
			this.trackOpacity.Size = new System.Drawing.Size(360, 42);
			this.trackOpacity.TabIndex = 24;
			this.trackOpacity.TickFrequency = 10;
			this.trackOpacity.Value = 100;
			this.trackOpacity.Scroll += new System.EventHandler(this.trackOpacity_Scroll);
			// 
			// frmTransparent
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(482, 266);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lbeTitle,
																		  this.btCancel,
																		  this.btOK,
																		  this.trackOpacity,
																		  this.lbeOpacity});
			this.Name = "frmTransparent";
			((System.ComponentModel.ISupportInitialize)(this.trackOpacity)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void trackOpacity_Scroll(object sender, System.EventArgs e)
		{
			// For example, a slider value of 40 shows "Opacity - 40".
			lbeOpacity.Text="Opacity - " + trackOpacity.Value.ToString();
		}
	}
}
