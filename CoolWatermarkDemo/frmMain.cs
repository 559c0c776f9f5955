/*
 * Main window of a demo that opens or creates an image, shows it centered in a scrolling black
 * panel, stamps it with text or a picture through IXVONO.CoolWatermark.Writer, and saves the
 * result as JPEG or TIFF. The working image lives in pic.Image. oldImage holds a clone taken
 * whenever an image is loaded, opened or created, and Reset puts that clone back. Each watermark
 * handler follows the same order: show an options dialog, build a Writer over pic.Image, set its
 * properties, replace pic.Image with the written result, dispose the Writer, then call refresh,
 * which repaints and enables Reset. The toolbar only forwards its clicks to the matching menu
 * handlers.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using IXVONO.CoolWatermark;

namespace CoolWatermarkDemo
{
	public class frmMain : System.Windows.Forms.Form
	{
		#region Variables
		/// <summary>
		/// Path of the last image opened through mnuOpen_Click; it is written there and nowhere
		/// else in this class.
		/// </summary>
		private string FileName = "";
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem mnuOpen;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.Panel palMain;
		/// <summary>
		/// The picture box sits inside the auto-scrolling palMain, and pic_SizeChanged places it by
		/// hand, centered or at the top-left corner.
		/// </summary>
		private System.Windows.Forms.PictureBox pic;
		private System.Windows.Forms.ColorDialog dlgColor;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.MenuItem mnuSave;
        private System.Windows.Forms.MenuItem mnuExit;
		private System.Windows.Forms.OpenFileDialog dlgFile;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.SaveFileDialog dlgSave;

        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem mnuAbout;
        private System.Windows.Forms.MenuItem mnuNew;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuItem10;
		private System.Windows.Forms.MenuItem mnuTransparentText;
		private System.Windows.Forms.MenuItem mnuShapedText;
		private System.Windows.Forms.MenuItem mnuFilteredText;
		private System.Windows.Forms.MenuItem mnuShadowedText;
		private System.Windows.Forms.MenuItem mnuWatermarkPic;
		private System.Windows.Forms.MenuItem mnuNormalText;
		private System.Windows.Forms.ToolBar toolBar1;
		private System.Windows.Forms.MenuItem mnuReset;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.MenuItem mnuFull;
		private System.Windows.Forms.MenuItem mnuBrushText;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem mnuHollowDotted;
		private System.Windows.Forms.MenuItem mnuBrick;
		private System.Windows.Forms.MenuItem mnuEmboss;
		private System.Windows.Forms.MenuItem mnuEngrave;
		private System.Windows.Forms.MenuItem mnuTrellis;
		private System.Windows.Forms.ImageList imgList;
		private System.Windows.Forms.ToolBarButton tbOpen;
		private System.Windows.Forms.ToolBarButton tbSave;
		private System.Windows.Forms.ToolBarButton toolBarButton1;
		private System.Windows.Forms.ToolBarButton tbNormal;
		private System.Windows.Forms.ToolBarButton tbShadow;
		private System.Windows.Forms.ToolBarButton tbTransparent;
		private System.Windows.Forms.ToolBarButton tbShape;
		private System.Windows.Forms.ToolBarButton tbFilter;
		private System.Windows.Forms.ToolBarButton tbBrush;
		private System.Windows.Forms.ToolBarButton toolBarButton2;
		private System.Windows.Forms.ToolBarButton tbFull;
		private System.Windows.Forms.ToolBarButton tbWriteImage;
		private System.Windows.Forms.ToolBarButton tbReset;
		private System.Windows.Forms.MenuItem mnuTextBorder;
		#endregion
		private System.Windows.Forms.MenuItem mnuSaveToTif;

		public frmMain()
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
			// When disposing is true, the call came from Dispose() rather than the finalizer, so
			// the container's components (main menu, tooltip, image list) are released here as
			// well.
			if( disposing )
			{
				if(components != null)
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
			this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.mnuNew = new System.Windows.Forms.MenuItem();
			this.mnuOpen = new System.Windows.Forms.MenuItem();
			this.mnuSave = new System.Windows.Forms.MenuItem();
			this.mnuSaveToTif = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.mnuExit = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.mnuReset = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.mnuNormalText = new System.Windows.Forms.MenuItem();
			this.mnuShadowedText = new System.Windows.Forms.MenuItem();
			this.mnuTransparentText = new System.Windows.Forms.MenuItem();
			this.mnuShapedText = new System.Windows.Forms.MenuItem();
			this.mnuFilteredText = new System.Windows.Forms.MenuItem();
			this.mnuBrushText = new System.Windows.Forms.MenuItem();
			this.mnuFull = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.mnuHollowDotted = new System.Windows.Forms.MenuItem();
			this.mnuBrick = new System.Windows.Forms.MenuItem();
			this.mnuEmboss = new System.Windows.Forms.MenuItem();
			this.mnuEngrave = new System.Windows.Forms.MenuItem();
			this.mnuTrellis = new System.Windows.Forms.MenuItem();
			this.mnuTextBorder = new System.Windows.Forms.MenuItem();
			this.menuItem10 = new System.Windows.Forms.MenuItem();
			this.mnuWatermarkPic = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.mnuAbout = new System.Windows.Forms.MenuItem();
			this.palMain = new System.Windows.Forms.Panel();
			this.pic = new System.Windows.Forms.PictureBox();
			this.dlgColor = new System.Windows.Forms.ColorDialog();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.dlgFile = new System.Windows.Forms.OpenFileDialog();
			this.dlgSave = new System.Windows.Forms.SaveFileDialog();
			this.toolBar1 = new System.Windows.Forms.ToolBar();
			this.tbOpen = new System.Windows.Forms.ToolBarButton();
			this.tbSave = new System.Windows.Forms.ToolBarButton();
			this.tbReset = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
			this.tbNormal = new System.Windows.Forms.ToolBarButton();
			this.tbShadow = new System.Windows.Forms.ToolBarButton();
			this.tbTransparent = new System.Windows.Forms.ToolBarButton();
			this.tbShape = new System.Windows.Forms.ToolBarButton();
			this.tbFilter = new System.Windows.Forms.ToolBarButton();
			this.tbBrush = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
			this.tbFull = new System.Windows.Forms.ToolBarButton();
			this.tbWriteImage = new System.Windows.Forms.ToolBarButton();
			this.imgList = new System.Windows.Forms.ImageList(this.components);
			this.palMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pic)).BeginInit();
			this.SuspendLayout();
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.menuItem1,
																					 this.menuItem4,
																					 this.menuItem2});
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 0;
			this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.mnuNew,
																					  this.mnuOpen,
																					  this.mnuSave,
																					  this.mnuSaveToTif,
																					  this.menuItem3,
																					  this.mnuExit});
			this.menuItem1.Text = "&File";
			// 
			// mnuNew
			// 
			this.mnuNew.Index = 0;
			this.mnuNew.Text = "&New";
			this.mnuNew.Click += new System.EventHandler(this.mnuNew_Click);
			// 
			// mnuOpen
			// 
			this.mnuOpen.Index = 1;
			this.mnuOpen.Shortcut = System.Windows.Forms.Shortcut.CtrlO;
			this.mnuOpen.Text = "&Open";
			this.mnuOpen.Click += new System.EventHandler(this.mnuOpen_Click);
			// 
			// mnuSave
			// 
			this.mnuSave.Index = 2;
			this.mnuSave.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
			this.mnuSave.Text = "&Save";
			this.mnuSave.Click += new System.EventHandler(this.mnuSave_Click);
			// 
			// mnuSaveToTif
			// 
			this.mnuSaveToTif.Index = 3;
			this.mnuSaveToTif.Text = "Save to Tif";
			this.mnuSaveToTif.Click += new System.EventHandler(this.mnuSaveToTif_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 4;
			this.menuItem3.Text = "-";
			// 
			// mnuExit
			// 
			this.mnuExit.Index = 5;
			this.mnuExit.Shortcut = System.Windows.Forms.Shortcut.CtrlX;
			this.mnuExit.Text = "E&xit";
			this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 1;
			this.menuItem4.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.mnuReset,
																					  this.menuItem6,
																					  this.mnuNormalText,
																					  this.mnuShadowedText,
																					  this.mnuTransparentText,
																					  this.mnuShapedText,
																					  this.mnuFilteredText,
																					  this.mnuBrushText,
																					  this.mnuFull,
																					  this.menuItem5,
																					  this.menuItem10,
																					  this.mnuWatermarkPic});
			this.menuItem4.Text = "Watermark";
			// 
			// mnuReset
			// 
			this.mnuReset.Enabled = false;
			this.mnuReset.Index = 0;
			this.mnuReset.Text = "Reset";
			this.mnuReset.Click += new System.EventHandler(this.mnuReset_Click);
			// 
			// menuItem6
			// 
			this.menuItem6.Index = 1;
			this.menuItem6.Text = "-";
			// 
			// mnuNormalText
			// 
			this.mnuNormalText.Index = 2;
			this.mnuNormalText.Text = "Normal Text";
			this.mnuNormalText.Click += new System.EventHandler(this.mnuNormalText_Click);
			// 
			// mnuShadowedText
			// 
			this.mnuShadowedText.Index = 3;
			this.mnuShadowedText.Text = "Shadowed Text";
			this.mnuShadowedText.Click += new System.EventHandler(this.mnuShadowedText_Click);
			// 
			// mnuTransparentText
			// 
			this.mnuTransparentText.Index = 4;
			this.mnuTransparentText.Text = "Transparent Text";
			this.mnuTransparentText.Click += new System.EventHandler(this.mnuTransparentText_Click);
			// 
			// mnuShapedText
			// 
			this.mnuShapedText.Index = 5;
			this.mnuShapedText.Text = "Shaped Text";
			this.mnuShapedText.Click += new System.EventHandler(this.mnuShapedText_Click);
			// 
			// mnuFilteredText
			// 
			this.mnuFilteredText.Index = 6;
			this.mnuFilteredText.Text = "Filtered Text";
			this.mnuFilteredText.Click += new System.EventHandler(this.mnuFilteredText_Click);
			// 
			// mnuBrushText
			// 
			this.mnuBrushText.Index = 7;
			this.mnuBrushText.Text = "Specialized Brush Text";
			this.mnuBrushText.Click += new System.EventHandler(this.mnuBrushText_Click);
			// 
			// mnuFull
			// 
			this.mnuFull.Index = 8;
			this.mnuFull.Text = "Full Customized Text";
			this.mnuFull.Click += new System.EventHandler(this.mnuFull_Click);
			// 
			// menuItem5
			// 
			this.menuItem5.Index = 9;
			this.menuItem5.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.mnuHollowDotted,
																					  this.mnuBrick,
																					  this.mnuEmboss,
																					  this.mnuEngrave,
																					  this.mnuTrellis,
																					  this.mnuTextBorder});
			this.menuItem5.Text = "Other Customized";
			// 
			// mnuHollowDotted
			// 
			this.mnuHollowDotted.Index = 0;
			this.mnuHollowDotted.Text = "Hollow Dotted";
			this.mnuHollowDotted.Click += new System.EventHandler(this.mnuHollowDotted_Click);
			// 
			// mnuBrick
			// 
			this.mnuBrick.Index = 1;
			this.mnuBrick.Text = "HatchStyle -> Brick Text";
			this.mnuBrick.Click += new System.EventHandler(this.mnuBrick_Click);
			// 
			// mnuEmboss
			// 
			this.mnuEmboss.Index = 2;
			this.mnuEmboss.Text = "Emboss";
			this.mnuEmboss.Click += new System.EventHandler(this.mnuEmboss_Click);
			// 
			// mnuEngrave
			// 
			this.mnuEngrave.Index = 3;
			this.mnuEngrave.Text = "Engrave";
			this.mnuEngrave.Click += new System.EventHandler(this.mnuEngrave_Click);
			// 
			// mnuTrellis
			// 
			this.mnuTrellis.Index = 4;
			this.mnuTrellis.Text = "Trellis Pen";
			this.mnuTrellis.Click += new System.EventHandler(this.mnuTrellis_Click);
			// 
			// mnuTextBorder
			// 
			this.mnuTextBorder.Index = 5;
			this.mnuTextBorder.Text = "Text with Border";
			this.mnuTextBorder.Click += new System.EventHandler(this.mnuTextBorder_Click);
			// 
			// menuItem10
			// 
			this.menuItem10.Index = 10;
			this.menuItem10.Text = "-";
			// 
			// mnuWatermarkPic
			// 
			this.mnuWatermarkPic.Index = 11;
			this.mnuWatermarkPic.Text = "Watermark Picture";
			this.mnuWatermarkPic.Click += new System.EventHandler(this.mnuWatermarkPic_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 2;
			this.menuItem2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.mnuAbout});
			this.menuItem2.Text = "&Help";
			// 
			// mnuAbout
			// 
			this.mnuAbout.Index = 0;
			this.mnuAbout.Text = "About";
			this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
			// 
			// palMain
			// 
			this.palMain.AutoScroll = true;
			this.palMain.AutoScrollMinSize = new System.Drawing.Size(10, 10);
			this.palMain.BackColor = System.Drawing.Color.Black;
			this.palMain.Controls.Add(this.pic);
			this.palMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.palMain.Location = new System.Drawing.Point(0, 0);
			this.palMain.Name = "palMain";
			this.palMain.Size = new System.Drawing.Size(904, 561);
			this.palMain.TabIndex = 1;
			// 
			// pic
			// 
			// a border lets Mono 6.8 paint a 24-bit image (JPEG, BMP), which it skips in a borderless PictureBox
			this.pic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pic.Location = new System.Drawing.Point(288, 120);
			this.pic.Name = "pic";
			this.pic.Size = new System.Drawing.Size(192, 168);
			this.pic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pic.TabIndex = 0;
			this.pic.TabStop = false;
			this.pic.SizeChanged += new System.EventHandler(this.pic_SizeChanged);
			// 
			// dlgFile
			// 
			this.dlgFile.DefaultExt = "*.JPEG;*.JPG;*.BMP;*.GIF;*.TIF;*.TIFF;*.png";
			this.dlgFile.Filter = "Image Files(*.JPEG;*.JPG;*.BMP;*.GIF;*.TIF;*.TIFF)|*.JPEG;*.JPG;*.BMP;*.GIF;*.TIF;*" +
				".TIFF;*.PNG";
			// 
			// dlgSave
			// 
			this.dlgSave.DefaultExt = "*.jpg";
			this.dlgSave.FileName = "watermark.jpg";
			this.dlgSave.Filter = "\"JPEG files (*.jpg)|*.jpg;*.jpeg;*.JPG\"";
			// 
			// toolBar1
			// 
			this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						this.tbOpen,
																						this.tbSave,
																						this.tbReset,
																						this.toolBarButton1,
																						this.tbNormal,
																						this.tbShadow,
																						this.tbTransparent,
																						this.tbShape,
																						this.tbFilter,
																						this.tbBrush,
																						this.toolBarButton2,
																						this.tbFull,
																						this.tbWriteImage});
			this.toolBar1.DropDownArrows = true;
			this.toolBar1.ImageList = this.imgList;
			this.toolBar1.Location = new System.Drawing.Point(0, 0);
			this.toolBar1.Name = "toolBar1";
			this.toolBar1.ShowToolTips = true;
			this.toolBar1.Size = new System.Drawing.Size(904, 60);
			this.toolBar1.TabIndex = 2;
			this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
			// 
			// tbOpen
			// 
			this.tbOpen.ImageIndex = 6;
			this.tbOpen.Name = "tbOpen";
			this.tbOpen.Text = "Open";
			this.tbOpen.ToolTipText = "Open";
			// 
			// tbSave
			// 
			this.tbSave.ImageIndex = 7;
			this.tbSave.Name = "tbSave";
			this.tbSave.Text = "Save";
			this.tbSave.ToolTipText = "save";
			// 
			// tbReset
			// 
			this.tbReset.ImageIndex = 10;
			this.tbReset.Name = "tbReset";
			this.tbReset.Text = "Reset";
			this.tbReset.ToolTipText = "Reset";
			// 
			// toolBarButton1
			// 
			this.toolBarButton1.Name = "toolBarButton1";
			this.toolBarButton1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// tbNormal
			// 
			this.tbNormal.ImageIndex = 3;
			this.tbNormal.Name = "tbNormal";
			this.tbNormal.Text = "Normal";
			this.tbNormal.ToolTipText = "Write Normal Text";
			// 
			// tbShadow
			// 
			this.tbShadow.ImageIndex = 4;
			this.tbShadow.Name = "tbShadow";
			this.tbShadow.Text = "Shadow";
			this.tbShadow.ToolTipText = "Write shadowed text";
			// 
			// tbTransparent
			// 
			this.tbTransparent.ImageIndex = 8;
			this.tbTransparent.Name = "tbTransparent";
			this.tbTransparent.Text = "Transparent";
			this.tbTransparent.ToolTipText = "Transparent";
			// 
			// tbShape
			// 
			this.tbShape.ImageIndex = 5;
			this.tbShape.Name = "tbShape";
			this.tbShape.Text = "Shape";
			this.tbShape.ToolTipText = "Shape";
			// 
			// tbFilter
			// 
			this.tbFilter.ImageIndex = 2;
			this.tbFilter.Name = "tbFilter";
			this.tbFilter.Text = "Filter";
			this.tbFilter.ToolTipText = "Filter";
			// 
			// tbBrush
			// 
			this.tbBrush.ImageIndex = 1;
			this.tbBrush.Name = "tbBrush";
			this.tbBrush.Text = "Brush";
			this.tbBrush.ToolTipText = "Brush";
			// 
			// toolBarButton2
			// 
			this.toolBarButton2.Name = "toolBarButton2";
			this.toolBarButton2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// tbFull
			// 
			this.tbFull.ImageIndex = 0;
			this.tbFull.Name = "tbFull";
			this.tbFull.Text = "Full Customize";
			this.tbFull.ToolTipText = "Full Customize";
			// 
			// tbWriteImage
			// 
			this.tbWriteImage.ImageIndex = 9;
			this.tbWriteImage.Name = "tbWriteImage";
			this.tbWriteImage.Text = "Write Image";
			this.tbWriteImage.ToolTipText = "Write Image";
			// 
			// imgList
			// 
			this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
			this.imgList.TransparentColor = System.Drawing.Color.Transparent;
			this.imgList.Images.SetKeyName(0, "");
			this.imgList.Images.SetKeyName(1, "");
			this.imgList.Images.SetKeyName(2, "");
			this.imgList.Images.SetKeyName(3, "");
			this.imgList.Images.SetKeyName(4, "");
			this.imgList.Images.SetKeyName(5, "");
			this.imgList.Images.SetKeyName(6, "");
			this.imgList.Images.SetKeyName(7, "");
			this.imgList.Images.SetKeyName(8, "");
			this.imgList.Images.SetKeyName(9, "");
			this.imgList.Images.SetKeyName(10, "");
			// 
			// frmMain
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(904, 561);
			this.Controls.Add(this.toolBar1);
			this.Controls.Add(this.palMain);
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Menu = this.mainMenu;
			this.Name = "frmMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "CoolWatermark Demo";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.frmMain_Load);
			this.palMain.ResumeLayout(false);
			this.palMain.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pic)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region Main Entry Point
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Application.Run blocks in the message loop until this form closes, so closing the
			// main form ends the program; STAThread is needed for the common file and color
			// dialogs.
			Application.Run(new frmMain());
		}
		#endregion

		#region Event Handler
		/// <summary>
		/// Gives the form a starting image, so every handler that reads pic.Image, Save and Reset
		/// included, has one to work on before anything is opened.
		/// </summary>
		private void frmMain_Load(object sender, System.EventArgs e)
		{
            //Create a blank image
            int width = 640;
            int height = 480;

            // A blank 640 by 480 canvas cleared to teal.
            Bitmap bitmap = new Bitmap(width, height);
            Graphics g = Graphics.FromImage( bitmap );
            g.Clear( Color.Teal );

            pic.Image = bitmap;
            // The clone becomes the baseline that Reset restores, so later watermarks never touch
            // it.
            oldImage = (System.Drawing.Image) pic.Image.Clone();
            // Only the Graphics is disposed; the bitmap stays alive because pic.Image still refers
            // to it.
            g.Dispose();
		}

        private void mnuOpen_Click(object sender, System.EventArgs e)
        {
            // Filter and extension are set again on each open rather than relying on the designer
            // values.
            dlgFile.Filter = "Image Files(*.JPEG;*.JPG;*.BMP;*.GIF;*.TIF;*.TIFF)|*.JPEG;*.JPG;*.BMP;*.GIF;*.TIF;*.TIFF;*.PNG";
			dlgFile.DefaultExt = "*.JPEG;*.JPG;*.BMP;*.GIF;*.TIF;*.TIFF;*.png";
            // The open is skipped when the dialog is cancelled or returns an empty file name.
            if(dlgFile.ShowDialog() == DialogResult.OK && dlgFile.FileName != "")
            {
                // Image.FromFile keeps the file open while the image lives, so the opened file
                // stays locked until pic.Image is replaced and disposed. It is loaded before the
                // shown image is disposed, so a file that is no image leaves the picture as it was.
                Image image = Image.FromFile(dlgFile.FileName);
                if( pic.Image != null )
                {
                    pic.Image.Dispose();
                }
                // The file name and the new baseline are recorded only after the image has loaded
                // without error.
                FileName = dlgFile.FileName;
                pic.Image = image;
                oldImage = (System.Drawing.Image) pic.Image.Clone();
                // Called directly because SizeChanged does not fire when the new image has the
                // same size as the old one, and the picture still has to be re-centered.
                pic_SizeChanged(sender, e);
            }
        }
        #endregion

        #region frmMain functions
        //Picture Size
        private void pic_SizeChanged(object sender, System.EventArgs e)
        {
            // Nothing to place until an image is set.
            if(pic.Image == null)
            {
                return;
            }
            palMain.AutoScroll = true;
            // An image at least as wide as the panel is pinned to the left edge, and the panel's
            // AutoScroll handles the overflow.
            if( pic.Image.Width >= palMain.Width )
            {
                pic.Left = 0;
            }
            else
            {
                // Centers with integer division: for a panel 904 wide and a 640-wide image, Left =
                // 452 - 320 = 132.
                pic.Left = palMain.Width / 2 - pic.Image.Width / 2;
            }

            // The same rule applied vertically.
            if( pic.Image.Height >= palMain.Height )
            {
                pic.Top = 0;
            }
            else
            {
                // For example, a panel 561 high and a 480-high image give Top = 280 - 240 = 40.
                pic.Top = palMain.Height / 2 - pic.Image.Height / 2;
            }

            // Repaints the panel so the moved picture box and any scroll bars are drawn at once.
            palMain.Refresh();
        }

        private void mnuSave_Click(object sender, System.EventArgs e)
        {
            // Filter, extension and default name are set again on each save because the TIFF save
            // shares this dialog and sets its own.
            dlgSave.Filter = "JPEG files (*.jpg)|*.jpg;*.jpeg;*.JPG";
            dlgSave.DefaultExt = "*.jpg";
            dlgSave.FileName = "watermark.jpg";
            if( dlgSave.ShowDialog() == DialogResult.OK )
            {
                // Writes the current, watermarked pic.Image as JPEG, whatever extension the user
                // typed.
                pic.Image.Save(dlgSave.FileName, System.Drawing.Imaging.ImageFormat.Jpeg );
            }
        }
        #endregion

        #region mnuExit_Click
        private void mnuExit_Click(object sender, System.EventArgs e)
        {
            // This is the form passed to Application.Run, so closing it ends the program; the menu
            // binds it to Ctrl+X.
            this.Close();
        }
        #endregion

        #region mnuAbout_Click
        private void mnuAbout_Click(object sender, System.EventArgs e)
        {
            // The About dialog is shown modally, so the main window waits until it closes.
            frmAbout f = new frmAbout();
            f.ShowDialog();
        }
        #endregion

        #region mnuNew_Click
        /// <summary>
        /// Unmarked copy of the image last loaded, opened or created; mnuReset_Click assigns this
        /// object itself back to pic.Image.
        /// </summary>
        private Image oldImage;

        private void mnuNew_Click(object sender, System.EventArgs e)
        {
            frmNew frm = new frmNew();
            // The new canvas is built only on OK, so a cancelled dialog leaves the current image
            // and baseline as they were.
            if(frm.ShowDialog() == DialogResult.OK)
            {
                // int.Parse throws FormatException on non-numeric text, and the Bitmap constructor
                // throws ArgumentException for a zero or negative size, so both fields must hold
                // positive whole numbers.
                int width = int.Parse(frm.txtWidth.Text);
                int height = int.Parse(frm.txtHeight.Text);

                // The canvas is cleared to whatever color the dialog's color button shows.
                Bitmap bitmap = new Bitmap(width, height);
                Graphics g = Graphics.FromImage( bitmap );
                g.Clear( frm.btColor.BackColor );

                // With SizeMode AutoSize, a canvas of a different size resizes pic, and that
                // raises SizeChanged, which re-centers it.
                pic.Image = bitmap;
                oldImage = (System.Drawing.Image) pic.Image.Clone();
                g.Dispose();
            }
        }
        #endregion

        #region setupWriter
        /// <summary>
        /// Copies the settings shared by the text dialogs into the writer; callers pass their own
        /// dialog types where a frmText is expected. writer is passed by ref, but only its
        /// properties are set and it is never reassigned.
        /// </summary>
        private void setupWriter(ref IXVONO.CoolWatermark.Writer writer, frmText frm)
        {
            // Combo box indices are cast straight to enums, so the order of the list items must
            // match the enum's declaration order; a SelectedIndex of -1 gives the value -1.
            writer.PositionStyle = (PositionStyle) frm.cboxPositionStyle.SelectedIndex;
            writer.Position = new Point(int.Parse(frm.txtPositionX.Text), int.Parse(frm.txtPositionY.Text));
            // The FontFamily constructor throws ArgumentException when the typed name is not an
            // installed family.
            writer.FontFamily = new System.Drawing.FontFamily(frm.cboxFontFamily.Text);
            writer.FontSize = int.Parse(frm.cboxFontSize.Text);
            // System.Drawing.FontStyle is a flags enum (Regular 0, Bold 1, Italic 2, Underline 4,
            // Strikeout 8), so index 2 means Italic and index 3 means Bold plus Italic.
            writer.FontStyle = (System.Drawing.FontStyle) frm.cboxFontStyle.SelectedIndex;
            writer.Spacing = int.Parse(frm.txtSpacing.Text);
        }
        #endregion

        #region refresh
        /// <summary>
        /// Shared ending of every drawing handler: it repaints the new image and lets the user undo
        /// it with Reset.
        /// </summary>
        private void refresh()
        {
            pic.Refresh();
            mnuReset.Enabled = true;
        }
        #endregion

        #region mnuReset_Click
        /// <summary>
        /// Goes back to the baseline in one step, however many watermarks have been applied since.
        /// </summary>
        private void mnuReset_Click(object sender, System.EventArgs e)
        {
            pic.Image = oldImage;
            pic.Refresh();
            mnuReset.Enabled = false;
        }
        #endregion

        #region mnuNormalText_Click
        /// <summary>
        /// Simplest text path, with only the common settings from setupWriter before writing.
        /// </summary>
        private void mnuNormalText_Click(object sender, System.EventArgs e)
        {
            frmNormalText frm = new frmNormalText();
            if( frm.ShowDialog() == DialogResult.OK )
            {
                string watermark = frm.txtWatermark.Text;
                // The writer is built over the current pic.Image, so watermarks pile up on top of
                // earlier ones until Reset.
                IXVONO.CoolWatermark.Writer writer = new IXVONO.CoolWatermark.Writer(pic.Image);
                setupWriter(ref writer, frm);

                // The writer's result replaces the displayed image before the writer is disposed.
                pic.Image = writer.WriteText(watermark);
                writer.Dispose();
                refresh();
            }
        }
        #endregion

        #region mnuShadowedText_Click
        private void mnuShadowedText_Click(object sender, System.EventArgs e)
        {
            frmShadowedText frm = new frmShadowedText();
            if( frm.ShowDialog() == DialogResult.OK )
            {
                string watermark = frm.txtWatermark.Text;
                IXVONO.CoolWatermark.Writer writer = new IXVONO.CoolWatermark.Writer(pic.Image);
                setupWriter(ref writer, frm);

                // The shadow color comes from the dialog's color button, and the X and Y offsets
                // are parsed from text, so non-numeric input throws here.
                IXVONO.CoolWatermark.Shadow shadow = new IXVONO.CoolWatermark.Shadow(frm.btColor.BackColor, 
                                                    int.Parse(frm.txtOffsetX.Text), int.Parse(frm.txtOffsetY.Text));
                writer.Shadow = shadow;
                
                pic.Image = writer.WriteText(watermark);
                writer.Dispose();
                refresh();
            }
        }
        #endregion

        #region mnuTransparentText_Click
        private void mnuTransparentText_Click(object sender, System.EventArgs e)
        {
            frmTransparent frm = new frmTransparent();
            if( frm.ShowDialog() == DialogResult.OK )
            {
                string watermark = frm.txtWatermark.Text;
                IXVONO.CoolWatermark.Writer writer = new IXVONO.CoolWatermark.Writer(pic.Image);
                setupWriter(ref writer, frm);
                // The track bar value is passed through unchanged as the writer's opacity.
                writer.Opacity = frm.trackOpacity.Value;

                pic.Image = writer.WriteText(watermark);
                writer.Dispose();
                refresh();
            }
        }
        #endregion

        #region mnuShapedText_Click
        private void mnuShapedText_Click(object sender, System.EventArgs e)
        {
            frmShapedText frm = new frmShapedText();
            if( frm.ShowDialog() == DialogResult.OK )
            {
                string watermark = frm.txtWatermark.Text;
                IXVONO.CoolWatermark.Writer writer = new IXVONO.CoolWatermark.Writer(pic.Image);
                setupWriter(ref writer, frm);

                // The shape style is cast from the combo box index, so the item order must match
                // ShapeStyle.
                IXVONO.CoolWatermark.Shape shape = new IXVONO.CoolWatermark.Shape( (ShapeStyle) frm.cboxShapeStyle.SelectedIndex );
                shape.Degree = int.Parse(frm.txtDegree.Text);
                writer.Shape = shape;
                // The angle control's Value is cast to float for the writer.
                writer.Angle = (float) frm.txtAngle.Value;

                // Customize needs four corner points from a second dialog before it can write.
                if( shape.ShapeStyle == ShapeStyle.Customize )
                {
                    frmCustomizeShape frmCustomizeShape = new frmCustomizeShape();
                    if( frmCustomizeShape.ShowDialog() == DialogResult.OK )
                    {
                        // Corners are parsed as integers and then converted to PointF, so
                        // fractional input throws.
                        PointF lt = new PointF(int.Parse(frmCustomizeShape.txtLeftTopX.Text), int.Parse(frmCustomizeShape.txtLeftTopY.Text));
                        PointF rt = new PointF(int.Parse(frmCustomizeShape.txtRightTopX.Text), int.Parse(frmCustomizeShape.txtRightTopY.Text));
                        PointF lb = new PointF(int.Parse(frmCustomizeShape.txtLeftBottomX.Text), int.Parse(frmCustomizeShape.txtLeftBottomY.Text));
                        PointF rb = new PointF(int.Parse(frmCustomizeShape.txtRightBottomX.Text), int.Parse(frmCustomizeShape.txtRightBottomY.Text));

                        // The array order is left-top, right-top, left-bottom, right-bottom.
                        PointF[] destArray = {lt, rt, lb, rb};
                        shape.Dest = destArray;
                        writer.Shape = shape;
                        // Resetting first means the customized shape is written onto the baseline,
                        // so any earlier watermarks are dropped.
                        mnuReset_Click(sender, e);
                        // The writer was built over the image shown before the reset, so it is
                        // loaded again with the restored baseline before writing.
                        writer.LoadImage(pic.Image);
                        pic.Image = writer.WriteText(watermark);
                    }
                }
                else
                {
                    pic.Image = writer.WriteText(watermark);
                }
                
                writer.Dispose();
                // refresh runs even when the corner dialog was cancelled and nothing was written,
                // so Reset is still enabled.
                refresh();
            }
        }
        #endregion

        #region mnuBrushText_Click
        private void mnuBrushText_Click(object sender, System.EventArgs e)
        {
            frmBrushedText frm = new frmBrushedText();
            if( frm.ShowDialog() == DialogResult.OK )
            {
                string watermark = frm.txtWatermark.Text;
                IXVONO.CoolWatermark.Writer writer = new IXVONO.CoolWatermark.Writer(pic.Image);
                setupWriter(ref writer, frm);

                // Hollow comes straight from the check box.
                writer.Hollow = frm.chkHollow.Checked;

                if( frm.chkBorder.Checked )
                {
                    // A black border pen is set only when the border box is checked; otherwise the
                    // writer's own Border is left as it is.
                    writer.Border = new IXVONO.CoolWatermark.Border(Pens.Black);
                }

                // Two colors are passed, taken from the two color buttons, for the brush style
                // chosen next.
                writer.Colors = new Color[2]{ frm.btColor1.BackColor, frm.btColor2.BackColor };
                // Index cast to BrushStyle, so the item order must match the enum.
                writer.BrushStyle = (BrushStyle) frm.cboxBrushStyle.SelectedIndex;

                pic.Image = writer.WriteText(watermark);
                writer.Dispose();
                refresh();
            }
        }
        #endregion

        #region mnuFilteredText_Click
        private void mnuFilteredText_Click(object sender, System.EventArgs e)
        {
            frmFilteredText frm = new frmFilteredText();
            if( frm.ShowDialog() == DialogResult.OK )
            {
                string watermark = frm.txtWatermark.Text;
                IXVONO.CoolWatermark.Writer writer = new IXVONO.CoolWatermark.Writer(pic.Image);
                setupWriter(ref writer, frm);

                // The effect style comes from the combo index, and the distance control's Value is
                // truncated to an int.
                IXVONO.CoolWatermark.Effect effect = new IXVONO.CoolWatermark.Effect((EffectStyle) frm.cboxEffectStyle.SelectedIndex, (int) frm.txtDistance.Value);
                writer.Effect = effect;

                pic.Image = writer.WriteText(watermark);
                writer.Dispose();
                refresh();
            }
        }
        #endregion

        #region mnuFull_Click
        private void mnuFull_Click(object sender, System.EventArgs e)
        {
            frmFull frm = new frmFull();
            if( frm.ShowDialog() == DialogResult.OK )
            {
                string watermark = frm.txtWatermark.Text;
                IXVONO.CoolWatermark.Writer writer = new IXVONO.CoolWatermark.Writer(pic.Image);
                setupWriter(ref writer, frm);
                // Combines the brush, effect, shape, opacity and shadow settings of the other
                // handlers on a single writer.
                writer.Hollow = frm.chkHollow.Checked;

                if( frm.chkBorder.Checked )
                {
                    writer.Border = new IXVONO.CoolWatermark.Border(Pens.Black);
                }

                writer.Colors = new Color[2]{ frm.btColor1.BackColor, frm.btColor2.BackColor };
                writer.BrushStyle = (BrushStyle) frm.cboxBrushStyle.SelectedIndex;

                IXVONO.CoolWatermark.Effect effect = new IXVONO.CoolWatermark.Effect((EffectStyle) frm.cboxEffectStyle.SelectedIndex, (int) frm.txtDistance.Value);
                writer.Effect = effect;

                IXVONO.CoolWatermark.Shape shape = new IXVONO.CoolWatermark.Shape( (ShapeStyle) frm.cboxShapeStyle.SelectedIndex );
                shape.Degree = int.Parse(frm.txtDegree.Text);
                writer.Shape = shape;
                writer.Angle = (float) frm.txtAngle.Value;
                writer.Opacity = frm.trackOpacity.Value;

                IXVONO.CoolWatermark.Shadow shadow = new IXVONO.CoolWatermark.Shadow(frm.btColor.BackColor, 
                    int.Parse(frm.txtOffsetX.Text), int.Parse(frm.txtOffsetY.Text) );
                // Unlike the shadow handler, here the check box decides whether the shadow is
                // drawn.
                shadow.Enable = frm.chkEnable.Checked;
                writer.Shadow = shadow;

                // Same customize path as mnuShapedText_Click: the corner dialog, a reset to the
                // baseline, a reload, then the write.
                if( shape.ShapeStyle == ShapeStyle.Customize )
                {
                    frmCustomizeShape frmCustomizeShape = new frmCustomizeShape();
                    if( frmCustomizeShape.ShowDialog() == DialogResult.OK )
                    {
                        PointF lt = new PointF(int.Parse(frmCustomizeShape.txtLeftTopX.Text), int.Parse(frmCustomizeShape.txtLeftTopY.Text));
                        PointF rt = new PointF(int.Parse(frmCustomizeShape.txtRightTopX.Text), int.Parse(frmCustomizeShape.txtRightTopY.Text));
                        PointF lb = new PointF(int.Parse(frmCustomizeShape.txtLeftBottomX.Text), int.Parse(frmCustomizeShape.txtLeftBottomY.Text));
                        PointF rb = new PointF(int.Parse(frmCustomizeShape.txtRightBottomX.Text), int.Parse(frmCustomizeShape.txtRightBottomY.Text));

                        PointF[] destArray = {lt, rt, lb, rb};
                        shape.Dest = destArray;
                        writer.Shape = shape;
                        // The reset discards earlier watermarks before the full set of settings is
                        // applied to the baseline.
                        mnuReset_Click(sender, e);
                        writer.LoadImage(pic.Image);
                        pic.Image = writer.WriteText(watermark);
                    }
                }
                else
                {
                    pic.Image = writer.WriteText(watermark);
                }
                
                writer.Dispose();
                refresh();
            }
        }
        #endregion

        #region mnuWatermarkPic_Click
        private void mnuWatermarkPic_Click(object sender, System.EventArgs e)
        {
            frmWriteImage frm = new frmWriteImage();
            // The current image's size is handed to the dialog before it opens.
            frm.oWidth = pic.Image.Width;
            frm.oHeight = pic.Image.Height;
            if( frm.ShowDialog() == DialogResult.OK )
            {
                IXVONO.CoolWatermark.Writer writer = new IXVONO.CoolWatermark.Writer(pic.Image);

                // Only position, opacity, border, angle and spacing are set; setupWriter is not
                // used because no font applies to a picture.
                writer.PositionStyle = (PositionStyle) frm.cboxPositionStyle.SelectedIndex;
                writer.Position = new Point(int.Parse(frm.txtPositionX.Text), int.Parse(frm.txtPositionY.Text));

                writer.Opacity = frm.trackOpacity.Value;

                if( frm.chkBorder.Checked )
                {
                    // Border.Enable is switched on here, so the border is drawn whenever the box
                    // is checked.
                    IXVONO.CoolWatermark.Border border = new IXVONO.CoolWatermark.Border(Pens.Black);
                    border.Enable = true;
                    writer.Border = border;
                }

                // The angle is parsed from text with float.Parse, unlike the text handlers, which
                // cast a control's Value.
                writer.Angle = float.Parse(frm.txtAngle.Text);
                writer.Spacing = int.Parse(frm.txtSpacing.Text);

                // The picture chosen in the dialog is written onto the current image, and the
                // result replaces it.
                pic.Image = writer.WriteImage(frm.pic.Image);
                writer.Dispose();
                refresh();
            }
        }
        #endregion

        #region mnuHollowDotted_Click
        private void mnuHollowDotted_Click(object sender, System.EventArgs e)
        {
            frmText frm = new frmText();
            frm.lbeTitle.Text = "Write Hollow Dotted";
            if( frm.ShowDialog() == DialogResult.OK )
            {
                string watermark = frm.txtWatermark.Text;
                IXVONO.CoolWatermark.Writer writer = new IXVONO.CoolWatermark.Writer(pic.Image);
                setupWriter(ref writer, frm);

                // Hollow text with a dotted black pen as border gives outline-only dotted
                // lettering.
                writer.Hollow = true;
                Pen pen = new Pen(Color.Black);
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                IXVONO.CoolWatermark.Border border = new IXVONO.CoolWatermark.Border(pen);
                writer.Border = border;
                pic.Image = writer.WriteText(watermark);
                refresh();
                writer.Dispose();
                // The pen is disposed only after the writer, once writing is done.
                pen.Dispose();
            }
        }
        #endregion

        #region mnuBrick_Click
        private void mnuBrick_Click(object sender, System.EventArgs e)
        {
            frmText frm = new frmText();
            frm.lbeTitle.Text = "Write Brick Text";
            if( frm.ShowDialog() == DialogResult.OK )
            {
                string watermark = frm.txtWatermark.Text;
                IXVONO.CoolWatermark.Writer writer = new IXVONO.CoolWatermark.Writer(pic.Image);
                setupWriter(ref writer, frm);

                // Customize brush style lets the writer use the hatch brush set next rather than
                // the Colors array.
                writer.BrushStyle = BrushStyle.Customize;
                writer.Brush = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.HorizontalBrick, 
                                                                  Color.Black, Color.White);
                pic.Image = writer.WriteText(watermark);
                refresh();
                writer.Dispose();
            }
        }
        #endregion

        #region mnuEmboss_Click
        private void mnuEmboss_Click(object sender, System.EventArgs e)
        {
            frmText frm = new frmText();
            frm.lbeTitle.Text = "Write Emboss Text";
            if( frm.ShowDialog() == DialogResult.OK )
            {
                string watermark = frm.txtWatermark.Text;
                IXVONO.CoolWatermark.Writer writer = new IXVONO.CoolWatermark.Writer(pic.Image);
                setupWriter(ref writer, frm);

                // The fill is white at alpha 200 of 255, about 78 percent opaque.
                writer.Colors = new Color[1]{Color.FromArgb(200, 255, 255, 255)};

                // Gray shadow offset by +2, +2; Engrave below differs only in the sign of this
                // offset.
                IXVONO.CoolWatermark.Shadow shadow = new IXVONO.CoolWatermark.Shadow(Color.Gray, 2, 2);
                shadow.Enable = true;
                writer.Shadow = shadow;
                pic.Image = writer.WriteText(watermark);
                refresh();
                writer.Dispose();
            }
        }
        #endregion

        #region mnuEngrave_Click
        private void mnuEngrave_Click(object sender, System.EventArgs e)
        {
            frmText frm = new frmText();
            frm.lbeTitle.Text = "Write Engrave Text";
            if( frm.ShowDialog() == DialogResult.OK )
            {
                string watermark = frm.txtWatermark.Text;
                IXVONO.CoolWatermark.Writer writer = new IXVONO.CoolWatermark.Writer(pic.Image);
                setupWriter(ref writer, frm);

                writer.Colors = new Color[1]{Color.FromArgb(200, 255, 255, 255)};

                // Offsets of -2, -2 move the shadow to the opposite side from Emboss.
                IXVONO.CoolWatermark.Shadow shadow = new IXVONO.CoolWatermark.Shadow(Color.Gray, -2, -2);
                shadow.Enable = true;
                writer.Shadow = shadow;
                pic.Image = writer.WriteText(watermark);
                refresh();
                writer.Dispose();
            }
        }
        #endregion

        #region mnuTextBorder_Click
        private void mnuTextBorder_Click(object sender, System.EventArgs e)
        {
            frmText frm = new frmText();
            frm.lbeTitle.Text = "Write Text with Border";
            if( frm.ShowDialog() == DialogResult.OK )
            {
                string watermark = frm.txtWatermark.Text;
                IXVONO.CoolWatermark.Writer writer = new IXVONO.CoolWatermark.Writer(pic.Image);
                setupWriter(ref writer, frm);

                // The three-argument FromArgb gives full alpha, so this is opaque black.
                writer.Colors = new Color[1]{Color.FromArgb(0, 0, 0 )};

                // The stock white pen outlines the black text.
                IXVONO.CoolWatermark.Border border = new IXVONO.CoolWatermark.Border(Pens.White);
                writer.Border = border;
                pic.Image = writer.WriteText(watermark);
                refresh();
                writer.Dispose();
            }
        }
        #endregion

        #region mnuTrellis_Click
        private void mnuTrellis_Click(object sender, System.EventArgs e)
        {
            frmText frm = new frmText();
            frm.lbeTitle.Text = "Write Trellis Pen";
            if( frm.ShowDialog() == DialogResult.OK )
            {
                string watermark = frm.txtWatermark.Text;
                IXVONO.CoolWatermark.Writer writer = new IXVONO.CoolWatermark.Writer(pic.Image);
                setupWriter(ref writer, frm);

                writer.Hollow = true;
                // The trellis pattern becomes a 5-wide pen that draws the outline of hollow text.
                System.Drawing.Drawing2D.HatchBrush brush = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.Trellis, Color.White, Color.Black );

                Pen pen = new Pen( brush, 5 );
                IXVONO.CoolWatermark.Border border = new IXVONO.CoolWatermark.Border(pen);
                writer.Border = border;
                pic.Image = writer.WriteText(watermark);
                refresh();
                writer.Dispose();
                // Pen and brush are disposed only after the writer, once writing is done.
                pen.Dispose();
                brush.Dispose();
            }
        }
        #endregion

        #region toolBar1_ButtonClick
        /// <summary>
        /// Each button is compared with the fields in turn and forwarded to its menu handler;
        /// separators match none of them, so clicking one does nothing.
        /// </summary>
        private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            if( e.Button == tbOpen )
            {
                mnuOpen_Click(sender, e);
            }
            
            if( e.Button == tbSave )
            {
                mnuSave_Click(sender, e);
            }
            
            if( e.Button == tbBrush )
            {
                mnuBrushText_Click(sender, e);
            }
            
            if( e.Button == tbFilter )
            {
                mnuFilteredText_Click(sender, e);
            }
            
            if( e.Button == tbFull )
            {
                mnuFull_Click(sender, e);
            }
            
            if( e.Button == tbNormal )
            {
                mnuNormalText_Click(sender, e);
            }

            if( e.Button == tbShadow )
            {
                mnuShadowedText_Click(sender, e);
            }

            if( e.Button == tbShape )
            {
                mnuShapedText_Click(sender, e);
            }
            
            if( e.Button == tbTransparent )
            {
                mnuTransparentText_Click(sender, e);
            }

            if( e.Button == tbWriteImage )
            {
                mnuWatermarkPic_Click(sender, e);
            }

            if( e.Button == tbReset )
            {
                mnuReset_Click(sender, e);
            }
        }
        #endregion
        #region mnuSaveToTif_Click
        private void mnuSaveToTif_Click(object sender, System.EventArgs e)
        {
            // Sets its own filter, extension and default name on the shared dialog; the file is
            // written as TIFF no matter which extension is chosen.
            dlgSave.Filter = "TIFF files (*.tif)|*.tif;*.tiff;*.TIF";
            dlgSave.DefaultExt = "*.tif";
            dlgSave.FileName = "watermark.tif";
            if( dlgSave.ShowDialog() == DialogResult.OK )
            {
                // Saves the current, watermarked pic.Image, not the baseline.
                pic.Image.Save(dlgSave.FileName, System.Drawing.Imaging.ImageFormat.Tiff );
            }
        }
		#endregion
	}
}
