using System;
using System.Collections;
using System.IO;
using FjMenuCommon;

namespace AppletEngine
{
    /// <summary>
    /// Finds the Control Panel applet libraries (.cpl) and loads them.
    /// </summary>
    public class AppletEngine
    {
        private ArrayList appletLibraries = new ArrayList();

        /// <summary>
        /// The .cpl files of the folder; none when it is empty or missing.
        /// </summary>
        public FileInfo[] FindAppletLibraries(string folder)
        {
            if (String.IsNullOrEmpty(folder) || !Directory.Exists(folder))
                return new FileInfo[0];
            return new DirectoryInfo(folder).GetFiles("*.cpl");
        }

        /// <summary>
        /// An AppletLibrary for each file that loads as one.
        /// </summary>
        public ArrayList CreateApplets(FileInfo[] files, IntPtr owner)
        {
            foreach (FileInfo file in files)
                AddApplets(file, owner);
            return appletLibraries;
        }

        /// <summary>
        /// Adds the file's AppletLibrary, when it loads, to the same list.
        /// </summary>
        public ArrayList AddApplets(FileInfo file, IntPtr owner)
        {
            try
            {
                appletLibraries.Add(new AppletLibrary(file.FullName, owner));
            }
            catch (Exception)
            {
            }
            return appletLibraries;
        }
    }
}
