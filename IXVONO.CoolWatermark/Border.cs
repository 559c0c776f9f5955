/*
 * Pairs a pen with an on/off flag that describe a border.
 */
using System.Drawing;

namespace IXVONO.CoolWatermark
{
	/// <summary>
	/// Summary description for Border.
	/// </summary>
	public struct Border
	{
		private Pen _pen;
		private bool _enable;

		public Pen Pen
		{
			get {return _pen;}
			set {_pen=value;}
		}

		public bool Enable
		{
			get {return _enable;}
			set {_enable=value;}
		}

		/// <summary>
		/// A default Border is off with a null pen; this constructor turns it on.
		/// </summary>
		public Border(Pen pen)
		{
			_pen=pen;
			_enable=true;
		}
	}
}
