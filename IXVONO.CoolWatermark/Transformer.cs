/*
 * Reshapes a text outline path according to a Shape and then rotates it. TransformPath applies one
 * distortion chosen by the shape's style and places the result relative to ptf. The styles that
 * edit points one at a time build a new GraphicsPath, hand it back through the ref parameter and
 * dispose the old one. CheckAngle then rotates the path about the top-left corner of its bounds,
 * so callers must keep using the path returned by ref.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace IXVONO.CoolWatermark
{
	/// <summary>
	/// Summary description for Transformer.
	/// </summary>
	internal class Transformer
	{
		#region declare variable

		internal static float iAscent;

		#endregion

		#region declare method

		private Transformer()
		{
		}

		public static void CheckAngle(float angle,ref GraphicsPath path)
		{
			// An angle of 0 is skipped; otherwise the path turns by angle degrees around the
			// top-left of its current bounds, and that corner stays fixed.
			if(angle!=0)
			{
				Matrix m=new Matrix();
				m.RotateAt(angle,new PointF(path.GetBounds().X,path.GetBounds().Y));	
				path.Transform(m);
				m.Dispose();
			}
		}

		/// <summary>
		/// Degree is a percentage for the arches, bulge, squeeze, zooms, shears and swells, and a
		/// distance in path units for the rips, rainbows and dither.
		/// </summary>
		public static void TransformPath(Shape shape,float angle,ref GraphicsPath path,PointF ptf)
		{	
			// The styles that rebuild the path from its points leave the original unused.
			GraphicsPath original=path;
			PointF[] points=path.PathPoints;
			RectangleF bounds=path.GetBounds();
			float width=bounds.Width;
			float height=bounds.Height;

			#region  Style Judge

			switch(shape.ShapeStyle)
			{
				case ShapeStyle.ArchLower:
					// The vertical offset works out to minus bounds.Top, so the outline is
					// centered on x=0 with its top on y=0, and every Y lies between 0 and the
					// height.
					path.Transform(new Matrix(1,0,0,1,-(bounds.Left+bounds.Right)/2,-(bounds.Top+bounds.Bottom)/2+bounds.Height/2));
					bounds=path.GetBounds();
					points=path.PathPoints;
					float archLowerScale=shape.Degree/100;
					for(int i=0;i<points.Length;i++)
					{
						// Because |X| is at most half the width, the factor falls from scale at
						// the center to scale/2 at the edges; with Degree 200, mid Y doubles while
						// edge Y stays the same, so the bottom bows downward.
						points[i].Y*=archLowerScale*(bounds.Width-System.Math.Abs(points[i].X))/bounds.Width;
					}
					path=new GraphicsPath(points,path.PathTypes);
					bounds=path.GetBounds();
					// Adding half the width moves the left edge, which sits near -width/2, to
					// ptf.X; the top is still at 0, so it lands on ptf.Y.
					path.Transform(new Matrix(1,0,0,1,bounds.Width/2+ptf.X,ptf.Y));
					break;

				case ShapeStyle.ArchUpper:
					// Shifting by minus bounds.Bottom puts the bottom on y=0, so no Y is positive,
					// and the scaling lifts the middle while the baseline stays flat.
					path.Transform(new Matrix(1,0,0,1,-(bounds.Left+bounds.Right)/2,-(bounds.Top+bounds.Bottom)/2-bounds.Height/2));
					bounds=path.GetBounds();
					points=path.PathPoints;
					float archUpperScale=shape.Degree/100;
					for(int i=0;i<points.Length;i++)
					{
						points[i].Y*=archUpperScale*(bounds.Width-System.Math.Abs(points[i].X))/bounds.Width;
					}
					path=new GraphicsPath(points,path.PathTypes);
					bounds=path.GetBounds();
					// The top now sits at minus the new height, so adding that height brings the
					// top to ptf.Y.
					path.Transform(new Matrix(1,0,0,1,bounds.Width/2+ptf.X,bounds.Height+ptf.Y));
					break;

				case ShapeStyle.Bulge:
					path.Transform(new Matrix(1,0,0,1,-(bounds.Left+bounds.Right)/2,-(bounds.Top+bounds.Bottom)/2));
					bounds=path.GetBounds();
					points=path.PathPoints;
					float bulgeScale=shape.Degree/100;
					for(int i=0;i<points.Length;i++)
					{
						points[i].Y*=bulgeScale*(bounds.Width-System.Math.Abs(points[i].X))/bounds.Width;
					}
					path=new GraphicsPath(points,path.PathTypes);
					bounds=path.GetBounds();
					path.Transform(new Matrix(1,0,0,1,bounds.Width/2+ptf.X,bounds.Height/2+ptf.Y));
					break;
				
				case ShapeStyle.Squeeze:
					path.Transform(new Matrix(1,0,0,1,-(bounds.Left+bounds.Right)/2,-(bounds.Top+bounds.Bottom)/2));
					bounds=path.GetBounds();
					points=path.PathPoints;
					float squeezeScale=shape.Degree/100;
					for(int i=0;i<points.Length;i++)
					{
						// Dividing reverses the bulge: with Degree 200 the middle is halved and
						// the edges keep their height.
						points[i].Y/=squeezeScale*(bounds.Width-System.Math.Abs(points[i].X))/bounds.Width;
					}
					path=new GraphicsPath(points,path.PathTypes);
					bounds=path.GetBounds();
					path.Transform(new Matrix(1,0,0,1,bounds.Width/2+ptf.X,bounds.Height/2+ptf.Y));
					break;
				
				case ShapeStyle.RipBottom:
					path.Transform(new Matrix(1,0,0,1,-(bounds.Left+bounds.Right)/2,-(bounds.Top+bounds.Bottom)/2));
					bounds=path.GetBounds();
					points=path.PathPoints;
					Random rndBottom=new Random();
					// After centering, bounds.Bottom is half the height, so only points below
					// height/4 (the lowest quarter) move; each one drops by a random 0 to Degree-1
					// units, which is 0 to 19 by default.
					float absBottom=bounds.Bottom/2;
					for(int i=0;i<points.Length;i++)
					{
						if(points[i].Y>absBottom)
						{
							points[i].Y+=rndBottom.Next((int)shape.Degree);
						}
					}
					path=new GraphicsPath(points,path.PathTypes);
					bounds=path.GetBounds();
					path.Transform(new Matrix(1,0,0,1,bounds.Width/2+ptf.X,bounds.Height/2+ptf.Y));
					break;

				case ShapeStyle.RipTop:
					path.Transform(new Matrix(1,0,0,1,-(bounds.Left+bounds.Right)/2,-(bounds.Top+bounds.Bottom)/2));
					bounds=path.GetBounds();
					points=path.PathPoints;
					Random rndTop=new Random();
					// Here bounds.Top is minus half the height, so the top quarter, above
					// -height/4, is lifted by the same random amounts.
					float absTop=bounds.Top/2;
					for(int i=0;i<points.Length;i++)
					{
						if(points[i].Y<absTop)
						{
							points[i].Y-=rndTop.Next((int)shape.Degree);
						}
					}
					path=new GraphicsPath(points,path.PathTypes);
					bounds=path.GetBounds();
					path.Transform(new Matrix(1,0,0,1,bounds.Width/2+ptf.X,bounds.Height/2+ptf.Y));
					break;

				case ShapeStyle.Dither:
					path.Transform(new Matrix(1,0,0,1,-(bounds.Left+bounds.Right)/2,-(bounds.Top+bounds.Bottom)/2));
					bounds=path.GetBounds();
					points=path.PathPoints;
					Random rndDither=new Random();
					float ditherStep=shape.Degree/2;
					int axis;
					float motion;
					for(int i=0;i<points.Length;i++)
					{
						// Each point moves by Degree/2 (2.5 by default), along X when this draw is
						// odd and along Y otherwise; a second draw picks the sign.
						axis=rndDither.Next(10);
						motion=rndDither.Next(10)%2==1?1.0f:-1.0f;
						if((axis%2)==1)
						{
								points[i].X+=motion*ditherStep;
						}
						else
						{
								points[i].Y+=motion*ditherStep;
						}
					}
					path=new GraphicsPath(points,path.PathTypes);
					bounds=path.GetBounds();
					path.Transform(new Matrix(1,0,0,1,bounds.Width/2+ptf.X,bounds.Height/2+ptf.Y));
					break;
		
				case ShapeStyle.RainbowUpper:
					path.Transform(new Matrix(1,0,0,1,-(bounds.Left+bounds.Right)/2,-(bounds.Top+bounds.Bottom)/2));
					bounds=path.GetBounds();
					points=path.PathPoints;
					float upperHalfWidth=bounds.Width/2;
					float rise;
					for(int i=0;i<points.Length;i++)
					{
						rise=0;
						if(points[i].X<0)
						{
							float edgeDistance=System.Math.Abs(bounds.Left)-System.Math.Abs(points[i].X);
							// The distance to the nearer side edge runs from 0 to half the width,
							// so rise climbs from 0 at the edges to Degree at the center: a width
							// of 200, a Degree of 20 and X=-50 give a rise of 10.
							rise=shape.Degree*(edgeDistance/upperHalfWidth);
						}
						else
						{
							float edgeDistance=System.Math.Abs(points[i].X-bounds.Right);
							rise=shape.Degree*(edgeDistance/upperHalfWidth);
						}
						// Subtracting lifts each column by its own rise, which arches the outline
						// without changing the height of any column.
						points[i].Y-=rise;
					}
					path=new GraphicsPath(points,path.PathTypes);
					bounds=path.GetBounds();
					path.Transform(new Matrix(1,0,0,1,bounds.Width/2+ptf.X,bounds.Height/2+ptf.Y));
					break;
		
				case ShapeStyle.RainbowLower:
					path.Transform(new Matrix(1,0,0,1,-(bounds.Left+bounds.Right)/2,-(bounds.Top+bounds.Bottom)/2));
					bounds=path.GetBounds();
					points=path.PathPoints;
					float lowerHalfWidth=bounds.Width/2;
					float drop;
					for(int i=0;i<points.Length;i++)
					{
						drop=0;
						if(points[i].X<0)
						{
							float edgeDistance=System.Math.Abs(bounds.Left)-System.Math.Abs(points[i].X);
							drop=shape.Degree*(edgeDistance/lowerHalfWidth);
						}
						else
						{
							float edgeDistance=System.Math.Abs(points[i].X-bounds.Right);
							drop=shape.Degree*(edgeDistance/lowerHalfWidth);
						}
						points[i].Y+=drop;
					}
					path=new GraphicsPath(points,path.PathTypes);
					bounds=path.GetBounds();
					path.Transform(new Matrix(1,0,0,1,bounds.Width/2+ptf.X,bounds.Height/2+ptf.Y));
					break;
		
				case ShapeStyle.ZoomIn:
					if(shape.Degree > 1)
					{
						// Warp corners are ordered upper-left, upper-right, lower-left,
						// lower-right; raising the lower-left corner to Degree percent of the
						// height (20 by default) shrinks the left edge, and a Degree of 1 or less
						// skips the warp.
						PointF[] dest=new PointF[4]{new PointF(ptf.X,ptf.Y),new PointF(ptf.X+width,ptf.Y),new PointF(ptf.X,ptf.Y+height*shape.Degree/100),new PointF(ptf.X+width,ptf.Y+height)};
						path.Warp(dest,bounds,new Matrix(),WarpMode.Perspective);
					}
					break;

				case ShapeStyle.ZoomOut:
					if(shape.Degree > 1)
					{
						PointF[] dest=new PointF[4]{new PointF(ptf.X,ptf.Y),new PointF(ptf.X+width,ptf.Y),new PointF(ptf.X,height+ptf.Y),new PointF(ptf.X+width,ptf.Y+height*shape.Degree/100)};
						path.Warp(dest,bounds,new Matrix(),WarpMode.Perspective);
					}
					break;
		
				case ShapeStyle.ZoomLower:
					if(shape.Degree> 1)
					{
						// Both lower corners move inward by Degree percent of the width: a width
						// of 100 and a Degree of 20 give a bottom that runs from 20 to 80.
						PointF[] dest=new PointF[4]{new PointF(ptf.X,ptf.Y),new PointF(ptf.X+width,ptf.Y),new PointF(ptf.X+width*shape.Degree/100,height+ptf.Y),new PointF(ptf.X+width-width*shape.Degree/100,ptf.Y+height)};
						path.Warp(dest,bounds,new Matrix(),WarpMode.Perspective);
					}
					break;
		
				case ShapeStyle.ZoomUpper:
					if(shape.Degree> 1)
					{
						PointF[] dest=new PointF[4]{new PointF(ptf.X,ptf.Y),new PointF(ptf.X+width,ptf.Y),new PointF(ptf.X-width*shape.Degree/100,height+ptf.Y),new PointF(ptf.X+width+width*shape.Degree/100,ptf.Y+height)};
						path.Warp(dest,bounds,new Matrix(),WarpMode.Perspective);
					}
					break;
		
				case ShapeStyle.Customize:
					if(shape.Dest.Length == 4)
					{
						// The rectangle is the path's bounds moved to ptf, and Dest[i] offsets the
						// corner that has the same index.
						PointF[] corners=new PointF[4];
						corners[0]=new PointF(ptf.X,ptf.Y);
						corners[1]=new PointF(ptf.X+width,ptf.Y);
						corners[2]=new PointF(ptf.X,ptf.Y+height);
						corners[3]=new PointF(ptf.X+width,ptf.Y+height);

						for(int i=0;i<corners.Length;i++)
						{
							corners[i].X+=shape.Dest[i].X;
							corners[i].Y+=shape.Dest[i].Y;
						}

						path.Warp(corners,bounds,new Matrix(),WarpMode.Perspective);
					}
					break;
		
				case ShapeStyle.ShearHorizontal:
					float leftBefore=path.GetBounds().Left;
					Matrix horizontalShear=new Matrix();
					// X gains Degree/100 times Y: with Degree 50, a point 40 units down moves 20
					// units to the right.
					horizontalShear.Shear(shape.Degree/100,0);
					path.Transform(horizontalShear);
					horizontalShear.Dispose();
					float leftAfter=path.GetBounds().Left;
					// Shearing also moves the left edge, so this shift puts it back where it was
					// before.
					path.Transform(new Matrix(1,0,0,1,leftBefore-leftAfter,0));
					break;
		
				case ShapeStyle.ShearVertical:
					float topBefore=path.GetBounds().Top;
					Matrix verticalShear=new Matrix();
					verticalShear.Shear(0,shape.Degree/100);
					path.Transform(verticalShear);
					verticalShear.Dispose();
					float topAfter=path.GetBounds().Top;
					path.Transform(new Matrix(1,0,0,1,0,topBefore-topAfter));
					break;

				case ShapeStyle.SwellHorizontal:
					if(shape.Degree>0)
					{
						// Scaling X about x=0 (the default of 50 halves the width) also moves the
						// left edge, and the next step returns it to its old X.
						path.Transform(new Matrix(shape.Degree/100,0,0,1,0,0));
						float left=bounds.X;
						bounds=path.GetBounds();
						path.Transform(new Matrix(1,0,0,1,left-bounds.X,0));
					}
					break;
				
				case ShapeStyle.SwellVertical:
					if(shape.Degree>0)
					{
						path.Transform(new Matrix(1,0,0,shape.Degree/100,0,0));
						float top=bounds.Y;
						bounds=path.GetBounds();
						path.Transform(new Matrix(1,0,0,1,0,top-bounds.Y));
					}
					break;

				default:	
					break;
			}
			#endregion

			CheckAngle(angle, ref path);
			// Only the rebuild cases replace path, so only then is the caller's original disposed;
			// the in-place cases keep it.
			if(path!=original) original.Dispose();
		}
		#endregion
	}
}
