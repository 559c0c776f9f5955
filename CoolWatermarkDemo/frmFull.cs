/*
 * Builds a full settings dialog covering shadow offsets, colour and enable flag, opacity, shape
 * style and degree, rotation angle, brush and filter. Load fills the EffectStyle, BrushStyle and
 * ShapeStyle lists from their enum names and writes hex labels for the three colour buttons.
 * Selecting the first shape comes last and raises the shape handler, which fills txtDegree from a
 * new Shape. The colour buttons share the inherited dlgColor, and moving the opacity track bar
 * refreshes its label. Every value stays in its control; the offset and degree text boxes are not
 * parsed here.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using IXVONO.CoolWatermark;

namespace CoolWatermarkDemo
{
	/// <summary>
	/// Summary description for frmFull.
	/// </summary>
	public class frmFull : CoolWatermarkDemo.frmText
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lbeColor;
		/// <summary>
		/// Holds the shadow colour as its BackColor, which starts silver.
		/// </summary>
		internal System.Windows.Forms.Button btColor;
		private System.Windows.Forms.Label label7;
		/// <summary>
		/// Free text that starts at "3"; nothing in this form checks that it is a number.
		/// </summary>
		internal System.Windows.Forms.TextBox txtOffsetY;
		internal System.Windows.Forms.TextBox txtOffsetX;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Range 0 to 100, starting at 100 to match the label text "Opacity - 100".
		/// </summary>
		internal System.Windows.Forms.TrackBar trackOpacity;
		private System.Windows.Forms.Label lbeOpacity;
		private System.Windows.Forms.GroupBox groupBox2;
		/// <summary>
		/// The designer caps this at 360; the lower bound stays at the default 0.
		/// </summary>
		internal System.Windows.Forms.NumericUpDown txtAngle;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.GroupBox groupBox3;
		/// <summary>
		/// Overwritten with the selected shape's Degree on each change of cboxShapeStyle, but it
		/// stays editable afterwards.
		/// </summary>
		internal System.Windows.Forms.TextBox txtDegree;
		private System.Windows.Forms.Label label10;
		internal System.Windows.Forms.ComboBox cboxShapeStyle;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.GroupBox groupBox4;
		internal System.Windows.Forms.CheckBox chkHollow;
		private System.Windows.Forms.Label lbeColor2;
		private System.Windows.Forms.Label lbeColor1;
		internal System.Windows.Forms.Button btColor2;
		internal System.Windows.Forms.Button btColor1;
		private System.Windows.Forms.Label label12;
		internal System.Windows.Forms.CheckBox chkBorder;
		internal System.Windows.Forms.ComboBox cboxBrushStyle;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.GroupBox groupBox5;
		/// <summary>
		/// Starts at 5, inside the default NumericUpDown range of 0 to 100, since no bounds are
		/// set.
		/// </summary>
		internal System.Windows.Forms.NumericUpDown txtDistance;
		private System.Windows.Forms.Label label14;
		internal System.Windows.Forms.ComboBox cboxEffectStyle;
		private System.Windows.Forms.Label label15;
		/// <summary>
		/// Starts unchecked.
		/// </summary>
		internal System.Windows.Forms.CheckBox chkEnable;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// The frmText constructor runs first, so btOK, btCancel and lbeTitle already exist when
		/// InitializeComponent moves and shows them.
		/// </summary>
		public frmFull()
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
			// disposing is false on the finalizer path, where managed components must not be
			// touched; base.Dispose runs in both cases.
			if( disposing )
			{
				// components is never assigned in this class, so it is null and the inner call is
				// skipped.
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
			this.chkEnable = new System.Windows.Forms.CheckBox();
			this.lbeColor = new System.Windows.Forms.Label();
			this.btColor = new System.Windows.Forms.Button();
			this.label7 = new System.Windows.Forms.Label();
			this.txtOffsetY = new System.Windows.Forms.TextBox();
			this.txtOffsetX = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.trackOpacity = new System.Windows.Forms.TrackBar();
			this.lbeOpacity = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.txtAngle = new System.Windows.Forms.NumericUpDown();
			this.label8 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.txtDegree = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.cboxShapeStyle = new System.Windows.Forms.ComboBox();
			this.label11 = new System.Windows.Forms.Label();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.chkHollow = new System.Windows.Forms.CheckBox();
			this.lbeColor2 = new System.Windows.Forms.Label();
			this.lbeColor1 = new System.Windows.Forms.Label();
			this.btColor2 = new System.Windows.Forms.Button();
			this.btColor1 = new System.Windows.Forms.Button();
			this.label12 = new System.Windows.Forms.Label();
			this.chkBorder = new System.Windows.Forms.CheckBox();
			this.cboxBrushStyle = new System.Windows.Forms.ComboBox();
			this.label13 = new System.Windows.Forms.Label();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.txtDistance = new System.Windows.Forms.NumericUpDown();
			this.label14 = new System.Windows.Forms.Label();
			this.cboxEffectStyle = new System.Windows.Forms.ComboBox();
			this.label15 = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackOpacity)).BeginInit();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtAngle)).BeginInit();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtDistance)).BeginInit();
			this.SuspendLayout();
			// 
			// btOK
			// 
			this.btOK.Location = new System.Drawing.Point(296, 568);
			this.btOK.Visible = true;
			// 
			// btCancel
			// 
			this.btCancel.Location = new System.Drawing.Point(392, 568);
			this.btCancel.Visible = true;
			// 
			// lbeTitle
			// 
			this.lbeTitle.Size = new System.Drawing.Size(172, 19);
			this.lbeTitle.Text = "Full Customized Text";
			this.lbeTitle.Visible = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.chkEnable,
																					this.lbeColor,
																					this.btColor,
																					this.label7,
																					this.txtOffsetY,
																					this.txtOffsetX,
																					this.label2,
																					this.label1});
			this.groupBox1.Location = new System.Drawing.Point(17, 186);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(448, 63);
			this.groupBox1.TabIndex = 24;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Shadow Configuration";
			// 
			// chkEnable
			// 
			this.chkEnable.Location = new System.Drawing.Point(369, 24);
			this.chkEnable.Name = "chkEnable";
			this.chkEnable.Size = new System.Drawing.Size(80, 24);
			this.chkEnable.TabIndex = 7;
			this.chkEnable.Text = "Enable";
			// 
			// lbeColor
			// 
			this.lbeColor.AutoSize = true;
			this.lbeColor.Location = new System.Drawing.Point(312, 30);
			this.lbeColor.Name = "lbeColor";
			this.lbeColor.Size = new System.Drawing.Size(37, 14);
			this.lbeColor.TabIndex = 6;
			this.lbeColor.Text = "label8";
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
			// trackOpacity
			// 
			this.trackOpacity.Location = new System.Drawing.Point(101, 256);
			this.trackOpacity.Maximum = 100;
			this.trackOpacity.Name = "trackOpacity";
			this.trackOpacity.Size = new System.Drawing.Size(360, 42);
			this.trackOpacity.TabIndex = 26;
			this.trackOpacity.TickFrequency = 10;
			this.trackOpacity.Value = 100;
			this.trackOpacity.Scroll += new System.EventHandler(this.trackOpacity_Scroll);
			// 
			// lbeOpacity
			// 
			this.lbeOpacity.AutoSize = true;
			this.lbeOpacity.Location = new System.Drawing.Point(21, 264);
			this.lbeOpacity.Name = "lbeOpacity";
			this.lbeOpacity.Size = new System.Drawing.Size(78, 14);
			this.lbeOpacity.TabIndex = 25;
			this.lbeOpacity.Text = "Opacity - 100";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.txtAngle,
																					this.label8});
			this.groupBox2.Location = new System.Drawing.Point(17, 360);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(448, 48);
			this.groupBox2.TabIndex = 28;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Rotation";
			// 
			// txtAngle
			// 
			this.txtAngle.Location = new System.Drawing.Point(64, 20);
			this.txtAngle.Maximum = new System.Decimal(new int[] {
																	 360,
																	 0,
																	 0,
																	 0});
			this.txtAngle.Name = "txtAngle";
			this.txtAngle.Size = new System.Drawing.Size(48, 21);
			this.txtAngle.TabIndex = 1;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(16, 24);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(36, 14);
			this.label8.TabIndex = 0;
			this.label8.Text = "Angle";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.txtDegree,
																					this.label10,
																					this.cboxShapeStyle,
																					this.label11});
			this.groupBox3.Location = new System.Drawing.Point(17, 296);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(448, 64);
			this.groupBox3.TabIndex = 27;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Shape Configuration";
			// 
			// txtDegree
			// 
			this.txtDegree.Location = new System.Drawing.Point(280, 24);
			this.txtDegree.Name = "txtDegree";
			this.txtDegree.Size = new System.Drawing.Size(32, 21);
			this.txtDegree.TabIndex = 3;
			this.txtDegree.Text = "0";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(224, 29);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(45, 14);
			this.label10.TabIndex = 2;
			this.label10.Text = "Degree";
			// 
			// cboxShapeStyle
			// 
			this.cboxShapeStyle.Location = new System.Drawing.Point(96, 24);
			this.cboxShapeStyle.Name = "cboxShapeStyle";
			this.cboxShapeStyle.Size = new System.Drawing.Size(121, 23);
			this.cboxShapeStyle.TabIndex = 1;
			this.cboxShapeStyle.SelectedIndexChanged += new System.EventHandler(this.cboxShapeStyle_SelectedIndexChanged);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(8, 27);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(68, 14);
			this.label11.TabIndex = 0;
			this.label11.Text = "ShapeStyle";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.chkHollow,
																					this.lbeColor2,
																					this.lbeColor1,
																					this.btColor2,
																					this.btColor1,
																					this.label12,
																					this.chkBorder,
																					this.cboxBrushStyle,
																					this.label13});
			this.groupBox4.Location = new System.Drawing.Point(16, 408);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(448, 88);
			this.groupBox4.TabIndex = 29;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Brush";
			// 
			// chkHollow
			// 
			this.chkHollow.Location = new System.Drawing.Point(320, 24);
			this.chkHollow.Name = "chkHollow";
			this.chkHollow.TabIndex = 8;
			this.chkHollow.Text = "Hollow";
			// 
			// lbeColor2
			// 
			this.lbeColor2.AutoSize = true;
			this.lbeColor2.Location = new System.Drawing.Point(224, 56);
			this.lbeColor2.Name = "lbeColor2";
			this.lbeColor2.Size = new System.Drawing.Size(37, 14);
			this.lbeColor2.TabIndex = 7;
			this.lbeColor2.Text = "label7";
			// 
			// lbeColor1
			// 
			this.lbeColor1.AutoSize = true;
			this.lbeColor1.Location = new System.Drawing.Point(118, 56);
			this.lbeColor1.Name = "lbeColor1";
			this.lbeColor1.Size = new System.Drawing.Size(37, 14);
			this.lbeColor1.TabIndex = 6;
			this.lbeColor1.Text = "label7";
			// 
			// btColor2
			// 
			this.btColor2.BackColor = System.Drawing.Color.White;
			this.btColor2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btColor2.Location = new System.Drawing.Point(192, 51);
			this.btColor2.Name = "btColor2";
			this.btColor2.Size = new System.Drawing.Size(24, 23);
			this.btColor2.TabIndex = 5;
			this.btColor2.Click += new System.EventHandler(this.btColor2_Click);
			// 
			// btColor1
			// 
			this.btColor1.BackColor = System.Drawing.Color.Black;
			this.btColor1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btColor1.Location = new System.Drawing.Point(88, 51);
			this.btColor1.Name = "btColor1";
			this.btColor1.Size = new System.Drawing.Size(24, 23);
			this.btColor1.TabIndex = 4;
			this.btColor1.Click += new System.EventHandler(this.btColor1_Click);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(16, 56);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(40, 14);
			this.label12.TabIndex = 3;
			this.label12.Text = "Colors";
			// 
			// chkBorder
			// 
			this.chkBorder.Checked = true;
			this.chkBorder.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkBorder.Location = new System.Drawing.Point(224, 24);
			this.chkBorder.Name = "chkBorder";
			this.chkBorder.Size = new System.Drawing.Size(80, 24);
			this.chkBorder.TabIndex = 2;
			this.chkBorder.Text = "Border";
			// 
			// cboxBrushStyle
			// 
			this.cboxBrushStyle.Location = new System.Drawing.Point(88, 24);
			this.cboxBrushStyle.Name = "cboxBrushStyle";
			this.cboxBrushStyle.Size = new System.Drawing.Size(121, 23);
			this.cboxBrushStyle.TabIndex = 1;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(16, 29);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(64, 14);
			this.label13.TabIndex = 0;
			this.label13.Text = "BrushStyle";
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.txtDistance,
																					this.label14,
																					this.cboxEffectStyle,
																					this.label15});
			this.groupBox5.Location = new System.Drawing.Point(16, 496);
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
			// frmFull
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(482, 602);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lbeOpacity,
																		  this.lbeTitle,
																		  this.btCancel,
																		  this.btOK,
																		  this.groupBox5,
																		  this.groupBox4,
																		  this.groupBox2,
																		  this.groupBox3,
																		  this.trackOpacity,
																		  this.groupBox1});
			this.Name = "frmFull";
			this.Load += new System.EventHandler(this.frmFull_Load);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.trackOpacity)).EndInit();
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtAngle)).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtDistance)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Handles the shadow colour, unlike btColor1_Click and btColor2_Click, which handle the
		/// two brush colours.
		/// </summary>
		private void btColor_Click(object sender, System.EventArgs e)
		{
			// A cancelled dialog leaves the button colour and label unchanged.
			if(dlgColor.ShowDialog()==DialogResult.OK)
			{
				btColor.BackColor=dlgColor.Color;
				// Lowercase hex here, so silver (192 in each component) reads "c0c0c0".
				lbeColor.Text=btColor.BackColor.R.ToString("x") +
					btColor.BackColor.G.ToString("x") +
					btColor.BackColor.B.ToString("x");
			}
		}

		/// <summary>
		/// Fills the lists and labels from the controls' designer values. The shape selection must
		/// follow the txtDegree setup in InitializeComponent so that the handler's value wins.
		/// </summary>
		private void frmFull_Load(object sender, System.EventArgs e)
		{
			//Initialize EffectStyle
			foreach(string s in System.Enum.GetNames(typeof(EffectStyle)))
			{
				cboxEffectStyle.Items.Add(s);
			}
			// Setting SelectedIndex on an empty list throws, so each enum listed here must have at
			// least one name.
			cboxEffectStyle.SelectedIndex=0;
		
			//Initialize Brush
			foreach(string s in System.Enum.GetNames(typeof(BrushStyle)))
			{
				// This fills the same brush list as the one in frmBrushedText, in the same order.
				cboxBrushStyle.Items.Add(s);
			}
			cboxBrushStyle.SelectedIndex=0;
			// Components are written in hex without padding, so a value under 16 gives one digit:
			// black shows as "000" and white as "FFFFFF".
			lbeColor1.Text=btColor1.BackColor.R.ToString("X") +
				btColor1.BackColor.G.ToString("X") +
				btColor1.BackColor.B.ToString("X");
			lbeColor2.Text=btColor2.BackColor.R.ToString("X") +
				btColor2.BackColor.G.ToString("X") +
				btColor2.BackColor.B.ToString("X");
			// Uppercase here, so the starting silver reads "C0C0C0" until a pick rewrites it in
			// lowercase.
			lbeColor.Text=btColor.BackColor.R.ToString("X") +
				btColor.BackColor.G.ToString("X") +
				btColor.BackColor.B.ToString("X");

			//Initialize ShapeStyle
			foreach(string s in System.Enum.GetNames(typeof(ShapeStyle)))
			{
				// The combo holds names only; the handler turns the index back into a ShapeStyle.
				cboxShapeStyle.Items.Add(s);
			}
			// This raises cboxShapeStyle_SelectedIndexChanged, which replaces the designer's "0"
			// in txtDegree with the first shape's Degree.
			cboxShapeStyle.SelectedIndex=0;
		}

		/// <summary>
		/// Sets the brush's first colour, writing the label in uppercase like Load does.
		/// </summary>
		private void btColor1_Click(object sender, System.EventArgs e)
		{
			if(dlgColor.ShowDialog()==DialogResult.OK)
			{
				btColor1.BackColor=dlgColor.Color;
				lbeColor1.Text=btColor1.BackColor.R.ToString("X") +
					btColor1.BackColor.G.ToString("X") +
					btColor1.BackColor.B.ToString("X");
			}
		}

		/// <summary>
		/// Sets the brush's second colour, in the same way as btColor1_Click.
		/// </summary>
		private void btColor2_Click(object sender, System.EventArgs e)
		{
			if(dlgColor.ShowDialog()==DialogResult.OK)
			{
				btColor2.BackColor=dlgColor.Color;
				lbeColor2.Text=btColor2.BackColor.R.ToString("X") +
					btColor2.BackColor.G.ToString("X") +
					btColor2.BackColor.B.ToString("X");
			}
		}

		/// <summary>
		/// The value (0 to 100) goes into the label unchanged; for example, dragging to 40 shows
		/// "Opacity - 40".
		/// </summary>
		private void trackOpacity_Scroll(object sender, System.EventArgs e)
		{
			// Scroll is raised only by mouse or keyboard moves, so a Value set in code does not
			// refresh this label.
			lbeOpacity.Text="Opacity - " + trackOpacity.Value.ToString();
		}

		/// <summary>
		/// Builds a new Shape on each selection change only to read its Degree, so any degree the
		/// user typed is replaced.
		/// </summary>
		private void cboxShapeStyle_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Enum.GetNames lists names in order of their values, so the index equals the enum
			// value only while ShapeStyle values run 0, 1, 2 without gaps.
			Shape shape=new Shape((ShapeStyle)cboxShapeStyle.SelectedIndex);
			
			// Writes Degree with default ToString formatting and current culture.
			txtDegree.Text=shape.Degree.ToString();
		}
	}
}
