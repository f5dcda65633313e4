using System;

namespace PICLibV40 {
	/// <summary>
	/// Turns null-terminated native strings into managed strings, giving an empty string instead of
	/// failing when memory runs out.
	/// </summary>
	class CLIString {
		#region 公開メソッド
		/// <summary>
		/// Conversion of the strings in CLI.
		/// </summary>
		/// <param name="in_lpszInput">C++ character string.</param>
		/// <returns>The character string of CLI.</returns>
		public unsafe static String ToCLI(sbyte* in_lpszInput) {
			try {
				// The pointer must address a null-terminated string; the constructor reads up to
				// the first zero.
				return new String(in_lpszInput);
			} catch (OutOfMemoryException) {
				return "";  // If something is an exception, it is suppressed.
			}
		}
		/// <summary>
		/// Conversion of the strings in CLI.
		/// </summary>
		/// <param name="in_lpwszInput">C++ character string.</param>
		/// <returns>CLI string.</returns>
		public unsafe static String ToCLI(char* in_lpwszInput) {
			try {
				return new String(in_lpwszInput);
			} catch (OutOfMemoryException) {
				return "";	// If something is an exception, it is suppressed.
			}
		}
		#endregion
	}
}
