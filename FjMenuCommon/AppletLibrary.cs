/*
 * Loads a Control Panel library with LoadLibrary, binds its exported CPlApplet function to a
 * delegate and talks to it through the Control Panel message protocol. CPL_INIT must succeed,
 * CPL_GETCOUNT gives the number of applets, and one CPL_NEWINQUIRE per index fills a NEWCPLINFO
 * from which an Applet is built. Each Applet keeps its index and lData, and opens itself by
 * sending CPL_DBLCLK back through its library. Dispose, through DisposableObject, sends CPL_STOP
 * for each applet, then CPL_EXIT, and then unloads the module. A failed load, a missing entry
 * point or a refused CPL_INIT throws FileLoadException.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;

namespace FjMenuCommon
{
    /// <summary>
    /// A Control Panel applet library (.cpl): loads it, asks its CPlApplet entry point for its
    /// applets and keeps them in Applets.
    /// </summary>
    public class AppletLibrary : DisposableObject
    {
        /// <summary>
        /// These are the Windows Control Panel message numbers, passed as msg to CPlApplet.
        /// </summary>
        private const uint CPL_INIT = 1;
        private const uint CPL_GETCOUNT = 2;
        private const uint CPL_DBLCLK = 5;
        private const uint CPL_STOP = 6;
        private const uint CPL_EXIT = 7;
        private const uint CPL_NEWINQUIRE = 8;

        /// <summary>
        /// This mirrors the ANSI NEWCPLINFO layout, with fixed 32-, 64- and 128-character strings
        /// held inline; dwSize tells the library the size of the structure it is given.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private struct NEWCPLINFO
        {
            public int dwSize;
            public int dwFlags;
            public int dwHelpContext;
            public IntPtr lData;
            public IntPtr hIcon;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string szName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string szInfo;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string szHelpFile;
        }

        [UnmanagedFunctionPointer(CallingConvention.Winapi)]
        private delegate int CPlAppletProc(IntPtr hwndCPl, uint msg, IntPtr lParam1, IntPtr lParam2);

        [DllImport("kernel32")]
        private static extern IntPtr LoadLibrary(string lpFileName);
        [DllImport("kernel32")]
        private static extern IntPtr GetProcAddress(IntPtr hModule, string lpProcName);
        [DllImport("kernel32")]
        private static extern bool FreeLibrary(IntPtr hModule);

        private IntPtr hModule;
        private IntPtr owner;
        /// <summary>
        /// The delegate is kept in a field so that Open and Free can still call into the module
        /// after the constructor returns.
        /// </summary>
        private CPlAppletProc cplApplet;
        private ArrayList applets = new ArrayList();

        public ArrayList Applets
        {
            get { return applets; }
        }

        public AppletLibrary(string path, IntPtr owner)
        {
            this.owner = owner;
            hModule = LoadLibrary(path);
            if (hModule == IntPtr.Zero)
                throw new FileLoadException("Cannot load the applet library", path);
            IntPtr proc = GetProcAddress(hModule, "CPlApplet");
            if (proc == IntPtr.Zero)
            {
                FreeLibrary(hModule);
                throw new FileLoadException("Not an applet library", path);
            }
            cplApplet = (CPlAppletProc)Marshal.GetDelegateForFunctionPointer(proc, typeof(CPlAppletProc));
            // A zero reply means the library refused to start. The module is freed before throwing
            // because Dispose can never run on an object whose constructor failed.
            if (cplApplet(owner, CPL_INIT, IntPtr.Zero, IntPtr.Zero) == 0)
            {
                FreeLibrary(hModule);
                throw new FileLoadException("The applet library failed to start", path);
            }

            // A count of zero or below skips the loop and leaves Applets empty.
            int count = cplApplet(owner, CPL_GETCOUNT, IntPtr.Zero, IntPtr.Zero);
            // One unmanaged buffer is reused for every inquiry, and the finally block frees it
            // even if a call throws.
            IntPtr buffer = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(NEWCPLINFO)));
            try
            {
                for (int i = 0; i < count; i++)
                {
                    NEWCPLINFO info = new NEWCPLINFO();
                    // Writing a fresh struct with only dwSize set clears the previous applet's
                    // answer from the buffer before each inquiry.
                    info.dwSize = Marshal.SizeOf(typeof(NEWCPLINFO));
                    Marshal.StructureToPtr(info, buffer, false);
                    // The reply code is not checked; whatever is in the buffer afterwards is read
                    // back.
                    cplApplet(owner, CPL_NEWINQUIRE, (IntPtr)i, buffer);
                    info = (NEWCPLINFO)Marshal.PtrToStructure(buffer, typeof(NEWCPLINFO));
                    // The index i and lData are kept so that later CPL_DBLCLK and CPL_STOP calls
                    // address this same applet. The library's path becomes the applet's Exec.
                    applets.Add(new Applet(this, i, info.lData, info.szName, info.szInfo, GetIcon(info.hIcon, path), path));
                }
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
        }

        /// <summary>
        /// The applet's icon, else the icon that the system associates with the library file.
        /// </summary>
        private static Bitmap GetIcon(IntPtr hIcon, string path)
        {
            // A zero hIcon falls back to the icon associated with the library file. Either way,
            // the result is redrawn at 32 by 32 pixels.
            Icon icon = hIcon != IntPtr.Zero ? Icon.FromHandle(hIcon) : Icon.ExtractAssociatedIcon(path);
            return new Bitmap(icon.ToBitmap(), 32, 32);
        }

        /// <summary>
        /// CPL_DBLCLK with the applet's index and lData asks the library to show that applet, with
        /// owner as the parent window.
        /// </summary>
        internal void Open(int index, IntPtr lData)
        {
            cplApplet(owner, CPL_DBLCLK, (IntPtr)index, lData);
        }

        /// <summary>
        /// Runs once, from the first Dispose. It stops the applets in list order before CPL_EXIT,
        /// and only then unloads the module, so no Applet of this library may be opened afterwards.
        /// </summary>
        protected override void Free()
        {
            foreach (Applet applet in applets)
                cplApplet(owner, CPL_STOP, (IntPtr)applet.Index, applet.Data);
            cplApplet(owner, CPL_EXIT, IntPtr.Zero, IntPtr.Zero);
            FreeLibrary(hModule);
        }
    }

    /// <summary>
    /// One applet of an AppletLibrary.
    /// </summary>
    public class Applet
    {
        private AppletLibrary library;
        private int index;
        private IntPtr data;
        private string name;
        private string description;
        private Bitmap largeImage;
        private Bitmap smallImage;
        private string exec;

        internal Applet(AppletLibrary library, int index, IntPtr data, string name, string description, Bitmap largeImage, string exec)
        {
            this.library = library;
            this.index = index;
            this.data = data;
            this.name = name;
            this.description = description;
            this.largeImage = largeImage;
            // The small image is the large one scaled to 16 by 16; the large one is kept as
            // passed.
            this.smallImage = new Bitmap(largeImage, 16, 16);
            this.exec = exec;
        }

        internal int Index { get { return index; } }
        internal IntPtr Data { get { return data; } }

        public string Name { get { return name; } }
        public string Description { get { return description; } }
        public Bitmap LargeImage { get { return largeImage; } }
        public Bitmap SmallImage { get { return smallImage; } }

        /// <summary>
        /// What launches the applet: the library's path.
        /// </summary>
        public string Exec { get { return exec; } }
        /// <summary>
        /// This is the folder holding the library file, e.g. C:\Apps for C:\Apps\x.cpl.
        /// </summary>
        public string WorkDir { get { return Path.GetDirectoryName(exec); } }

        /// <summary>
        /// This works only while the owning library is not disposed, because it calls into the
        /// loaded module.
        /// </summary>
        public void Open()
        {
            library.Open(index, data);
        }
    }
}
