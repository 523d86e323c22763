/*
 * Appends timestamped lines to GeoModule.log in the temp folder, writing either an exception's
 * full text or only its message.
 */
using System;
using System.IO;

namespace GeoModule.Common
{
	public static class ErrorHandler
	{
		public static void WriteToFile(string sText)
		{
			File.AppendAllText(Path.Combine(Path.GetTempPath(), "GeoModule.log"), DateTime.Now.ToString("u") + " " + sText + Environment.NewLine);
		}

		public static void WriteException(Exception oEx, bool bFull)
		{
			WriteToFile(bFull ? oEx.ToString() : oEx.Message);
		}
	}
}
