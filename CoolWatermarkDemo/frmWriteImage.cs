using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using IXVONO.CoolWatermark;

namespace CoolWatermarkDemo
{
	/// <summary>
	/// Chooses a watermark picture and where and how it is drawn on the photo.
	/// </summary>
	public class frmWriteImage : System.Windows.Forms.Form
	{
		/// <summary>
		/// The size of the photo, set by frmMain before ShowDialog.
		/// </summary>
		internal int oWidth;
		internal int oHeight;
		internal System.Windows.Forms.PictureBox pic;
		private System.Windows.Forms.Button btOpen;
		private System.Windows.Forms.OpenFileDialog dlgFile;
		private System.Windows.Forms.Label lbeSize;
		private System.Windows.Forms.Label label1;
		internal System.Windows.Forms.ComboBox cboxPositionStyle;
		private System.Windows.Forms.Label label2;
		internal System.Windows.Forms.TextBox txtPositionX;
		private System.Windows.Forms.Label label3;
		internal System.Windows.Forms.TextBox txtPositionY;
		private System.Windows.Forms.Label label4;
		internal System.Windows.Forms.TextBox txtAngle;
		private System.Windows.Forms.Label label5;
		internal System.Windows.Forms.TextBox txtSpacing;
		internal System.Windows.Forms.CheckBox chkBorder;
		private System.Windows.Forms.Label lbeOpacity;
		internal System.Windows.Forms.TrackBar trackOpacity;
		internal System.Windows.Forms.Button btOK;
		internal System.Windows.Forms.Button btCancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmWriteImage()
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
			this.pic = new System.Windows.Forms.PictureBox();
			this.btOpen = new System.Windows.Forms.Button();
			this.dlgFile = new System.Windows.Forms.OpenFileDialog();
			this.lbeSize = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.cboxPositionStyle = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtPositionX = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtPositionY = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtAngle = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txtSpacing = new System.Windows.Forms.TextBox();
			this.chkBorder = new System.Windows.Forms.CheckBox();
			this.lbeOpacity = new System.Windows.Forms.Label();
			this.trackOpacity = new System.Windows.Forms.TrackBar();
			this.btOK = new System.Windows.Forms.Button();
			this.btCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.pic)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackOpacity)).BeginInit();
			this.SuspendLayout();
			// 
			// pic
			// 
			this.pic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pic.Location = new System.Drawing.Point(16, 16);
			this.pic.Name = "pic";
			this.pic.Size = new System.Drawing.Size(160, 120);
			this.pic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pic.TabIndex = 0;
			this.pic.TabStop = false;
			// 
			// btOpen
			// 
			this.btOpen.Location = new System.Drawing.Point(16, 144);
			this.btOpen.Name = "btOpen";
			this.btOpen.TabIndex = 1;
			this.btOpen.Text = "Picture...";
			this.btOpen.Click += new System.EventHandler(this.btOpen_Click);
			// 
			// dlgFile
			// 
			this.dlgFile.Filter = "Image Files(*.JPEG;*.JPG;*.BMP;*.GIF;*.TIF;*.TIFF)|*.JPEG;*.JPG;*.BMP;*.GIF;*.TIF;*" +
				".TIFF;*.PNG";
			// 
			// lbeSize
			// 
			this.lbeSize.AutoSize = true;
			this.lbeSize.Location = new System.Drawing.Point(192, 16);
			this.lbeSize.Name = "lbeSize";
			this.lbeSize.Size = new System.Drawing.Size(120, 14);
			this.lbeSize.TabIndex = 2;
			this.lbeSize.Text = "Photo size";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(192, 52);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(46, 14);
			this.label1.TabIndex = 3;
			this.label1.Text = "Position";
			// 
			// cboxPositionStyle
			// 
			this.cboxPositionStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboxPositionStyle.Location = new System.Drawing.Point(256, 48);
			this.cboxPositionStyle.Name = "cboxPositionStyle";
			this.cboxPositionStyle.Size = new System.Drawing.Size(121, 23);
			this.cboxPositionStyle.TabIndex = 4;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(192, 84);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(12, 14);
			this.label2.TabIndex = 5;
			this.label2.Text = "X";
			// 
			// txtPositionX
			// 
			this.txtPositionX.Location = new System.Drawing.Point(208, 80);
			this.txtPositionX.Name = "txtPositionX";
			this.txtPositionX.Size = new System.Drawing.Size(40, 21);
			this.txtPositionX.TabIndex = 6;
			this.txtPositionX.Text = "0";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(256, 84);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(12, 14);
			this.label3.TabIndex = 7;
			this.label3.Text = "Y";
			// 
			// txtPositionY
			// 
			this.txtPositionY.Location = new System.Drawing.Point(272, 80);
			this.txtPositionY.Name = "txtPositionY";
			this.txtPositionY.Size = new System.Drawing.Size(40, 21);
			this.txtPositionY.TabIndex = 8;
			this.txtPositionY.Text = "0";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(192, 116);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(36, 14);
			this.label4.TabIndex = 9;
			this.label4.Text = "Angle";
			// 
			// txtAngle
			// 
			this.txtAngle.Location = new System.Drawing.Point(240, 112);
			this.txtAngle.Name = "txtAngle";
			this.txtAngle.Size = new System.Drawing.Size(40, 21);
			this.txtAngle.TabIndex = 10;
			this.txtAngle.Text = "0";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(296, 116);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(46, 14);
			this.label5.TabIndex = 11;
			this.label5.Text = "Spacing";
			// 
			// txtSpacing
			// 
			this.txtSpacing.Location = new System.Drawing.Point(352, 112);
			this.txtSpacing.Name = "txtSpacing";
			this.txtSpacing.Size = new System.Drawing.Size(40, 21);
			this.txtSpacing.TabIndex = 12;
			this.txtSpacing.Text = "0";
			// 
			// chkBorder
			// 
			this.chkBorder.Location = new System.Drawing.Point(192, 144);
			this.chkBorder.Name = "chkBorder";
			this.chkBorder.Size = new System.Drawing.Size(80, 24);
			this.chkBorder.TabIndex = 13;
			this.chkBorder.Text = "Border";
			// 
			// lbeOpacity
			// 
			this.lbeOpacity.AutoSize = true;
			this.lbeOpacity.Location = new System.Drawing.Point(16, 192);
			this.lbeOpacity.Name = "lbeOpacity";
			this.lbeOpacity.Size = new System.Drawing.Size(78, 14);
			this.lbeOpacity.TabIndex = 14;
			this.lbeOpacity.Text = "Opacity - 100";
			// 
			// trackOpacity
			// 
			this.trackOpacity.Location = new System.Drawing.Point(104, 184);
			this.trackOpacity.Maximum = 100;
			this.trackOpacity.Name = "trackOpacity";
			this.trackOpacity.Size = new System.Drawing.Size(360, 42);
			this.trackOpacity.TabIndex = 15;
			this.trackOpacity.TickFrequency = 10;
			this.trackOpacity.Value = 100;
			this.trackOpacity.Scroll += new System.EventHandler(this.trackOpacity_Scroll);
			// 
			// btOK
			// 
			this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btOK.Location = new System.Drawing.Point(288, 232);
			this.btOK.Name = "btOK";
			this.btOK.TabIndex = 16;
			this.btOK.Text = "OK";
			// 
			// btCancel
			// 
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Location = new System.Drawing.Point(384, 232);
			this.btCancel.Name = "btCancel";
			this.btCancel.TabIndex = 17;
			this.btCancel.Text = "Cancel";
			// 
			// frmWriteImage
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(482, 266);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.pic,
																		  this.btOpen,
																		  this.lbeSize,
																		  this.label1,
																		  this.cboxPositionStyle,
																		  this.label2,
																		  this.txtPositionX,
																		  this.label3,
																		  this.txtPositionY,
																		  this.label4,
																		  this.txtAngle,
																		  this.label5,
																		  this.txtSpacing,
																		  this.chkBorder,
																		  this.lbeOpacity,
																		  this.trackOpacity,
																		  this.btOK,
																		  this.btCancel});
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "frmWriteImage";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Watermark Picture";
			this.Load += new System.EventHandler(this.frmWriteImage_Load);
			((System.ComponentModel.ISupportInitialize)(this.pic)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackOpacity)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void frmWriteImage_Load(object sender, System.EventArgs e)
		{
			lbeSize.Text="Photo size: " + oWidth.ToString() + " x " + oHeight.ToString();

			//Initialize PositionStyle
			foreach(string s in System.Enum.GetNames(typeof(PositionStyle)))
			{
				cboxPositionStyle.Items.Add(s);
			}
			cboxPositionStyle.SelectedIndex=0;
		}

		private void btOpen_Click(object sender, System.EventArgs e)
		{
			if(dlgFile.ShowDialog()==DialogResult.OK)
			{
				pic.Image=Image.FromFile(dlgFile.FileName);
			}
		}

		private void trackOpacity_Scroll(object sender, System.EventArgs e)
		{
			lbeOpacity.Text="Opacity - " + trackOpacity.Value.ToString();
		}
	}
}
