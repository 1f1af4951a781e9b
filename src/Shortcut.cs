using System;
using System.IO;
using System.Runtime.InteropServices;

namespace RaldeMex
{
    /// <summary>
    /// Desktop icons as Internet Shortcut (.url) files, which need no COM to write.
    /// </summary>
    static class Shortcut
    {
        const int SHCNE_ASSOCCHANGED = 0x08000000;
        const int SHCNF_IDLIST = 0;

        [DllImport("shell32.dll")]
        static extern void SHChangeNotify(int eventId, int flags, IntPtr item1, IntPtr item2);

        public static void Create(string shortcutPath, string targetPath)
        {
            File.WriteAllText(shortcutPath,
                "[InternetShortcut]\r\n" +
                "URL=" + new Uri(targetPath).AbsoluteUri + "\r\n" +
                "IconFile=" + targetPath + "\r\n" +
                "IconIndex=0\r\n");
        }

        /// <summary>
        /// Tells the shell to redraw icons, so a new or removed desktop icon shows at once.
        /// </summary>
        public static void RaiseShellChanged()
        {
            SHChangeNotify(SHCNE_ASSOCCHANGED, SHCNF_IDLIST, IntPtr.Zero, IntPtr.Zero);
        }
    }
}
