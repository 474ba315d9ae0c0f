/*
 * Greys out the Close item of a window's system menu, which also disables its title-bar close
 * button; where user32 cannot be loaded, the exception is swallowed and nothing happens.
 */
using System;
using System.Runtime.InteropServices;

namespace FENDEDOR
{
    /// <summary>
    /// 窗体的 Win32 小功能。没有 user32 时（Mono/Linux）什么也不做。
    /// </summary>
    internal static class L_Win32
    {
        [DllImport("user32.dll")]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);
        [DllImport("user32.dll")]
        private static extern bool EnableMenuItem(IntPtr hMenu, uint uIDEnableItem, uint uEnable);

        private const uint SC_CLOSE = 0xF060;
        private const uint MF_GRAYED = 0x1;

        /// <summary>
        /// 禁用窗体标题栏的关闭按钮
        /// </summary>
        public static void CloseButtonDisabled(IntPtr hWnd)
        {
            try
            {
                // Passing false to GetSystemMenu returns the window's current menu rather than
                // resetting it.
                EnableMenuItem(GetSystemMenu(hWnd, false), SC_CLOSE, MF_GRAYED);
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
            {
            }
        }
    }
}
