/*
 * Tests the watermark Writer by drawing on solid-colour bitmaps and comparing their pixels before
 * and after. Helpers build a plain photo, read its raw ARGB pixels, diff two images into changed
 * points with their new colours, and measure the box around changed pixels close to a colour. Most
 * tests start from NewWriter and call Write, which reads Image before calling WriteText and diffs
 * it against the image WriteText returns. Layout tests then check BoundedArea and BoundedSize,
 * which are read after writing. Loading, Reset, Dispose and rule errors are tested on Writer
 * directly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using IXVONO.CoolWatermark;
using Xunit;

namespace CoolWatermark.Tests
{
	public class WriterTests
	{
		/// <summary>
		/// Fills the whole bitmap with one colour through a Graphics that is disposed before
		/// returning, so the caller gets a finished bitmap it owns.
		/// </summary>
		internal static Bitmap Photo(int width, int height, Color color)
		{
			Bitmap photo = new Bitmap(width, height);
			using (Graphics g = Graphics.FromImage(photo))
				g.Clear(color);
			return photo;
		}

		/// <summary>
		/// The expected positions are computed from the 400×300 size. Red as the first colour and
		/// blue as the second are what the block and gradient tests look for.
		/// </summary>
		static Writer NewWriter()
		{
			Writer w = new Writer(Photo(400, 300, Color.White));
			w.FontSize = 40;
			w.FontStyle = FontStyle.Bold;
			w.Colors = new Color[] {Color.Red, Color.Blue};
			w.Position = new PointF(20, 20);
			return w;
		}

		internal static int[] Pixels(Image image)
		{
			Bitmap b = (Bitmap)image;
			// Locking as Format32bppArgb gives one int per pixel whatever the source format is.
			// Rows of 32-bit pixels need no padding, so pixel (x, y) sits at index y * Width + x.
			BitmapData d = b.LockBits(new Rectangle(0, 0, b.Width, b.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
			int[] a = new int[b.Width * b.Height];
			Marshal.Copy(d.Scan0, a, 0, a.Length);
			b.UnlockBits(d);
			return a;
		}

		/// <summary>The pixels that differ between two images of one size, with their new colour.</summary>
		internal static List<KeyValuePair<Point, Color>> Changed(Image before, Image after)
		{
			// Both images must have the same size. Index i maps back to x = i % Width and y = i /
			// Width, so i = 805 in a 400-wide image is (5, 2).
			int[] a = Pixels(before), b = Pixels(after);
			List<KeyValuePair<Point, Color>> list = new List<KeyValuePair<Point, Color>>();
			for (int i = 0; i < a.Length; i++)
				if (a[i] != b[i])
					list.Add(new KeyValuePair<Point, Color>(new Point(i % after.Width, i / after.Width), Color.FromArgb(b[i])));
			return list;
		}

		static List<KeyValuePair<Point, Color>> Write(Writer w, string text = "Hello")
		{
			Image before = w.Image;
			return Changed(before, w.WriteText(text));
		}

		static bool Near(Color c, Color want)
		{
			// Each colour channel may differ by up to 39 and alpha is ignored. This lets
			// antialiased and blended pixels still count, so (220, 30, 30) is near red.
			return Math.Abs(c.R - want.R) < 40 && Math.Abs(c.G - want.G) < 40 && Math.Abs(c.B - want.B) < 40;
		}

		static Rectangle Bounds(IEnumerable<KeyValuePair<Point, Color>> pixels)
		{
			// Right and bottom are exclusive because of the +1, so a lone pixel at (5, 7) gives a
			// 1×1 rectangle at (5, 7). Min throws on an empty sequence.
			int l = pixels.Min(p => p.Key.X), t = pixels.Min(p => p.Key.Y);
			return Rectangle.FromLTRB(l, t, pixels.Max(p => p.Key.X) + 1, pixels.Max(p => p.Key.Y) + 1);
		}

		static Rectangle Bounds(IEnumerable<KeyValuePair<Point, Color>> pixels, Color color)
		{
			// This throws if no changed pixel is near the colour, which makes a missing colour
			// fail the test.
			return Bounds(pixels.Where(p => Near(p.Value, color)));
		}

		[Fact]
		public void WriteTextDrawsAtCustomPosition()
		{
			Writer w = NewWriter();
			List<KeyValuePair<Point, Color>> changed = Write(w);
			Assert.Equal(new PointF(20, 20), w.BoundedArea.Location);
			// Every changed pixel must lie inside the area the writer reports, and at least one
			// must be in the first colour.
			Assert.True(w.BoundedArea.Contains(Bounds(changed)));
			Assert.Contains(changed, p => Near(p.Value, Color.Red));
		}

		[Fact]
		public void AlignedPositionStylesPlaceTheTextWithSpacing()
		{
			foreach (PositionStyle style in Enum.GetValues(typeof(PositionStyle)))
			{
				// Customize places the text at Position, so it has no aligned location to compute.
				if (style == PositionStyle.Customize) continue;
				Writer w = NewWriter();
				w.PositionStyle = style;
				w.Spacing = 10;
				Write(w);
				Size s = w.BoundedSize;
				string name = style.ToString();
				// The expected location comes from the style name. Left gives the spacing of 10,
				// Right gives 400 − width − 10, and any other name is centred. For a width of 120,
				// centred gives 200 − 60 = 140.
				float x = name.EndsWith("Left") ? 10 : name.EndsWith("Right") ? 400 - s.Width - 10 : 400 / 2 - s.Width / 2.0f;
				float y = name.StartsWith("Top") ? 10 : name.StartsWith("Bottom") ? 300 - s.Height - 10 : 300 / 2 - s.Height / 2.0f;
				Assert.Equal(new PointF(x, y), w.BoundedArea.Location);
			}
		}

		[Fact]
		public void BlockEffectsDrawTheSecondColourOnTheNamedSide()
		{
			Writer w = NewWriter();
			w.Effect = new Effect(EffectStyle.BlockRight, 8);
			List<KeyValuePair<Point, Color>> changed = Write(w);
			// With BlockRight and depth 8, blue must reach more than 4 pixels past red's right
			// edge and must not start left of red.
			Assert.True(Bounds(changed, Color.Blue).Right > Bounds(changed, Color.Red).Right + 4);
			Assert.True(Bounds(changed, Color.Blue).Left >= Bounds(changed, Color.Red).Left);

			w = NewWriter();
			w.Effect = new Effect(EffectStyle.BlockTopLeft, 8);
			changed = Write(w);
			// With BlockTopLeft the block extends up and left instead, by more than 4 pixels on
			// both axes.
			Assert.True(Bounds(changed, Color.Blue).Top < Bounds(changed, Color.Red).Top - 4);
			Assert.True(Bounds(changed, Color.Blue).Left < Bounds(changed, Color.Red).Left - 4);
		}

		static Size SizeOf(Action<Writer> setup)
		{
			Writer w = NewWriter();
			setup(w);
			Write(w);
			return w.BoundedSize;
		}

		[Fact]
		public void HaloReflectAndTitleShadowEffects()
		{
			Size plain = SizeOf(w => {});
			Size halo = SizeOf(w => w.Effect = new Effect(EffectStyle.Halo, 6));
			Size solid = SizeOf(w => w.Effect = new Effect(EffectStyle.SolidHalo, 6));
			// A halo of 6 must add at least 6 on each side, so 12 in each dimension. SolidHalo's
			// width must be within 2 pixels of plain + 12 + 3, and Reflect must roughly double the
			// height.
			Assert.True(halo.Width >= plain.Width + 12 && halo.Height >= plain.Height + 12);
			Assert.True(Math.Abs(solid.Width - (plain.Width + 12 + 3)) <= 2);
			Size reflect = SizeOf(w => w.Effect = new Effect(EffectStyle.Reflect));
			Assert.True(Math.Abs(reflect.Height - 2 * plain.Height) <= 2);

			Writer title = NewWriter();
			title.Effect = new Effect(EffectStyle.TitleShadow, 1);
			title.Shadow = new Shadow(Color.Lime);
			// TitleShadow is only checked for drawing somewhere in the shadow colour.
			Assert.Contains(Write(title), p => Near(p.Value, Color.Lime));
		}

		[Fact]
		public void ShadowIsDrawnAtItsOffset()
		{
			Writer w = NewWriter();
			w.Shadow = new Shadow(Color.Lime, 6, 6);
			List<KeyValuePair<Point, Color>> changed = Write(w);
			Rectangle red = Bounds(changed, Color.Red), shadow = Bounds(changed, Color.Lime);
			// The shadow is set at offset (6, 6). A range of 5 to 7 allows for a pixel of
			// antialiasing at the edges.
			Assert.InRange(shadow.Right - red.Right, 5, 7);
			Assert.InRange(shadow.Bottom - red.Bottom, 5, 7);
		}

		[Fact]
		public void ReflectWithShadowDrawsTheShadowAndItsReflection()
		{
			Size reflect = SizeOf(w => w.Effect = new Effect(EffectStyle.Reflect));
			Writer sw = NewWriter();
			sw.Effect = new Effect(EffectStyle.Reflect);
			sw.Shadow = new Shadow(Color.Lime, 6, 6);
			List<KeyValuePair<Point, Color>> changed = Write(sw);
			// With Reflect, the red text's top must stay at least 4 pixels above the lime. The
			// size must also grow by at least 5 in both dimensions over Reflect alone.
			Assert.True(Bounds(changed, Color.Red).Top <= Bounds(changed, Color.Lime).Top - 4);
			Assert.True(sw.BoundedSize.Width >= reflect.Width + 5 && sw.BoundedSize.Height >= reflect.Height + 5);
		}

		[Fact]
		public void ShapesChangeTheDrawnSize()
		{
			Size plain = SizeOf(w => {});
			Func<ShapeStyle, Size> shaped = style => SizeOf(w => w.Shape = new Shape(style));
			// Arch and Bulge shapes must make the text more than half again as tall, Squeeze must
			// make it shorter, and each Rip shape must make it taller.
			Assert.True(shaped(ShapeStyle.ArchUpper).Height > plain.Height * 3 / 2);
			Assert.True(shaped(ShapeStyle.ArchLower).Height > plain.Height * 3 / 2);
			Assert.True(shaped(ShapeStyle.Bulge).Height > plain.Height * 3 / 2);
			Assert.True(shaped(ShapeStyle.Squeeze).Height < plain.Height);
			Assert.True(shaped(ShapeStyle.RipBottom).Height > plain.Height);
			Assert.True(shaped(ShapeStyle.RipTop).Height > plain.Height);
			// A Degree of 40 moves each point 20 pixels, so the size can't come out the same by chance.
			Assert.NotEqual(plain, SizeOf(w => w.Shape = new Shape(ShapeStyle.Dither) {Degree = 40}));
			// RipTop moves the top quarter alone: below it, each row of "HHHH" is a row of the plain
			// text, stems or crossbars, give or take a row's shift.
			Func<ShapeStyle, int[]> rows = style =>
			{
				Writer w = NewWriter();
				w.FontSize = 80;
				w.Shape = new Shape(style);
				List<KeyValuePair<Point, Color>> changed = Write(w, "HHHH");
				int bottom = Bounds(changed).Bottom;
				// This counts the changed pixels in each of the 40 rows above the bottom of the
				// drawn box, using 80pt "HHHH" so the rows are thick.
				return Enumerable.Range(1, 40).Select(i => changed.Count(p => p.Key.Y == bottom - i)).ToArray();
			};
			int[] plainRows = rows(ShapeStyle.Default);
			// Each row count under RipTop must match some row count of the plain text.
			Assert.All(rows(ShapeStyle.RipTop), n => Assert.Contains(n, plainRows));
			Assert.True(shaped(ShapeStyle.RainbowUpper).Height > plain.Height + 10);
			Assert.True(shaped(ShapeStyle.RainbowLower).Height > plain.Height + 10);
			Assert.True(shaped(ShapeStyle.ShearHorizontal).Width > plain.Width + 10);
			Assert.True(shaped(ShapeStyle.ShearVertical).Height > plain.Height + 10);
			Assert.True(shaped(ShapeStyle.SwellHorizontal).Width < plain.Width * 3 / 4);
			Assert.True(shaped(ShapeStyle.SwellVertical).Height < plain.Height * 3 / 4);
			Size rotated = SizeOf(w => w.Angle = 90);
			// An angle of 90 must swap width and height, within 3 pixels.
			Assert.True(Math.Abs(rotated.Width - plain.Height) <= 3 && Math.Abs(rotated.Height - plain.Width) <= 3);
			// GraphicsPath.Warp is not implemented by libgdiplus: these only have to write.
			foreach (ShapeStyle style in new[] {ShapeStyle.ZoomIn, ShapeStyle.ZoomOut, ShapeStyle.ZoomUpper, ShapeStyle.ZoomLower, ShapeStyle.Customize})
			{
				Writer w = NewWriter();
				w.Shape = new Shape(style);
				Assert.NotEmpty(Write(w));
			}
		}

		static int RedMinusBlue(IEnumerable<KeyValuePair<Point, Color>> pixels)
		{
			// The average of R − B is +255 for pure red and −255 for pure blue, so a value above
			// 100 means mostly red.
			return (int)pixels.Average(p => p.Value.R - p.Value.B);
		}

		[Fact]
		public void GradientBrushesRunFromOneColourToTheOther()
		{
			Writer w = NewWriter();
			w.BrushStyle = BrushStyle.LinearGradientLeft;
			List<KeyValuePair<Point, Color>> changed = Write(w, "MMMM");
			Rectangle r = Bounds(changed);
			// The left fifth of the box must be mostly red and the right fifth mostly blue. For a
			// box 250 wide, each strip is 50 pixels.
			Assert.True(RedMinusBlue(changed.Where(p => p.Key.X < r.Left + r.Width / 5)) > 100);
			Assert.True(RedMinusBlue(changed.Where(p => p.Key.X > r.Right - r.Width / 5)) < -100);

			w = NewWriter();
			w.BrushStyle = BrushStyle.LinearGradientDown;
			changed = Write(w, "MMMM");
			r = Bounds(changed);
			// The vertical gradient uses the same check with looser thresholds of ±50.
			Assert.True(RedMinusBlue(changed.Where(p => p.Key.Y < r.Top + r.Height / 5)) > 50);
			Assert.True(RedMinusBlue(changed.Where(p => p.Key.Y > r.Bottom - r.Height / 5)) < -50);
		}

		[Fact]
		public void CustomizeHollowAndOpacityBrushes()
		{
			Writer w = NewWriter();
			w.BrushStyle = BrushStyle.Customize;
			w.Brush = new SolidBrush(Color.Lime);
			Assert.Contains(Write(w), p => Near(p.Value, Color.Lime));

			w = NewWriter();
			w.FontSize = 150;
			// This count of filled 150pt "M" pixels is the baseline for the hollow case.
			int filled = Write(w, "M").Count;
			w = NewWriter();
			w.FontSize = 150;
			w.Hollow = true;
			w.Border = new Border(Pens.Blue);
			List<KeyValuePair<Point, Color>> hollow = Write(w, "M");
			Assert.DoesNotContain(hollow, p => Near(p.Value, Color.Red));
			// The hollow text with a blue border must have no red fill and fewer than half as many
			// changed pixels.
			Assert.True(hollow.Count < filled / 2);

			w = NewWriter();
			w.Colors = new Color[] {Color.Black};
			w.Opacity = 50;
			// Pixels of the trial notice, at a random place in a random colour, are left out.
			Bitmap white = (Bitmap)w.Image;
			// Only pixels that were white before are checked. Black at opacity 50 over white must
			// leave the darkest red channel between 100 and 160, about 127 for a half blend.
			Assert.InRange(Write(w).Where(p => white.GetPixel(p.Key.X, p.Key.Y).ToArgb() == Color.White.ToArgb()).Min(p => p.Value.R), 100, 160);
		}

		[Fact]
		public void WriteImageKeysOutGreenAndDrawsTheRest()
		{
			// The mark's left half is pure green, which is keyed out. Its right half, from x = 20,
			// is red.
			Bitmap mark = Photo(40, 30, Color.FromArgb(255, 0, 255, 0));
			using (Graphics g = Graphics.FromImage(mark))
				g.FillRectangle(Brushes.Red, 20, 0, 20, 30);
			Writer w = NewWriter();
			w.Position = new PointF(50, 60);
			Image before = w.Image;
			Bitmap after = (Bitmap)w.WriteImage(mark);
			// At position (50, 60), (55, 65) falls on the green half and must be unchanged. (85,
			// 65) is 35 pixels in, on the red half.
			Assert.Equal(((Bitmap)before).GetPixel(55, 65), after.GetPixel(55, 65));
			Assert.True(Near(after.GetPixel(85, 65), Color.Red));
			Assert.Equal(new Size(40, 30), w.BoundedSize);

			w = NewWriter();
			w.Position = new PointF(50, 60);
			w.Border = new Border(new Pen(Color.Blue, 2));
			after = (Bitmap)w.WriteImage(mark);
			// (70, 60) lies on the top edge, under the 2-pixel blue border, and (87, 65) is still
			// red.
			Assert.True(Near(after.GetPixel(70, 60), Color.Blue));
			Assert.True(Near(after.GetPixel(87, 65), Color.Red));

			w = NewWriter();
			w.Position = new PointF(50, 60);
			w.Angle = 90;
			after = (Bitmap)w.WriteImage(mark);
			// After a 90-degree rotation, (60, 70) must land on the red half.
			Assert.True(Near(after.GetPixel(60, 70), Color.Red));
			// The rotation ends with the picture: text written next stands where it is placed.
			w.Angle = 0;
			w.Position = new PointF(20, 20);
			Rectangle written = Bounds(Write(w));
			Assert.True(w.BoundedArea.Contains(written));
		}

		[Fact]
		public void LogItAppendsALineAndReturns()
		{
			string file = Path.Combine(Path.GetTempPath(), "cw-log.txt");
			File.Delete(file);
			// Helper is reached through reflection and LogIt is invoked as a static method with a
			// message and a path. Deleting first means lines left from an earlier run can't change
			// the result, and File.Delete does not throw on a missing file.
			System.Reflection.MethodInfo logIt = typeof(Writer).Assembly.GetType("IXVONO.CoolWatermark.Helper").GetMethod("LogIt");
			logIt.Invoke(null, new object[] {"one", file});
			logIt.Invoke(null, new object[] {"two", file});
			Assert.Equal(new[] {"one", "two"}, File.ReadAllLines(file));
		}

		[Fact]
		public void LoadsFromFileStreamAndImageAndResets()
		{
			string file = Path.Combine(Path.GetTempPath(), "cw-photo.png");
			Bitmap photo = Photo(300, 200, Color.SkyBlue);
			photo.Save(file, ImageFormat.Png);
			// The three constructors take a path, a stream and an Image. Each must load at
			// 300×200, and after a write Reset must give back pixels equal to the photo's.
			Writer[] writers = {new Writer(file), new Writer(new MemoryStream(File.ReadAllBytes(file))), new Writer(photo)};
			foreach (Writer w in writers)
			{
				Assert.Equal(new Size(300, 200), w.Image.Size);
				w.WriteText("Hello");
				w.Reset();
				Assert.Empty(Changed(photo, w.Image));
			}
			// A missing file and a file that is not an image must both throw
			// CoolWatermarkException. The second case overwrites the saved PNG.
			Assert.Throws<CoolWatermarkException>(() => new Writer(file + ".missing"));
			File.WriteAllText(file, "not an image");
			Assert.Throws<CoolWatermarkException>(() => new Writer(file));

			writers[0].Dispose();
			// After Dispose, writing must throw ObjectDisposedException.
			Assert.Throws<ObjectDisposedException>(() => writers[0].WriteText("x"));
		}

		[Fact]
		public void ResetAfterLoadingAnIndexedImageCanBeWrittenOn()
		{
			string file = Path.Combine(Path.GetTempPath(), "cw-photo.gif");
			// A GIF saves with indexed colour, and the writer must still draw on it after Reset.
			Photo(300, 200, Color.White).Save(file, ImageFormat.Gif);
			Writer w = new Writer(file);
			w.Reset();
			Assert.NotEmpty(Write(w));
		}

		[Fact]
		public void RuleErrorsThrowCoolWatermarkException()
		{
			Writer w = NewWriter();
			// TextContrast values of 13 and −1 are rejected as soon as they are set.
			Assert.Throws<CoolWatermarkException>(() => w.TextContrast = 13);
			Assert.Throws<CoolWatermarkException>(() => w.TextContrast = -1);
			Shape shape = new Shape(ShapeStyle.Customize);
			Assert.Throws<CoolWatermarkException>(() => shape.Dest = null);
			// Dest rejects null and an array of three points.
			Assert.Throws<CoolWatermarkException>(() => shape.Dest = new PointF[3]);
			w.Colors = new Color[] {Color.Red};
			w.BrushStyle = BrushStyle.LinearGradientUp;
			// A gradient, a block or a halo with a single colour passes when set and only fails at
			// WriteText.
			Assert.Throws<CoolWatermarkException>(() => w.WriteText("x"));
			w.BrushStyle = BrushStyle.Default;
			w.Effect = new Effect(EffectStyle.BlockBottom);
			Assert.Throws<CoolWatermarkException>(() => w.WriteText("x"));
			w.Effect = new Effect(EffectStyle.Halo);
			Assert.Throws<CoolWatermarkException>(() => w.WriteText("x"));
		}

		[Fact]
		public void TrialNoticeIsDrawnOnLoad()
		{
			Bitmap photo = Photo(400, 300, Color.White);
			Writer w = new Writer(photo);
			// Loading alone must change more than 100 pixels of the white photo.
			Assert.True(Changed(photo, w.Image).Count > 100);
			Assert.Equal("CoolWatermark Component Trial", w.GetVersionName);
		}
	}
}
