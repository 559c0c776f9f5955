/*
 * Static helpers that measure a font's ascent and descent from its family's design metrics, and
 * add a line of text to a log file.
 */
using System.IO; 
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;


namespace IXVONO.CoolWatermark
{
	/// <summary>
	/// Summary description for Helper.
	/// </summary>
	internal sealed class Helper
	{
		private Helper()
		{
		}

		#region declare some static methods

		public static float GetAscent(Graphics grfx, Font font)
		{
			// Multiplies the line height on grfx by cell ascent over line spacing, so the result
			// is in the same units GetHeight returns for that Graphics.
			return (font.GetHeight(grfx)*font.FontFamily.GetCellAscent(font.Style)/font.FontFamily.GetLineSpacing(font.Style));
		}

		public static float GetAscentPixel(Font font)
		{
			// Converts design units to the unit of font.Size: a cell ascent of 1600, an em height
			// of 2000 and a Size of 10 give 8.
			return (font.FontFamily.GetCellAscent(font.Style)*font.Size/font.FontFamily.GetEmHeight(font.Style));
		}


		public static float GetDescent(Graphics grfx, Font font)
		{
			return (font.GetHeight(grfx)*font.FontFamily.GetCellDescent(font.Style)/font.FontFamily.GetLineSpacing(font.Style));
		}

		public static float GetDescentPixel(Font font)
		{
			return (font.FontFamily.GetCellDescent(font.Style)*font.Size/font.FontFamily.GetEmHeight(font.Style));
		}
		//-----------------end get the ascent and descent of the specified font-----------------

		public static void LogIt(string Msg, string FileName)
		{
			FileInfo fLogFile = new FileInfo (FileName);
			Stream fs;

			// An existing file is opened for appending, which keeps its earlier lines; otherwise
			// OpenOrCreate creates the file.
			if (fLogFile.Exists)
				fs = new FileStream (FileName, FileMode.Append, FileAccess.Write);
			else
				fs = new FileStream (FileName, FileMode.OpenOrCreate, FileAccess.Write);

			StreamWriter Errfile = new StreamWriter (fs);

			// Disposing the writer flushes it and closes fs, even when writing fails.
			try
			{
				Errfile.WriteLine (Msg);
				Errfile.Flush();
			}
			finally
			{
				Errfile.Dispose();
			}
		}


		#endregion
	}
}
