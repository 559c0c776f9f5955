/*
 * Describes how text is reshaped: a style, a strength called Degree whose meaning depends on the
 * style, and four offset points used by the custom warp. The constructor picks a default Degree
 * for each style and zeroes the offsets, and the Dest setter rejects anything other than four
 * points.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace IXVONO.CoolWatermark
{
	/// <summary>
	/// Summary description for Shape.
	/// </summary>
	public struct Shape
	{
		#region declare variable

		private ShapeStyle _ShapeStyle;
		private float _Degree;
		private PointF[] _dest;

		#endregion

		#region declare property
		public ShapeStyle ShapeStyle
		{ 
			get {return _ShapeStyle;} 
			set {_ShapeStyle=value;} 
		}
		public float Degree
		{ 
			get {return _Degree;}
			set {_Degree=value;} 
		}

		/// <summary>
		/// Four corner offsets in upper-left, upper-right, lower-left, lower-right order; the
		/// Customize warp adds each one to the corner of the path's bounds that has the same index.
		/// </summary>
		public PointF[] Dest
		{
			get{return _dest;}
			set
			{
				if(value==null)
				{
					throw new CoolWatermarkException("The assigning destination of parallelogram is null.");
				}
				else
				{
					if(value.Length!=4)
					{
						throw new CoolWatermarkException("The specified destionation area is not a valid parallelogram.");
					}
					else
					{
						_dest=value;
					}
				}
			}
		}

		#endregion

		#region declare method

		public Shape(ShapeStyle shape)
		{
			_ShapeStyle=shape;
			// With four zero offsets, a Customize warp maps the bounds onto themselves until Dest
			// is set.
			_dest=new PointF[4]{new PointF(0,0),new PointF(0,0),new PointF(0,0),new PointF(0,0)};
			switch(shape)
			{
				case ShapeStyle.ZoomIn:
				case ShapeStyle.ZoomOut:
				case ShapeStyle.ZoomLower:
				case ShapeStyle.ZoomUpper:
				case ShapeStyle.RipBottom:
				case ShapeStyle.RipTop:
				case ShapeStyle.RainbowLower:
				case ShapeStyle.RainbowUpper:
					_Degree=20;
					break;
				
				case ShapeStyle.ArchLower:
				case ShapeStyle.ArchUpper:
				case ShapeStyle.Bulge:
				case ShapeStyle.Squeeze:
					_Degree=200;
					break;

				case ShapeStyle.ShearHorizontal:
				case ShapeStyle.ShearVertical:
				case ShapeStyle.SwellHorizontal:
				case ShapeStyle.SwellVertical:
					_Degree=50;
					break;

				case ShapeStyle.Dither:
					_Degree=5;
					break;

				default:
					_Degree=0;
					break;
			}
		}


		#endregion
	}
}
