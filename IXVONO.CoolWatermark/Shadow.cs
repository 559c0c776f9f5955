/*
 * Describes a drop shadow as an offset and a color, plus an on/off flag; every constructor enables
 * it, and values left out default to a 3,3 offset and black at alpha 153.
 */
using System.Drawing;

namespace IXVONO.CoolWatermark
{
	/// <summary>
	/// Summary description for Shadow.
	/// </summary>
	public struct Shadow
	{
		#region declare variable

		private int _offsetX;
		private int _offsetY;
		private bool _enable;
		private Color _color;

		#endregion

		#region declare property

		public int OffsetX
		{
			get{return _offsetX;}
			set{_offsetX=value;}
		}

		public int OffsetY
		{
			get{return _offsetY;}
			set{_offsetY=value;}
		}

		public bool Enable
		{
			get{return _enable;}
			set{_enable=value;}
		}

		public Color Color
		{
			get{return _color;}
			set{_color=value;}
		}

		#endregion

		#region declare method

		public Shadow(Color color):this(color,3,3)
		{}

		/// <summary>
		/// Alpha 153 of 255 makes the default black about 60 percent opaque.
		/// </summary>
		public Shadow(int offsetx,int offsety):this(Color.FromArgb(153,0,0,0),offsetx,offsety)
		{}
			
		public Shadow(Color color,int offsetx,int offsety)
		{
			_color=color;
			_offsetX=offsetx;
            _offsetY=offsety;    
			_enable=true;
		}

		#endregion
	}
}
