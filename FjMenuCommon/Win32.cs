using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace FjMenuCommon
{
    /// <summary>
    /// Shared state of the menu and the Windows calls that the parts make.
    /// </summary>
    public class Win32
    {
        /// <summary>
        /// Set when the menu was started by FnFn and may show itself.
        /// </summary>
        public static bool bFnFnState = false;

        /// <summary>
        /// The menu's title, from the ini; also the title that ActivateWindow looks for.
        /// </summary>
        public static string AppTitle = "";

        /// <summary>
        /// Shown for an item whose application cannot be read; replaced by the ini's AppNotFoundError.
        /// </summary>
        public static string errAppNotFound = "The application could not be found.";

        public const int HTCAPTION = 0x2;
        private const int SW_RESTORE = 9;

        [DllImport("user32")]
        public static extern bool ReleaseCapture();
        [DllImport("user32")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImport("user32")]
        public static extern IntPtr GetDesktopWindow();
        [DllImport("user32")]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
        [DllImport("user32")]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);
        [DllImport("user32")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);
        [DllImport("shell32")]
        public static extern bool SHGetSpecialFolderPath(IntPtr hwndOwner, StringBuilder lpszPath, int nFolder, bool fCreate);

        /// <summary>
        /// Brings the window with the given title to the front.
        /// </summary>
        public static bool ActivateWindow(string title)
        {
            IntPtr hWnd = FindWindow(null, title);
            if (hWnd == IntPtr.Zero)
                return false;
            ShowWindow(hWnd, SW_RESTORE);
            return SetForegroundWindow(hWnd);
        }

        /// <summary>
        /// Expands each %NAME% in the path: a special folder name (Environment.SpecialFolder, such
        /// as %ProgramFiles%) or else an environment variable. Unknown names stay as they are.
        /// </summary>
        public static string ExpandSpecialFolders(string path)
        {
            if (path == null)
                return null;
            return Regex.Replace(path, "%([^%]+)%", delegate(Match m)
            {
                Environment.SpecialFolder folder;
                if (Enum.TryParse(m.Groups[1].Value, true, out folder))
                    return Environment.GetFolderPath(folder);
                string value = Environment.GetEnvironmentVariable(m.Groups[1].Value);
                return value != null ? value : m.Value;
            });
        }
    }
}
