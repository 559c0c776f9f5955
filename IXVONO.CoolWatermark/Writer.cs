using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
namespace IXVONO.CoolWatermark
{
	#region Enum define
	/// <summary>
	/// The style of change the image margin
	/// </summary>
	public enum MarginStyle
	{
		/// <summary>
		/// The image is just cool water mask, it hasn't any changes.
		/// </summary>
		Nothing,
			
		/// <summary>
		/// All the prints will be shown in this margin
		/// </summary>
		Show,
			
		/// <summary>
		/// The margin will be clipped.
		/// </summary>
		Clip
	}

	/// <summary>
	/// The text point position style
	/// </summary>
	public enum PositionStyle
	{
		/// <summary>
		/// Customize the print position.The Writer.Position will be decided the position of the print depended on the starting point.
		/// </summary>
		Customize,
			
		/// <summary>
		/// Draw the text in the style style of Top-Left alignment
		/// </summary>
		TopLeft, 
			
		/// <summary>
		/// Draw the text in the style style of Top-Center alignment
		/// </summary>
		TopCenter, 
			
		/// <summary>
		/// Draw the text in the style style of Top-Right alignment
		/// </summary>
		TopRight, 
			
		/// <summary>
		/// Draw the text in the style style of Middle-Left alignment
		/// </summary>
		MiddleLeft,
			
		/// <summary>
		/// Draw the text in the style style of Middle-Center alignment
		/// </summary>
		MiddleCenter,
			
		/// <summary>
		/// Draw the text in the style style of Middle-Right alignment
		/// </summary>
		MiddleRight, 
			
		/// <summary>
		/// Draw the text in the style style of Bottom-Left alignment
		/// </summary>
		BottomLeft,
			
		/// <summary>
		/// Draw the text in the style style of Bottom-Center alignment
		/// </summary>
		BottomCenter, 
			
		/// <summary>
		/// Draw the text in the style style of Bottom-Right alignment
		/// </summary>
		BottomRight
	}
	#endregion

	/// <summary>
	/// Provides methods and properties to create a watermark.
	/// </summary>
	public sealed class Writer : IDisposable
	{
		#region Private member value
		private Image oldImage;			//物件化的待浮水印圖片
		private Image _oldImage;		//物件化的待浮水印圖片
		private Graphics oldGx;			//物件化的oldImage
		private static  bool writeCopyright;	//在未註冊版時,浮水印旁的版權資訊
		private PointF FixedPosition;	//計算置放圖的實際位置,起算點為左上角
		private string _Text;
		private bool disposed;	//用來指出物件是否被Dispose
		private Border _Border;	//圖片邊緣設定
		private Shadow _Shadow;	//浮水印陰影設定
		private Brush _brush;	//浮水印色彩設定
		private BrushStyle _BrushStyle;	//浮水印畫筆樣式,詳見BrushStyle定義
		private System.Drawing.Text.TextRenderingHint _TextRenderingHint;	//text字型的呈現方式,詳見TextRenderingHint定義
		private Int32 _TextContrast;	//字型的清晰度,數值越高越清楚,範圍0到12
		private Color[] _Colors;		//浮水印筆刷漸層色彩陣列
		private StringFormat _StringFormat;	//浮水印的StringFormat性質
		private PositionStyle _PositionStyle;		//浮水印的對齊模式,詳見PositionStyle定義
		private PointF _Position;	//浮水印的起始位置
		private Int32 _Spacing;	//浮水印對齊圖片四個邊的間距,負數則會超出圖片
		private Size _BoundedSize;	//浮水印通過TransformPath平移、旋轉、縮放等動作後所圍起來的實際面積大小
		private RectangleF _BoundedArea;	//浮水印通過TransformPath平移、旋轉、縮放等動作後所圍起來的實際面積範圍
		private FontFamily _FontFamily;	//浮水印字型
		private Int32 _FontSize;		//浮水印字型大小
		private FontStyle _FontStyle;	//浮水印字型樣式
		private Single _Angle;	//浮水印旋轉角度,正數順時鐘方向旋轉
		private Effect _Effect;	//浮水印特殊效果
		private Shape _Shape;	//浮水印形狀
		private SmoothingMode _SmoothingMode;	//浮水印的繪圖品質,詳見SmoothingMode定義
		private InterpolationMode _InterpolationMode;	//浮水印的內插法繪圖模式,詳見InterpolationMode定義
		private Int32 _Opacity;	//浮水印透明度
		private bool _Hollow;	//浮水印的字是否是空心
		#endregion
		#region Public properties
		public Border		Border				{get{return (_Border);}					set{_Border = value;}}
		public Shadow		Shadow				{get{return (_Shadow);}					set{_Shadow = value;}}
		public Brush		Brush				{get{return (_brush);}					set{_brush = value;}}
		public BrushStyle	BrushStyle			{get{return (_BrushStyle);}				set{_BrushStyle = value;}}
		public System.Drawing.Text.TextRenderingHint TextRenderingHint {get{return (_TextRenderingHint);} set{_TextRenderingHint = value;}}
		/// <summary>
		/// The 0 to 12 range is the range that Graphics.TextContrast accepts. It is checked here so
		/// an invalid value fails at assignment instead of at drawing time.
		/// </summary>
		public Int32		TextContrast		{get{return (_TextContrast);}			set{if (value<0 || value>12) throw new CoolWatermarkException("Assignment of TextContrast failed. The value should be 0 to 12.");_TextContrast = value;}}
		public Color[]		Colors				{get{return (_Colors);}					set{_Colors = value;}}
		public StringFormat StringFormat		{get{return (_StringFormat);}			set{_StringFormat = value;}}
		public PositionStyle PositionStyle		{get{return (_PositionStyle);}			set{_PositionStyle = value;}}
		/// <summary>
		/// A clone is returned, so callers cannot alter or dispose the image the Writer draws on.
		/// </summary>
		public Image		Image				{get{return ((Image)oldImage.Clone());}	}
		public PointF		Position			{get{return (_Position);}				set{_Position = value;}}
		public Int32		Spacing				{get{return (_Spacing);}				set{_Spacing = value;}}
		/// <summary>
		/// Get the size of the bounded region of the text
		/// </summary>
		public Size			BoundedSize			{get{return (_BoundedSize);}}
		/// <summary>
		/// Get the area of the bounded region of the text
		/// </summary>
		public RectangleF	BoundedArea			{get{return (_BoundedArea);}}
		public FontFamily	FontFamily			{get{return (_FontFamily);}				set{_FontFamily = value;}}
		public Int32		FontSize			{get{return (_FontSize);}				set{_FontSize = value;}}
		public FontStyle	FontStyle			{get{return (_FontStyle);}				set{_FontStyle = value;}}
		/// <summary>
		/// Rotate angle of watermark
		/// </summary>
		public Single		Angle				{get{return (_Angle);}					set{_Angle=value;}}
		public Effect		Effect				{get{return (_Effect);}					set{_Effect=value;}}
		public Shape		Shape				{get{return (_Shape);}					set{_Shape=value;}}
		public SmoothingMode  SmoothingMode		{get{return (_SmoothingMode);}			set{_SmoothingMode = value;}}
		public InterpolationMode  InterpolationMode	{get{return (_InterpolationMode);}	set{_InterpolationMode = value;}}
		public Int32		Opacity				{get{return (_Opacity);}				set{_Opacity = value;}}
		/// <summary>
		/// Draw the text as hollow text.
		/// </summary>
		public Boolean		Hollow				{get{return (_Hollow);}					set{_Hollow=value;}}
		#endregion
		#region Private properties
		/// <summary>
		/// The style of the text.
		/// </summary>
		private Font WatermarkFont
		{
			// World units keep the measured size consistent with GraphicsPath.AddString, which
			// also takes FontSize as an em size in world units.
			get	{return new Font(FontFamily, FontSize, FontStyle, GraphicsUnit.World);}
		}
		private Int32 Width
		{
			get	{
				if (oldImage!=null)
					return (oldImage.Width);
				else
					return (0);
			}
		}
		private Int32 Height
		{
			get	{
				if (oldImage!=null)
					return (oldImage.Height);
				else
					return (0);
			}
		}
		#endregion
		#region Methods
		/// <summary>
		/// Release unmanaged resources.
		/// </summary>
		public void Dispose()
		{
			// Dispose can be called more than once, and only the first call releases anything.
			// After that, public write and load methods throw ObjectDisposedException.
			if(!disposed)
			{
				if (oldImage!=null) oldImage.Dispose();
				if (_oldImage!=null) _oldImage.Dispose();
				if (oldGx!=null) oldGx.Dispose();
				disposed = true;
				System.GC.SuppressFinalize(this);
			}
		}
		/// <summary>
		/// Reset the photo to beginning.
		/// </summary>
		public void Reset()
		{
			// A fresh copy is taken each time, so later writes never touch _oldImage and Reset can
			// be called repeatedly. The copy it replaces is released with its Graphics.
			oldGx.Dispose();
			oldImage.Dispose();
			oldImage = (Image)_oldImage.Clone();
			CopyImage();
			oldGx = Graphics.FromImage(oldImage);
		}
		/// <summary>
		/// 初始化字型屬性
		/// </summary>
		private void initProperties()
		{
			//初始化可由使用者自訂的property
			Shadow shadow = new Shadow(3,3);	//參數為x方向與y方向位移量
			shadow.Enable = false;		//預設下不啟動陰影效果
			this.Shadow = shadow;
			Border border = new Border(Pens.Black);
			border.Enable = false;		//預設不畫浮水印邊緣
			this.Border = border;
			this.Colors = new Color[2] {Color.Black, Color.White};
			_Angle = 0;
			_BrushStyle = BrushStyle.Default;
			_Effect = new Effect(EffectStyle.Default);
			_FontFamily = FontFamily.GenericSansSerif;
			_FontSize = 24;
			_FontStyle = FontStyle.Regular;
			_Hollow = false;
			_Opacity = 100;
			_Position = new PointF(0, 0);
			_PositionStyle = PositionStyle.Customize;
			_StringFormat = new StringFormat();
			_TextContrast = 4;
			_TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
			_BoundedSize = new Size(0,0);
			this.Spacing = 0;
			this.SmoothingMode = SmoothingMode.AntiAlias;
			this.InterpolationMode = InterpolationMode.HighQualityBicubic;

			// Clearing this flag lets the next image loaded be stamped with the notice again.
			writeCopyright = false;	//設定:尚未寫入過版權資訊
		}
		/// <summary>
		/// Check whether the object is disposed.
		/// </summary>
		private void checkDispose()
		{
			if (disposed)
				throw new ObjectDisposedException("PhotoController is already disposed");
		}
		#endregion 
		#region Constructors
		public Writer()
		{
			initProperties();
		}
		public Writer(string filename)
		{
			// The constructors load first and initialise afterwards, so initProperties clears
			// writeCopyright after the notice has been drawn.
			LoadImage(filename);
			initProperties();
		}
		public Writer(Image image)
		{
			LoadImage(image);
			initProperties();
		}
		public Writer(System.IO.Stream stream)
		{
			LoadImage(stream);
			initProperties();
		}
		#endregion
		#region Load, Copy and initialize images
		/// <summary>
		/// Load an image from an Image object. 
		/// </summary>
		/// <param name="image">The image</param>
		public void LoadImage(Image image)
		{
			checkDispose();
			try 
			{
				oldImage = (Image)image.Clone();
				// The reset copy is taken before InitBitmap, so Reset returns to the image without
				// the unregistered notice; Reset converts its pixel format again.
				_oldImage = (Image)oldImage.Clone();
				InitBitmap();
			}
			catch(Exception ex) 
			{ 
				throw new CoolWatermarkException(ex.Message); 
			}
		}

