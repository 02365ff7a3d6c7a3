// Win32: the user32/gdi32 calls the borderless forms use to drag, resize and shape their windows.
// Where those libraries are missing (Mono on Linux) each wrapper does nothing and returns 0.
using System;
using System.Runtime.InteropServices;

namespace TALVITOR.ExamClient
{
    public static class Win32
    {
        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        private static extern bool NativeReleaseCapture();

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr NativeSendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        [DllImport("gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
        private static extern IntPtr NativeCreateRoundRectRgn(int x1, int y1, int x2, int y2, int w, int h);

        [DllImport("user32.dll", EntryPoint = "SetWindowRgn")]
        private static extern int NativeSetWindowRgn(IntPtr hWnd, IntPtr hRgn, bool redraw);

        public static int ReleaseCapture()
        {
            try
            {
                return NativeReleaseCapture() ? 1 : 0;
            }
            catch (EntryPointNotFoundException) { return 0; }
            catch (DllNotFoundException) { return 0; }
        }

        /// <summary>For example msg 0x112 (WM_SYSCOMMAND) with 0xF009 moves the window, 0xF001..8 size it.</summary>
        public static int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam)
        {
            try
            {
                return NativeSendMessage(hWnd, msg, (IntPtr)wParam, (IntPtr)lParam).ToInt32();
            }
            catch (EntryPointNotFoundException) { return 0; }
            catch (DllNotFoundException) { return 0; }
        }

        /// <summary>Returns the region handle, 0 when none could be made.</summary>
        public static int CreateRoundRectRgn(int x1, int y1, int x2, int y2, int w, int h)
        {
            try
            {
                return NativeCreateRoundRectRgn(x1, y1, x2, y2, w, h).ToInt32();
            }
            catch (EntryPointNotFoundException) { return 0; }
            catch (DllNotFoundException) { return 0; }
        }

        public static int SetWindowRgn(IntPtr hWnd, int hRgn, bool redraw)
        {
            try
            {
                return NativeSetWindowRgn(hWnd, (IntPtr)hRgn, redraw);
            }
            catch (EntryPointNotFoundException) { return 0; }
            catch (DllNotFoundException) { return 0; }
        }
    }
}
