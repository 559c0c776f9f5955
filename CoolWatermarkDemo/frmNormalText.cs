using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CoolWatermarkDemo
{
	/// <summary>
	/// Summary description for frmNormalText.
	/// </summary>
	public class frmNormalText : CoolWatermarkDemo.frmText
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public frmNormalText()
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
			this.SuspendLayout();
			// 
			// lbeTitle
			// 
			this.lbeTitle.Size = new System.Drawing.Size(100, 19);
			this.lbeTitle.Text = "Normal Text";
			// 
			// frmNormalText
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(482, 210);
			this.Name = "frmNormalText";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