		/// <summary>
		/// Load an image from an image file.
		/// </summary>
		/// <param name="filename">The file name contains the image.</param>
		public void LoadImage(string filename)
		{
			checkDispose();
			try
			{
				oldImage = Image.FromFile(filename);
				_oldImage = (Image)oldImage.Clone();
				InitBitmap();
			}
			catch(Exception ex) 
			{ 
				throw new CoolWatermarkException(ex.Message); 
			}
		}

		/// <summary>
		/// Load an image from a Stream.
		/// </summary>
		/// <param name="stream">The Stream contains the image.</param>
		public void LoadImage(System.IO.Stream stream)
		{
			checkDispose();
			try 
			{
				oldImage = Image.FromStream(stream);
				_oldImage = (Image)oldImage.Clone();
				InitBitmap();
			}
			catch(Exception ex) 
			{ 
				throw new CoolWatermarkException(ex.Message); 
			}
		}

		/// <summary>
		/// Copy all the information of the image.
		/// </summary>
		private void CopyImage()
		{
			// GDI+ cannot create a Graphics on an indexed pixel format, so such images are redrawn
			// into a 24-bit RGB bitmap with the same resolution before oldGx is created.
			if ((oldImage.PixelFormat == PixelFormat.Format4bppIndexed) ||
				(oldImage.PixelFormat == PixelFormat.Format1bppIndexed) ||
				(oldImage.PixelFormat == PixelFormat.Format8bppIndexed) ||
				(oldImage.PixelFormat == PixelFormat.Indexed) )//if the picture is a 8-bits gray picture.
			{
				Bitmap bitmap = new Bitmap(oldImage.Width, oldImage.Height,System.Drawing.Imaging.PixelFormat.Format24bppRgb);
				bitmap.SetResolution(oldImage.HorizontalResolution, oldImage.VerticalResolution);

				Graphics g = Graphics.FromImage(bitmap);
				g.DrawImage(oldImage, new System.Drawing.Rectangle(0,0,oldImage.Width, oldImage.Height), 0, 0, oldImage.Width, oldImage.Height, GraphicsUnit.Pixel);
				g.Dispose();

				// oldImage is replaced by the converted copy. The untouched _oldImage still holds
				// the image in its loaded format, so Reset calls this again. The indexed image is
				// released, which also frees a file it was loaded from.
				oldImage.Dispose();
				oldImage = (Image)bitmap.Clone();
				bitmap.Dispose();
			}
		}

