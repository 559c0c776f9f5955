/*
 * Adds shape and rotation groups to frmText: a ShapeStyle combo with a Degree box, and an Angle
 * spinner limited to 0–360. Load fills the combo and selects the first item, which raises
 * SelectedIndexChanged. That handler builds a Shape from the selected index and writes its Degree
 * into txtDegree. Each change of style therefore resets the box to that style's value and
 * overwrites any edit.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using IXVONO.CoolWatermark;

namespace CoolWatermarkDemo
{
	/// <summary>
	/// Summary description for frmShapedText.
	/// </summary>
	public class frmShapedText : CoolWatermarkDemo.frmText
	{
		private System.Windows.Forms.GroupBox groupBox2;
		internal System.Windows.Forms.NumericUpDown txtAngle;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.GroupBox groupBox3;
		internal System.Windows.Forms.TextBox txtDegree;
		private System.Windows.Forms.Label label10;
		internal System.Windows.Forms.ComboBox cboxShapeStyle;
		private System.Windows.Forms.Label label11;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public frmShapedText()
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
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.txtAngle = new System.Windows.Forms.NumericUpDown();
			this.label8 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.txtDegree = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.cboxShapeStyle = new System.Windows.Forms.ComboBox();
			this.label11 = new System.Windows.Forms.Label();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtAngle)).BeginInit();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// btOK
			// 
			this.btOK.Location = new System.Drawing.Point(288, 304);
			this.btOK.Visible = true;
			// 
			// btCancel
			// 
			this.btCancel.Location = new System.Drawing.Point(384, 304);
			this.btCancel.Visible = true;
			// 
			// lbeTitle
			// 
			this.lbeTitle.Size = new System.Drawing.Size(104, 19);
			this.lbeTitle.Text = "Shaped Text";
			this.lbeTitle.Visible = true;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.txtAngle,
																					this.label8});
			this.groupBox2.Location = new System.Drawing.Point(17, 248);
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
			this.groupBox3.Location = new System.Drawing.Point(17, 184);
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
			// frmShapedText
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(482, 338);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lbeTitle,
																		  this.btCancel,
																		  this.btOK,
																		  this.groupBox2,
																		  this.groupBox3});
			this.Name = "frmShapedText";
			this.Load += new System.EventHandler(this.frmShapedText_Load);
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtAngle)).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmShapedText_Load(object sender, System.EventArgs e)
		{
			//Initialize ShapeStyle
			foreach(string s in System.Enum.GetNames(typeof(ShapeStyle)))
			{
				cboxShapeStyle.Items.Add(s);
			}
			// Moving from -1 to 0 raises SelectedIndexChanged, so txtDegree is filled before the
			// form appears.
			cboxShapeStyle.SelectedIndex=0;
		}

		private void cboxShapeStyle_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The index is cast straight to ShapeStyle, so it matches the listed name only when
			// the values run 0, 1, 2… in GetNames order. For example, picking the third item
			// builds a Shape from (ShapeStyle)2.
			Shape shape=new Shape((ShapeStyle)cboxShapeStyle.SelectedIndex);
			
			txtDegree.Text=shape.Degree.ToString();
		}
	}
}
