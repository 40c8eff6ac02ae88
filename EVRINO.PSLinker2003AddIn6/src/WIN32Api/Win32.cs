/*
 * Declares user32 entry points for sending synthetic mouse input and for reading a window's client
 * rectangle and system metrics, along with the flag values and rectangle layout those calls take.
 */
using System;
using System.Runtime.InteropServices;

namespace EVRINO.PSLinkerAddIn.WIN32Api
{
	/// <summary>
	/// user32 functions used to locate and click topics on the MindManager window.
	/// </summary>
	public sealed class Win32
	{
		private Win32()
		{
		}

		public enum MouseEvent : int
		{
			MOUSEEVENTF_MOVE		= 0x0001,
			MOUSEEVENTF_LEFTDOWN	= 0x0002,
			MOUSEEVENTF_LEFTUP		= 0x0004,
			MOUSEEVENTF_ABSOLUTE	= 0x8000
		}

		/// <summary>
		/// Sequential layout keeps the four fields in the order the native call fills them.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct RECT
		{
			public int left;
			public int top;
			public int right;
			public int bottom;
		}

		[DllImport("user32.dll")]
		public static extern void mouse_event(int dwFlags, int dx, int dy, int dwData, IntPtr dwExtraInfo);

		[DllImport("user32.dll")]
		public static extern bool GetClientRect(IntPtr hWnd, ref RECT lpRect);

		[DllImport("user32.dll")]
		public static extern int GetSystemMetrics(int nIndex);
	}
}
