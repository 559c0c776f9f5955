/*
 * Exception type the watermark code raises for its own errors, such as an invalid shape
 * destination; it adds nothing beyond the base Exception constructors.
 */
using System;

namespace IXVONO.CoolWatermark
{
	/// <summary>
	/// Summary description for CoolWatermarkException.
	/// </summary>
	[Serializable()]
	public class CoolWatermarkException:Exception
	{
		public CoolWatermarkException() : base() 
		{}

		public CoolWatermarkException(string message) : base(message)
		{}

		public CoolWatermarkException(string message,Exception innerException) : base(message,innerException) {}
	}
}
