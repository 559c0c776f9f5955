/*
 * Shows a fixed title plus the watermark library's version name and version number, both read at
 * load time from a Writer that is created only for that purpose and disposed straight afterwards.
 * The OK button carries DialogResult.OK, so a form opened with ShowDialog closes and returns OK
 * when it is clicked.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CoolWatermarkDemo
{
	/// <summary>
	/// The program's name and the version of the watermark component.
	/// </summary>
	public class frmAbout : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lbeName;
		private System.Windows.Forms.Label lbeVersionName;
		private System.Windows.Forms.Label lbeVersion;
		internal System.Windows.Forms.Button btOK;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmAbout()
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
			// base.Dispose runs on every call, while components is released only when disposing is
			// true.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lbeName = new System.Windows.Forms.Label();
			this.lbeVersionName = new System.Windows.Forms.Label();
			this.lbeVersion = new System.Windows.Forms.Label();
			this.btOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbeName
			// 
			this.lbeName.AutoSize = true;
			this.lbeName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbeName.Location = new System.Drawing.Point(16, 16);
			this.lbeName.Name = "lbeName";
			this.lbeName.Size = new System.Drawing.Size(160, 19);
			this.lbeName.TabIndex = 0;
			this.lbeName.Text = "CoolWatermark Demo";
			// 
			// lbeVersionName
			// 
			this.lbeVersionName.AutoSize = true;
			this.lbeVersionName.Location = new System.Drawing.Point(16, 48);
			this.lbeVersionName.Name = "lbeVersionName";
			this.lbeVersionName.Size = new System.Drawing.Size(200, 14);
			this.lbeVersionName.TabIndex = 1;
			// 
			// lbeVersion
			// 
			this.lbeVersion.AutoSize = true;
			this.lbeVersion.Location = new System.Drawing.Point(16, 72);
			this.lbeVersion.Name = "lbeVersion";
			this.lbeVersion.Size = new System.Drawing.Size(200, 14);
			this.lbeVersion.TabIndex = 2;
			// 
			// btOK
			// 
			this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btOK.Location = new System.Drawing.Point(184, 104);
			this.btOK.Name = "btOK";
			this.btOK.TabIndex = 3;
			this.btOK.Text = "OK";
			// 
			// frmAbout
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(274, 138);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lbeName,
																		  this.lbeVersionName,
																		  this.lbeVersion,
																		  this.btOK});
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "frmAbout";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About";
			this.Load += new System.EventHandler(this.frmAbout_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmAbout_Load(object sender, System.EventArgs e)
		{
			IXVONO.CoolWatermark.Writer writer = new IXVONO.CoolWatermark.Writer();
			lbeVersionName.Text = writer.GetVersionName;
			// GetVersion is turned into text with ToString and prefixed, so the label reads
			// "Version " followed by that value.
			lbeVersion.Text = "Version " + writer.GetVersion.ToString();
			writer.Dispose();
		}
	}
}
