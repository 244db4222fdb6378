using System;
using System.Runtime.InteropServices;

namespace Elvilix.ToolsAndExtensions
{
    /// <summary>
    /// Flashing of a window's taskbar button (user32 FlashWindowEx).
    /// </summary>
    public static class WindowFlasher
    {
        [StructLayout(LayoutKind.Sequential)]
        public struct FLASHWINFO
        {
            public int cbSize;
            public IntPtr hwnd;
            public int dwFlags;
            public int uCount;
            public int dwTimeout;
        }

        [DllImport("user32.dll", EntryPoint = "FlashWindowEx")]
        private static extern bool flashWindowEx(ref FLASHWINFO pwfi);

        /// <summary>
        /// Returns false where the system has no user32 (the window simply does not flash).
        /// </summary>
        public static bool FlashWindowEx(ref FLASHWINFO pwfi)
        {
            try
            {
                return flashWindowEx(ref pwfi);
            }
            catch (DllNotFoundException)
            {
                return false;
            }
            catch (EntryPointNotFoundException)
            {
                return false;
            }
        }
    }
}
