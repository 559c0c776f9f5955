/*
 * Extends the shared frmText layout with a filter group made of an EffectStyle combo and a
 * Distance spinner that starts at 5. On Load the combo is filled with the EffectStyle names in the
 * order Enum.GetNames returns them, sorted by underlying value, and the first is selected. Callers
 * read the controls directly through their internal fields.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using IXVONO.CoolWatermark;

namespace CoolWatermarkDemo
{
	/// <summary>
	/// Summary description for frmFilteredText.
	/// </summary>
	public class frmFilteredText : CoolWatermarkDemo.frmText
	{
		private System.Windows.Forms.GroupBox groupBox5;
		/// <summary>
		/// The int array {5,0,0,0} builds the decimal 5. Minimum and Maximum keep the NumericUpDown
		/// defaults of 0 and 100.
		/// </summary>
		internal System.Windows.Forms.NumericUpDown txtDistance;
		private System.Windows.Forms.Label label14;
		internal System.Windows.Forms.ComboBox cboxEffectStyle;
		private System.Windows.Forms.Label label15;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public frmFilteredText()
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
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.txtDistance = new System.Windows.Forms.NumericUpDown();
			this.label14 = new System.Windows.Forms.Label();
			this.cboxEffectStyle = new System.Windows.Forms.ComboBox();
			this.label15 = new System.Windows.Forms.Label();
			this.groupBox5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtDistance)).BeginInit();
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
			this.lbeTitle.Size = new System.Drawing.Size(112, 19);
			this.lbeTitle.Text = "Filtered Text";
			this.lbeTitle.Visible = true;
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.txtDistance,
																					this.label14,
																					this.cboxEffectStyle,
																					this.label15});
			this.groupBox5.Location = new System.Drawing.Point(16, 184);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(448, 64);
			this.groupBox5.TabIndex = 30;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Filter Configuration";
			// 
			// txtDistance
			// 
			this.txtDistance.Location = new System.Drawing.Point(280, 28);
			this.txtDistance.Name = "txtDistance";
			this.txtDistance.Size = new System.Drawing.Size(56, 21);
			this.txtDistance.TabIndex = 3;
			this.txtDistance.Value = new System.Decimal(new int[] {
																	  5,
																	  0,
																	  0,
																	  0});
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(216, 32);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(53, 14);
			this.label14.TabIndex = 2;
			this.label14.Text = "Distance";
			// 
			// cboxEffectStyle
			// 
			this.cboxEffectStyle.Location = new System.Drawing.Point(88, 27);
			this.cboxEffectStyle.Name = "cboxEffectStyle";
			this.cboxEffectStyle.Size = new System.Drawing.Size(121, 23);
			this.cboxEffectStyle.TabIndex = 1;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(16, 32);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(64, 14);
			this.label15.TabIndex = 0;
			this.label15.Text = "EffectStyle";
			// 
			// frmFilteredText
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(482, 290);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lbeTitle,
																		  this.btCancel,
																		  this.btOK,
																		  this.groupBox5});
			this.Name = "frmFilteredText";
			this.Load += new System.EventHandler(this.frmFilteredText_Load);
			this.groupBox5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtDistance)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void frmFilteredText_Load(object sender, System.EventArgs e)
		{
			//Initialize EffectStyle
			foreach(string s in System.Enum.GetNames(typeof(EffectStyle)))
			{
				// Load fires once, before the form is first shown, so the list is filled once per
				// instance.
				cboxEffectStyle.Items.Add(s);
			}
			// This throws if EffectStyle has no members. Otherwise it preselects the first name.
			cboxEffectStyle.SelectedIndex=0;
		}
	}
}