		/// <summary>
		/// Initialize the images.
		/// </summary>
		private void InitBitmap()
		{
			// libgdiplus reports 0 dpi for some images where GDI+ gives 96, and SetResolution
			// refuses 0, so both copies get 96.
			if (oldImage.HorizontalResolution==0 || oldImage.VerticalResolution==0)
			{
				((Bitmap)oldImage).SetResolution(96, 96);
				((Bitmap)_oldImage).SetResolution(96, 96);
			}
			CopyImage();
			oldGx = Graphics.FromImage(oldImage);
			//每次註冊程式時,它的浮水印會有版權文字,為了不讓此版權混入到你的專案裡
			//若沒有註冊碼,則此寫字部份會執行
			//Graphics必需為原始圖像,否則MeasureString數值會有誤差
			//若尚未寫入版權,才會執行
			if ((Version.VersionId < 0) && (!writeCopyright))
			{
				Graphics gx = Graphics.FromImage(oldImage);
				GraphicsPath mypath = new GraphicsPath();
				String RigStr = "Unregistered CoolWatermark";
				Int32 size = 24;
				Font RigFont = new Font(FontFamily.GenericSansSerif, size, FontStyle.Bold, GraphicsUnit.World);
				SizeF StringSize = gx.MeasureString(RigStr, RigFont);
				// The font shrinks by 2 until the text fits in half the photo in both directions,
				// stopping once size reaches 8 or after 10 tries. Starting at 24, it can shrink at
				// most 8 times, so the smallest size is 8.
				Int32 i = 10;
				while ((StringSize.Width > (Width/2) || StringSize.Height > (Height/2)) && i>0 && size>8)//即防止無限迴圈!
				{
					size -= 2;
					RigFont.Dispose();
					RigFont = new Font(FontFamily.GenericSansSerif, size, FontStyle.Bold, GraphicsUnit.World);
					StringSize = gx.MeasureString(RigStr, RigFont);
					i--;
					//然後再由迴圈判斷一次,要不要繼續縮小
				}
					
				StringFormat sf = new StringFormat();
				sf.LineAlignment = StringAlignment.Near;
				Random r = new Random();
				//為了不將版權旳文字全疊在圖的右下角,所以加些變化
				PointF p = new PointF(Width - StringSize.Width, Height - StringSize.Height);	//控制在圖的範圍之內
				p = new PointF(r.Next((int)p.X), r.Next((int)p.Y));
				mypath.AddString(RigStr, RigFont.FontFamily, (Int32)RigFont.Style, size, p, sf);
				// Each colour channel is random in 0 to 254, since Random.Next excludes its upper
				// bound.
				SolidBrush mybrush = new SolidBrush(Color.FromArgb(r.Next(255), r.Next(255), r.Next(255)));
				gx.FillPath(mybrush, mypath);

				gx.Dispose();
				mypath.Dispose();
				RigFont.Dispose();
				writeCopyright = true;//表示已寫入文字
			}
		}
		#endregion
		#region Text Print
		/// <summary>
		/// Sets the font quality for this graphical object.
		/// </summary>
		/// <param name="gx">An instance of Graphics class</param>
		private void setupGraphic(ref Graphics gx)
		{
			// The scratch canvas starts fully transparent, so only drawn pixels end up on the
			// photo.
			gx.Clear(Color.Transparent);
			gx.TextContrast = TextContrast;
			gx.TextRenderingHint = TextRenderingHint;
			gx.SmoothingMode = SmoothingMode;
			gx.InterpolationMode = InterpolationMode;		//內插法
		}
		/// <summary>
		/// Check whether the Colors array include enough color.
		/// </summary>
		/// <param name="Count">How many color at least it should has.</param>
		private void checkColors(int Count)
		{
			// Gradients, block effects and halos read Colors[1], so they need at least two
			// entries.
			if (this.Colors.Length<Count)
				throw new CoolWatermarkException("These is no enough color in Colors array! For this operation, it should has at least "+Count.ToString()+" colors.");
		}
		/// <summary>
		/// Measure the size of graphics of the watermark
		/// </summary>
		/// <param name="Text">The text of watermark</param>
		/// <returns>The size of graphics of the watermark</returns>
		private SizeF GetTextSize(string Text)
		{
			// Text without the two characters "/n" is measured in one call. Otherwise the text is
			// split on whitespace and each piece is treated as a line: width is the widest piece
			// and height is the line height times the number of pieces.
			if (Text.IndexOf("/n")<0)	//若無斷行符號
				return (oldGx.MeasureString(Text, WatermarkFont));
			string[] lines = Text.Split();
			float height=0.0f, width=0.0f, lineWidth=0.0f;
			for (int i=0; i<lines.Length; i++)
			{
				lineWidth = this.oldGx.MeasureString(lines[i], WatermarkFont).Width;
				width = lineWidth>width ? lineWidth : width;
				height += WatermarkFont.GetHeight();
			}
			return (new SizeF(width, height));
		}
		/// <summary>
		/// 依設定的PositionStyle來計算文字的位置
		/// </summary>
		/// <param name="Text">文字</param>
		private void CalPosFromStyle(string Text)
		{
			// This sets Position from the text's measured size only. Unlike CalPosFromBitmap, it
			// applies no Spacing.
			if (this.PositionStyle==PositionStyle.Customize) return;
			SizeF StringSize = this.GetTextSize(Text);
			float width = StringSize.Width, height = StringSize.Height;

			switch (PositionStyle)
			{
				case PositionStyle.TopLeft:
					this.Position = new PointF(0, 0);
					break;
				case PositionStyle.TopCenter:
					// Width/2 is integer division, so an odd photo width loses half a pixel: for
					// 801 it gives 400.
					this.Position = new PointF(this.oldImage.Width/2-width/2.0f, 0);
					break;
				case PositionStyle.TopRight:
					this.Position = new PointF(this.oldImage.Width-width, 0);
					break;
				case PositionStyle.MiddleLeft:
					this.Position = new PointF(0, this.oldImage.Height/2-height/2.0f);
					break;
				case PositionStyle.MiddleCenter:
					this.Position = new PointF(this.oldImage.Width/2-width/2.0f, this.oldImage.Height/2-height/2.0f);
					break;
				case PositionStyle.MiddleRight:
					this.Position = new PointF(this.oldImage.Width-width, this.oldImage.Height/2-height/2.0f);
					break;
				case PositionStyle.BottomLeft:
					this.Position = new PointF(0, this.oldImage.Height-height);
					break;
				case PositionStyle.BottomCenter:
					this.Position = new PointF(this.oldImage.Width/2-width/2.0f, this.oldImage.Height-height);
					break;
				case PositionStyle.BottomRight:
					this.Position = new PointF(this.oldImage.Width-width, this.oldImage.Height-height);
					break;
			}
		}
		/// <summary>
		/// 設定bitmap放置的起始點
		/// </summary>
		/// <param name="bitmap">位圖</param>
		private void CalPosFromBitmap(Bitmap bitmap)
		{
			// For Customize no switch case matches, so the user's Position is used unchanged and
			// Spacing is ignored.
			if (this.PositionStyle==PositionStyle.Customize) //自訂方式
				FixedPosition = this.Position;
			float width = bitmap.Width, height = bitmap.Height;

			switch (PositionStyle)
			{
				// Spacing insets the bitmap from each edge it is aligned to, and a negative value
				// pushes it past the edge. Centred axes ignore Spacing. For an 800-wide photo, a
				// 200-wide bitmap and Spacing 10, TopRight gives x = 800-200-10 = 590.
				case PositionStyle.TopLeft:
					FixedPosition = new PointF(Spacing, Spacing);
					break;
				case PositionStyle.TopCenter:
					FixedPosition = new PointF(this.oldImage.Width/2-width/2.0f, Spacing);
					break;
				case PositionStyle.TopRight:
					FixedPosition = new PointF(this.oldImage.Width-width-Spacing, Spacing);
					break;
				case PositionStyle.MiddleLeft:
					FixedPosition = new PointF(Spacing, this.oldImage.Height/2-height/2.0f);
					break;
				case PositionStyle.MiddleCenter:
					FixedPosition = new PointF(this.oldImage.Width/2-width/2.0f, this.oldImage.Height/2-height/2.0f);
					break;
				case PositionStyle.MiddleRight:
					FixedPosition = new PointF(this.oldImage.Width-width-Spacing, this.oldImage.Height/2-height/2.0f);
					break;
				case PositionStyle.BottomLeft:
					FixedPosition = new PointF(Spacing, this.oldImage.Height-height-Spacing);
					break;
				case PositionStyle.BottomCenter:
					FixedPosition = new PointF(this.oldImage.Width/2-width/2.0f, this.oldImage.Height-height-Spacing);
					break;
				case PositionStyle.BottomRight:
					FixedPosition = new PointF(this.oldImage.Width-width-Spacing, this.oldImage.Height-height-Spacing);
					break;
			}
		}
		/// <summary>
		/// Get the rectangle of the image.
		/// </summary>
		/// <returns>A Rectangle class instance.</returns>
		private Rectangle imageRect()
		{
			return (new Rectangle(0, 0, this.oldImage.Width, this.oldImage.Height));
		}
		/// <summary>
		/// 設定浮水印所佔的區域的大小
		/// </summary>
		private void setBoundedSize(Bitmap bitmap)
		{
			this._BoundedSize = new Size(bitmap.Width, bitmap.Height);
		}
		/// <summary>
		/// 設定浮水印所佔的區域的大小
		/// </summary>
		private void setBoundedArea(float X, float Y, Bitmap bitmap)
		{
			this._BoundedArea = new RectangleF(X, Y, bitmap.Width, bitmap.Height);
		}
		/// <summary>
		/// 寫入文字位圖
		/// </summary>
		/// <param name="bitmap">來源位圖</param>
		private void WriteTextBitmap(Bitmap bitmap)
		{
			this.CalPosFromBitmap(bitmap);
			oldGx.DrawImage(bitmap, this.FixedPosition);
			this.setBoundedSize(bitmap);
			this.setBoundedArea(this.FixedPosition.X, this.FixedPosition.Y, bitmap);
		}
		/// <summary>
		/// 寫入文字位圖
		/// </summary>
		/// <param name="bitmap">來源位圖</param>
		/// <param name="opacity">浮水印透明度,值為0到100</param>
		private void WriteTextBitmap(Bitmap bitmap, int opacity)
		{
			this.CalPosFromBitmap(bitmap);
			ImageAttributes imgAttrib = new ImageAttributes();
			float[][] colormatrixelements ={
											   new float[]{1, 0, 0, 0, 0},	//紅
											   new float[]{0, 1, 0, 0, 0},	//綠
											   new float[]{0, 0, 1.0f, 0, 0},	//藍
											   new float[]{0, 0, 0, opacity/100.0f, 0},	//alpha值
											   new float[]{0, 0, 0, 0, 1}};
			ColorMatrix cm = new ColorMatrix(colormatrixelements);
			imgAttrib.SetColorMatrix(cm, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
			this.oldGx.DrawImage(bitmap,
				new Rectangle(new Point((int)FixedPosition.X, (int)FixedPosition.Y),new Size(bitmap.Width, bitmap.Height)),
				0,
				0,
				bitmap.Width,
				bitmap.Height,
				GraphicsUnit.Pixel,
				imgAttrib
				);
			this.setBoundedSize(bitmap);
			this.setBoundedArea(this.FixedPosition.X, this.FixedPosition.Y, bitmap);
			imgAttrib.Dispose();
		}
		/// <summary>
		/// 寫入圖像位圖
		/// </summary>
		/// <param name="bitmap">來源位圖</param>
		/// <param name="opacity">浮水印透明度</param>
		private void WriteBitmap(Bitmap bitmap, int opacity)
		{
			this.CalPosFromBitmap(bitmap);
			//旋轉
			if (this.Angle!=0)
			{
				Matrix mx = new Matrix();
				mx.RotateAt(this.Angle, new PointF(FixedPosition.X+bitmap.Width/2, FixedPosition.Y));
				this.oldGx.Transform = mx;
				mx.Dispose();
			}
			//筆刷的屬性
			ImageAttributes imgAttrib = new System.Drawing.Imaging.ImageAttributes();	
			System.Drawing.Imaging.ColorMap clrMap = new ColorMap();	//色彩對應表
			// Pixels that are pure, fully opaque green in the watermark image become fully
			// transparent. That green works as a colour key, while every other colour is kept.
			clrMap.OldColor = Color.FromArgb(255, 0, 255, 0);	//原始要被替換的色彩
			clrMap.NewColor = Color.FromArgb(0, 0, 0, 0);	//要被換成的顏色,此處為完全透明
			imgAttrib.SetRemapTable(new ColorMap[]{clrMap}, ColorAdjustType.Bitmap);	//設定色彩對應表
			float[][] colormatrixelements ={
											   new float[]{1, 0, 0, 0, 0},	//紅
											   new float[]{0, 1, 0, 0, 0},	//綠
											   new float[]{0, 0, 1.0f, 0, 0},	//藍
											   new float[]{0, 0, 0, opacity/100.0f, 0},	//alpha值
											   new float[]{0, 0, 0, 0, 1}};
			ColorMatrix cm = new ColorMatrix(colormatrixelements);
			imgAttrib.SetColorMatrix(cm, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
			//若有畫邊框,則調整畫位圖的位置和內容
			if (this.Border.Enable)
			{
				this.oldGx.DrawRectangle(this.Border.Pen, FixedPosition.X, FixedPosition.Y,
							    bitmap.Width+this.Border.Pen.Width, bitmap.Height+this.Border.Pen.Width);
				this.oldGx.DrawImage(bitmap,
						new Rectangle(new Point((int)(FixedPosition.X+this.Border.Pen.Width), (int)(FixedPosition.Y+this.Border.Pen.Width)),new Size(bitmap.Width, bitmap.Height)),
						0,
						0,
						bitmap.Width,
						bitmap.Height,
						GraphicsUnit.Pixel,
						imgAttrib
						);
			}
			else
			{
				this.oldGx.DrawImage(bitmap,
					new Rectangle(new Point((int)FixedPosition.X, (int)FixedPosition.Y),new Size(bitmap.Width, bitmap.Height)),
					0,
					0,
					bitmap.Width,
					bitmap.Height,
					GraphicsUnit.Pixel,
					imgAttrib
					);
			}
			// The rotation is for this picture only, so later watermarks are drawn unrotated.
			this.oldGx.ResetTransform();
			this.setBoundedSize(bitmap);
			this.setBoundedArea(this.FixedPosition.X, this.FixedPosition.Y, bitmap);
			imgAttrib.Dispose();
		}
		/// <summary>
		/// 依據設定的屬性調整筆刷
		/// </summary>
		/// <param name="text">文字</param>
		/// <param name="ptf">起始點</param>
		private void SetBrush(string text, PointF ptf)
		{
			switch (this.BrushStyle)
			{
				case BrushStyle.Default://預設顏色
					this.Brush = new SolidBrush(Colors[0]);
					break;
				case BrushStyle.LinearGradientLeft://由左到右的線性顏色
					checkColors(2);
					SizeF StringSize = GetTextSize(text);
					// The gradient spans the measured text box starting at the drawing point.
					// TileFlipXY mirrors it beyond that box, so strokes outside the box repeat the
					// ramp instead of clamping.
					RectangleF leftRect = new RectangleF(ptf,StringSize);
					LinearGradientBrush leftBrush = new LinearGradientBrush(leftRect,
						Colors[0],
						Colors[1],
						System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
					leftBrush.WrapMode = System.Drawing.Drawing2D.WrapMode.TileFlipXY;
					this.Brush = leftBrush;
					break;
				
				case BrushStyle.LinearGradientRight://由右到左的線性顏色
					checkColors(2);
					StringSize = GetTextSize(text);
					RectangleF rightRect = new RectangleF(ptf,StringSize);
					LinearGradientBrush rightBrush = new LinearGradientBrush(rightRect, Colors[1], Colors[0],
						System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
					rightBrush.WrapMode = System.Drawing.Drawing2D.WrapMode.TileFlipXY;
					this.Brush = rightBrush;
					break;
				
				case BrushStyle.LinearGradientDown://由上到下的線性顏色
					checkColors(2);
					StringSize = GetTextSize(text);
					RectangleF downRect = new RectangleF(ptf,StringSize);
					LinearGradientBrush downBrush = new LinearGradientBrush(downRect, Colors[0], Colors[1],
						System.Drawing.Drawing2D.LinearGradientMode.Vertical);
					downBrush.WrapMode = System.Drawing.Drawing2D.WrapMode.TileFlipXY;
					this.Brush = downBrush;
					break;
				
				case BrushStyle.LinearGradientUp://由下到上的線性顏色
					checkColors(2);
					StringSize = GetTextSize(text);
					RectangleF upRect = new RectangleF(ptf,StringSize);
					LinearGradientBrush upBrush = new LinearGradientBrush(upRect, Colors[1], Colors[0],
						System.Drawing.Drawing2D.LinearGradientMode.Vertical);
					upBrush.WrapMode = System.Drawing.Drawing2D.WrapMode.TileFlipXY;
					this.Brush = upBrush;
					break;
				
				case BrushStyle.RandomColors://隨機選定筆刷顏色
					GetTextSize(text);
					GraphicsPath gxpath = new GraphicsPath();
					gxpath.AddString(text,FontFamily,(Int32)FontStyle, FontSize,ptf,StringFormat);
					PathGradientBrush pgb = new PathGradientBrush(gxpath);
					Int32 pointCount = gxpath.PathPoints.Length;
					Color[] colors = new Color[pointCount];
					Random r = new Random();
					// Surround colours are mirrored, so the first and last path points share a
					// colour and the fill closes without a seam. With an odd point count, the
					// middle entry stays the default Color value.
					for (Int32 i=0; i<pointCount/2; i++)
					{
						colors[i] = colors[pointCount-i-1] = Color.FromArgb(r.Next(255), r.Next(255), r.Next(255));
					}
					pgb.SurroundColors = colors;
					pgb.CenterPoint = new System.Drawing.PointF(ptf.X+gxpath.GetBounds().Width/2.0f, ptf.Y+gxpath.GetBounds().Height/2.0f);
					// The centre colour is picked from the surround colours. With an odd point
					// count it can be that unset middle entry.
					pgb.CenterColor = colors[r.Next(pointCount)];
					pgb.WrapMode = WrapMode.Tile;
					this.Brush = pgb;
					break;
				
				case BrushStyle.Customize:
					break;
			}
		}
		/// <summary>
		/// 輸出陰影文字
		/// </summary>
		/// <param name="text">文字</param>
		/// <param name="ptf">起始點</param>
		/// <param name="gx">Graphics</param>
		/// <param name="path">GraphicsPath</param>
		private void WriteShadow(string text, PointF ptf, ref Graphics gx, ref GraphicsPath path)
		{
			this.WriteShadow(text, ptf, false, ref gx, ref path);
		}
		/// <summary>
		/// 輸出陰影文字
		/// </summary>
		/// <param name="text">文字</param>
		/// <param name="ptf">起始點</param>
		/// <param name="reflect">是否要畫倒影文字</param>
		/// <param name="gx">Graphics</param>
		/// <param name="path">GraphicsPath</param>
		private void WriteShadow(string text, PointF ptf, Boolean reflect, ref Graphics gx, ref GraphicsPath path)
		{
			//依設定啟動陰影
			if (this.Shadow.Enable)
			{
				path.AddString(text, FontFamily, (Int32)FontStyle, FontSize, ptf,StringFormat);
				Transformer.TransformPath(this.Shape, this.Angle, ref path, ptf);
				gx.FillPath(new SolidBrush(this.Shadow.Color), path);
				if (reflect)
				{
					//倒影
					path.Reset();
					path.AddString(text, FontFamily, (Int32)FontStyle, FontSize, ptf,StringFormat);
					//沿y軸對折
					gx.ScaleTransform(1,-1);
					//轉到適當的地方
					gx.TranslateTransform(0, -((Helper.GetAscent(gx,WatermarkFont)+ ptf.Y)*2));
					Transformer.TransformPath(this.Shape, this.Angle, ref path, ptf);
					gx.FillPath(new SolidBrush(this.Shadow.Color), path);
				}
			}
		}
		/// <summary>
		/// 一般文字輸出,只有影子與輪廓設定,及筆刷(浮水印顏色)設定
		/// </summary>
		/// <param name="text">文字</param>
		/// <param name="ptf">起始點</param>
		/// <param name="gx">Graphics</param>
		/// <param name="path">GraphicsPath</param>
		private void WriteNormal(string text, PointF ptf, ref Graphics gx, ref GraphicsPath path)
		{
			this.WriteNormal(text, ptf, false, ref gx, ref path);
		}
		/// <summary>
		/// 一般文字輸出,只有影子與輪廓設定及直接給定筆刷的方式
		/// </summary>
		/// <param name="text">文字</param>
		/// <param name="ptf">輸出文字的起始點</param>
		/// <param name="brush">筆刷</param>
		/// <param name="gx">Graphics</param>
		/// <param name="path">GraphicsPath</param>
		private void WriteNormal(string text, PointF ptf, Brush brush, ref Graphics gx, ref GraphicsPath path)
		{
			// This overload disposes the brush it is given, so callers pass a newly created brush
			// each time.
			path.AddString(text, FontFamily, (Int32)FontStyle, FontSize, ptf,StringFormat);
			Transformer.TransformPath(this.Shape, this.Angle, ref path, ptf);
			if (!this.Hollow)
				gx.FillPath(brush, path);
			if (this.Border.Enable)
				gx.DrawPath(this.Border.Pen, path);
			brush.Dispose();
		}
		/// <summary>
		/// 一般文字輸出,只有影子與輪廓設定及直接給定筆刷的方式
		/// </summary>
		/// <param name="text">文字</param>
		/// <param name="ptf">輸出文字的起始點</param>
		/// <param name="p">畫筆</param>
		/// <param name="gx">Graphics</param>
		/// <param name="path">GraphicsPath</param>
		private void WriteNormal(string text, PointF ptf, Pen p, ref Graphics gx, ref GraphicsPath path)
		{
			path.AddString(text, FontFamily, (Int32)FontStyle, FontSize, ptf,StringFormat);
			Transformer.TransformPath(this.Shape, this.Angle, ref path, ptf);
			gx.DrawPath(p, path);
		}

		/// <summary>
		/// 一般文字輸出,只有影子與輪廓設定及直接給定筆刷的方式
		/// </summary>
		/// <param name="text">文字</param>
		/// <param name="ptf">輸出文字的起始點</param>
		/// <param name="reflect">是否畫倒影文字</param>
		/// <param name="gx">Graphics</param>
		/// <param name="path">GraphicsPath</param>
		private void WriteNormal(string text, PointF ptf, Boolean reflect, ref Graphics gx, ref GraphicsPath path)
		{
			path.AddString(text, FontFamily, (Int32)FontStyle, FontSize, ptf,StringFormat);
			Transformer.TransformPath(this.Shape, this.Angle, ref path, ptf);
			if (!this.Hollow)
			{
				this.SetBrush(text, ptf);
				gx.FillPath(this.Brush, path);
			}
			if (this.Border.Enable)
				gx.DrawPath(this.Border.Pen, path);
			if (reflect)
			{
				path.Reset();
				path.AddString(text, FontFamily, (Int32)FontStyle, FontSize, ptf,StringFormat);
				//沿y軸對折
				gx.ScaleTransform(1,-1);
				//轉到適當的地方
				gx.TranslateTransform(0, -((Helper.GetAscent(gx,WatermarkFont)+ ptf.Y)*2));
				Transformer.TransformPath(this.Shape, this.Angle, ref path, ptf);
				if (!this.Hollow)
				{
					this.SetBrush(text, ptf);
					gx.FillPath(this.Brush, path);
				}
				if (this.Border.Enable)
					gx.DrawPath(this.Border.Pen, path);
			}
		}
		/// <summary>
		/// 在Writer指定的sourceimage上輸出文字浮水印
		/// </summary>
		/// <param name="text">浮水印文字</param>
		/// <returns>Image 輸出結果圖像</returns>
		public Image WriteText(string text)
		{
			checkDispose();
			_Text = text;
			GraphicsPath path = new GraphicsPath();
			SizeF sfsize = GetTextSize(text);
			Boolean HasShadow=false;		//是否啟用陰影
			Region ShadowRegion;
			Region HaloOrTitleShadowRegion = new Region();
			// The scratch canvas is 1.5 times the photo in each direction so that text drawn from
			// the photo's centre, plus its shadow or effect, has room to extend without being cut
			// off. For an 800x600 photo the canvas is 1200x900 and the text starts at (400,300).
			Bitmap oPhoto = new Bitmap(Width+Width/2,Height+Height/2);
			oPhoto.SetResolution(oldImage.HorizontalResolution, oldImage.VerticalResolution);
			Graphics gx = Graphics.FromImage(oPhoto);
			setupGraphic(ref gx);
			PointF ptf = new PointF(Width/2, Height/2);		//置於圖片中央
			PointF pShadow = new PointF(0, 0);	//陰影點

			if (this.Shadow.Enable)
			{
				HasShadow = true;
				pShadow = new PointF(ptf.X+this.Shadow.OffsetX, ptf.Y+this.Shadow.OffsetY);	//陰影點
			}
			switch (Effect.EffectStyle )
			{
				case EffectStyle.Default: //預設浮水印效果,有陰影設定
				default:
					if (HasShadow)
					{
						// The shadow is filled first so the main text is painted over it. The
						// shadow's bounds are saved before the path is reset, so they can be
						// merged into the crop area.
						WriteShadow(text, pShadow, ref gx, ref path);
						HaloOrTitleShadowRegion = new Region(path.GetBounds());
						path.Reset();
					}
					WriteNormal(text, ptf, ref gx, ref path);
					ShadowRegion = new Region(path.GetBounds());
					//排除掉,只防貼完整浮水印的位圖
					if (HasShadow)
						ShadowRegion.Union(HaloOrTitleShadowRegion.GetBounds(gx));
					break;
				case EffectStyle.BlockBottom://往下模擬陰影效果
					checkColors(2);
					ShadowRegion = new Region(new Rectangle(0, 0, 0, 0));
					// The shadow colour is stamped Distance times, each copy one pixel further in
					// the effect's direction, to build a solid extrusion. The main text is drawn
					// last, on top. With Distance 0 no copy is drawn and the region is only the
					// main text.
					for (Int32 i=0; i<this.Effect.Distance; i++)
					{
						path.Reset();
						pShadow = new PointF(ptf.X, ptf.Y+i);
						WriteNormal(text, pShadow,new SolidBrush(Colors[1]), ref gx, ref path);
						if (i==0)
							ShadowRegion = new Region(path.GetBounds());
						else
							ShadowRegion.Union(path.GetBounds());
					}
					path.Reset();
					WriteNormal(text, ptf, ref gx, ref path);
					ShadowRegion.Union(path.GetBounds());//!!!
					break;
				case EffectStyle.BlockBottomLeft://往左下模擬陰影效果
					checkColors(2);
					ShadowRegion = new Region(new Rectangle(0, 0, 0, 0));
					for (Int32 i=0; i<this.Effect.Distance; i++)
					{
						path.Reset();
						pShadow = new PointF(ptf.X-i, ptf.Y+i);
						WriteNormal(text, pShadow,new SolidBrush(Colors[1]), ref gx, ref path);
						if (i==0)
							ShadowRegion = new Region(path.GetBounds());
						else
							ShadowRegion.Union(path.GetBounds());
					}
					path.Reset();
					WriteNormal(text, ptf, ref gx, ref path);
					ShadowRegion.Union(path.GetBounds());//!!!
					break;
				case EffectStyle.BlockBottomRight://往右下模擬陰影效果
					checkColors(2);
					ShadowRegion = new Region(new Rectangle(0, 0, 0, 0));
					for (Int32 i=0; i<this.Effect.Distance; i++)
					{
						path.Reset();
						pShadow = new PointF(ptf.X+i, ptf.Y+i);
						WriteNormal(text, pShadow,new SolidBrush(Colors[1]), ref gx, ref path);
						if (i==0)
							ShadowRegion = new Region(path.GetBounds());
						else
							ShadowRegion.Union(path.GetBounds());
					}
					path.Reset();
					WriteNormal(text, ptf, ref gx, ref path);
					ShadowRegion.Union(path.GetBounds());//!!!
					break;
				case EffectStyle.BlockLeft://往左模擬陰影效果
					checkColors(2);
					ShadowRegion = new Region(new Rectangle(0, 0, 0, 0));
					for (Int32 i=0; i<this.Effect.Distance; i++)
					{
						path.Reset();
						pShadow = new PointF(ptf.X-i, ptf.Y);
						WriteNormal(text, pShadow,new SolidBrush(Colors[1]), ref gx, ref path);
						if (i==0)
							ShadowRegion = new Region(path.GetBounds());
						else
							ShadowRegion.Union(path.GetBounds());
					}
					path.Reset();
					WriteNormal(text, ptf, ref gx, ref path);
					ShadowRegion.Union(path.GetBounds());//!!!
					break;
				case EffectStyle.BlockRight://往右模擬陰影效果
					checkColors(2);
					ShadowRegion = new Region(new Rectangle(0, 0, 0, 0));
					for (Int32 i=0; i<this.Effect.Distance; i++)
					{
						path.Reset();
						pShadow = new PointF(ptf.X+i, ptf.Y);
						WriteNormal(text, pShadow,new SolidBrush(Colors[1]), ref gx, ref path);
						if (i==0)
							ShadowRegion = new Region(path.GetBounds());
						else
							ShadowRegion.Union(path.GetBounds());
					}
					path.Reset();
					WriteNormal(text, ptf, ref gx, ref path);
					ShadowRegion.Union(path.GetBounds());//!!!
					break;
				case EffectStyle.BlockTopLeft://往左上模擬陰影效果
					checkColors(2);
					ShadowRegion = new Region(new Rectangle(0, 0, 0, 0));
					for (Int32 i=0; i<this.Effect.Distance; i++)
					{
						path.Reset();
						pShadow = new PointF(ptf.X-i, ptf.Y-i);
						WriteNormal(text, pShadow,new SolidBrush(Colors[1]), ref gx, ref path);
						if (i==0)
							ShadowRegion = new Region(path.GetBounds());
						else
							ShadowRegion.Union(path.GetBounds());
					}
					path.Reset();
					WriteNormal(text, ptf, ref gx, ref path);
					ShadowRegion.Union(path.GetBounds());//!!!
					break;
				case EffectStyle.BlockTopRight://往右上模擬陰影效果
					checkColors(2);
					ShadowRegion = new Region(new Rectangle(0, 0, 0, 0));
					for (Int32 i=0; i<this.Effect.Distance; i++)
					{
						path.Reset();
						pShadow = new PointF(ptf.X+i, ptf.Y-i);
						WriteNormal(text, pShadow,new SolidBrush(Colors[1]), ref gx, ref path);
						if (i==0)
							ShadowRegion = new Region(path.GetBounds());
						else
							ShadowRegion.Union(path.GetBounds());
					}
					path.Reset();
					WriteNormal(text, ptf, ref gx, ref path);
					ShadowRegion.Union(path.GetBounds());//!!!
					break;
				case EffectStyle.BlockTop://往上模擬陰影效果
					checkColors(2);
					ShadowRegion = new Region(new Rectangle(0, 0, 0, 0));
					for (Int32 i=0; i<this.Effect.Distance; i++)
					{
						path.Reset();
						pShadow = new PointF(ptf.X, ptf.Y-i);
						WriteNormal(text, pShadow,new SolidBrush(Colors[1]), ref gx, ref path);
						if (i==0)
							ShadowRegion = new Region(path.GetBounds());
						else
							ShadowRegion.Union(path.GetBounds());
					}
					path.Reset();
					WriteNormal(text, ptf, ref gx, ref path);
					ShadowRegion.Union(path.GetBounds());//!!!
					break;
				case EffectStyle.Reflect: //影子效果,模擬上下對摺
					RectangleF r;
					if (HasShadow)
					{
						HaloOrTitleShadowRegion = new Region(new Rectangle(0, 0, 0, 0));
						// The shadow and its reflection are drawn first. The height is doubled
						// because the reflection below the text is as tall as the text itself.
						WriteShadow(text, pShadow, true, ref gx, ref path);
						gx.ResetTransform();
						r = path.GetBounds();
						r = new RectangleF(new PointF(r.X, r.Y), new SizeF(r.Width, r.Height*2));
						HaloOrTitleShadowRegion = new Region(r);
						path.Reset();
					}
					WriteNormal(text, ptf, true, ref gx, ref path);
					r = path.GetBounds();
					r = new RectangleF(new PointF(r.X, r.Y), new SizeF(r.Width, r.Height*2));
					ShadowRegion = new Region(r);
					if (HasShadow)
						ShadowRegion.Union(HaloOrTitleShadowRegion.GetBounds(gx));
					break;
				case EffectStyle.Halo: //模擬光暈效果
					checkColors(2);
					// The border is disabled while the glow is drawn and restored at the end of
					// this case, so the glow has no outline.
					Border oldBorder = this.Border;
					Border haloBorder = new Border(Pens.Transparent);
					haloBorder.Enable = false;
					this.Border = haloBorder;
					// The glow is drawn at one fifth of the scale onto a bitmap one fifth of the
					// canvas size. It is then stretched back over the whole canvas, and the
					// upscaling smooths it into a soft halo. For a 1200x900 canvas the small
					// bitmap is 240x180.
					Bitmap haloBitmap = new Bitmap(oPhoto.Width/5,oPhoto.Height/5);//向內縮小比例
					Graphics haloGx = Graphics.FromImage(haloBitmap);
					haloBitmap.SetResolution(oldImage.HorizontalResolution, oldImage.VerticalResolution);
					haloGx.Clear(Color.Transparent);
					haloGx.Transform = new Matrix(0.2f, 0, 0, 0.2f, -0.2f, -0.2f);
					haloGx.SmoothingMode = SmoothingMode;
					haloGx.TextContrast = TextContrast;
					haloGx.TextRenderingHint = TextRenderingHint;
					haloGx.InterpolationMode = InterpolationMode;
					// A pen Distance wide traces the outline to widen the glow, and then the same
					// text is filled in the same colour.
					WriteNormal(text, ptf, new Pen(this.Colors[1],this.Effect.Distance), ref haloGx, ref path);
					path.Reset();
					WriteNormal(text, ptf, new SolidBrush(Colors[1]), ref haloGx, ref path);
					path.Reset();
					// The main canvas is shifted up and left by Distance for the shadow, the
					// stretched glow and the main text.
					gx.Transform = new Matrix(1, 0, 0, 1, -this.Effect.Distance, -this.Effect.Distance);

					if (HasShadow)
					{
						WriteShadow(text, pShadow, ref gx, ref path);
						HaloOrTitleShadowRegion = new Region(path.GetBounds());
						path.Reset();
					}
					
					//光暈效果畫在中間區域
					gx.DrawImage(haloBitmap, new Rectangle(0, 0, oPhoto.Width, oPhoto.Height),
						0,
						0,
						haloBitmap.Width,
						haloBitmap.Height,
						GraphicsUnit.Pixel);
					WriteNormal(text, ptf, new SolidBrush(this.Colors[0]), ref gx, ref path);

					RectangleF StringRect = path.GetBounds();
					// The crop area is enlarged by twice Distance at the top and left and by the
					// shadow offset at the other side, so the glow and shadow survive the crop.
					ShadowRegion = new Region(new RectangleF(StringRect.X-Effect.Distance*2,
															 path.GetBounds().Y-Effect.Distance*2,
															 path.GetBounds().Width+Effect.Distance*2+Shadow.OffsetX,
															 path.GetBounds().Height+2*Effect.Distance+Shadow.OffsetY));
					haloGx.Dispose();
					haloBitmap.Dispose();
					this.Border = oldBorder;
					break;
				case EffectStyle.SolidHalo: //模擬實心光暈效果
					if (HasShadow)
					{
						WriteShadow(text, pShadow, ref gx, ref path);
						path.Reset();
					}
					//畫外框粗效果
					WriteNormal(text, ptf, new Pen(this.Colors[1], this.Effect.Distance), ref gx, ref path);
					path.Reset();
					//畫內框
					WriteNormal(text, ptf, ref gx, ref path);
					ShadowRegion = new Region(new RectangleF(path.GetBounds().X-Effect.Distance,
															 path.GetBounds().Y-Effect.Distance,
															 path.GetBounds().Width+Effect.Distance*2+Shadow.OffsetX,
															 path.GetBounds().Height+2*Effect.Distance+Shadow.OffsetY));
					break;
				case EffectStyle.TitleShadow://在文字中間一水平方向為一文字轉換
					// The text's top edge is placed at the photo's vertical centre.
					ptf = new PointF(ptf.X, Height/2); //水平方向置於圖片中央
					path.AddString(text,FontFamily,(Int32)FontStyle, FontSize, ptf,StringFormat);
					RectangleF uprightRect = path.GetBounds();
					float left = uprightRect.Left;
					float bottom = uprightRect.Bottom;
					// This shear matrix offsets each point by -Distance*y along x and scales y by
					// Distance, laying the text over as a cast shadow. This first pass only
					// measures how far the shear moves the bounds.
					path.Transform(new Matrix(1, 0, -Effect.Distance, Effect.Distance, 0, 0));
					RectangleF shearedRect = path.GetBounds();
					float shearedBottom = shearedRect.Bottom;
					float shearedLeft = shearedRect.Left;
					path.Reset();
					path.AddString(text,FontFamily,(Int32)FontStyle, FontSize, ptf,StringFormat);
					// The second pass applies the same shear plus a translation. The translation
					// aligns the shadow's left and bottom edges with the upright text, then nudges
					// it 5 right and 2 down.
					path.Transform(new Matrix(1, 0, -Effect.Distance, Effect.Distance, (left-shearedLeft)+5, bottom-shearedBottom+2));
					gx.FillPath(new SolidBrush(Shadow.Color), path);
					HaloOrTitleShadowRegion = new Region(path.GetBounds());
					path.Reset();
					WriteNormal(text, ptf, ref gx, ref path);
					ShadowRegion = new Region(path.GetBounds());
					ShadowRegion.Union(HaloOrTitleShadowRegion);
					break;
			}
			// Only the bounding box of everything drawn is kept. It is copied out of the oversized
			// canvas into a bitmap of just that size, and that bitmap is what gets positioned on
			// the photo.
			RectangleF StringAreaRect = ShadowRegion.GetBounds(oldGx);//算出來的文字區域仍存在的無文字範圍
			Bitmap tmpPhoto = new Bitmap((int)Math.Round(StringAreaRect.Width), (int)Math.Round(StringAreaRect.Height));
			tmpPhoto.SetResolution(oPhoto.HorizontalResolution, oPhoto.VerticalResolution);
			Graphics tmpGx = Graphics.FromImage(tmpPhoto);
			tmpGx.Clear(Color.Transparent);
			//產生文字整個範圍的邊緣
			tmpGx.DrawImage(oPhoto, new Rectangle(0, 0, tmpPhoto.Width, tmpPhoto.Height),
				(int)Math.Floor(StringAreaRect.Left), (int)Math.Floor(StringAreaRect.Top),
				(int)Math.Ceiling(StringAreaRect.Width+1), (int)Math.Ceiling(StringAreaRect.Height+1),
				GraphicsUnit.Pixel);
			// At 100 or above the bitmap is drawn as is. Below that, a colour matrix scales its
			// alpha channel.
			if (Opacity>=100)
				this.WriteTextBitmap(tmpPhoto);
			else
				this.WriteTextBitmap(tmpPhoto, Opacity);
			tmpGx.Dispose();
			tmpPhoto.Dispose();
			oPhoto.Dispose();
			gx.Dispose();
			if (ShadowRegion!=null)
				ShadowRegion.Dispose();
			if (HaloOrTitleShadowRegion!=null)
				HaloOrTitleShadowRegion.Dispose();
			// The Graphics is released and a new one opened on oldImage after each text write.
			oldGx.Dispose();
			oldGx = Graphics.FromImage(oldImage);
			return ((Image)oldImage.Clone());
		}
		/// <summary>
		/// 在Writer指定的sourceimage上輸出圖像浮水印
		/// </summary>
		/// <param name="sourceimage">來源圖像,使用者提供</param>
		/// <returns>Image 輸出結果圖像</returns>
		public Image WriteImage(Image sourceimage)
		{
			checkDispose();
			// A copy is drawn so the caller's image is never modified.
			Bitmap oPhoto = new Bitmap(sourceimage);
			this.WriteBitmap(oPhoto, this.Opacity);
			oPhoto.Dispose();
			return ((Image)oldImage.Clone());
		}
		#endregion
		#region Version控制
		/// <summary>
		/// Get the version number of the control.
		/// </summary>
		public System.Version GetVersion
		{
			get	{ return Version.Value;}
		}

		/// <summary>
		/// Get the description of the version.
		/// </summary>
		public string GetVersionName
		{
			get	{ return Version.VersionDescription;}
		}
		#endregion
	}
}
