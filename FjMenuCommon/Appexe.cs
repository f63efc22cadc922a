/*
 * Appexe reads a program file into a name, path, working folder and a large and a small icon, and
 * throws FileNotFoundException when the file is missing. AppexeLibrary builds a list of Appexe
 * objects either from one file path or from every .exe under a folder and all its subfolders. A
 * path that is neither a file nor a folder leaves the list empty. A program that fails to load
 * lets its exception escape the AppexeLibrary constructor, so no list is returned at all.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;

namespace FjMenuCommon
{
    /// <summary>
    /// A program (.exe): its name, path, parameters, working folder and icons.
    /// </summary>
    public class Appexe
    {
        private string name;
        private string exec;
        private string parms;
        private string workDir;
        private Icon largeImage;
        private Icon smallImage;

        /// <summary>
        /// Throws FileNotFoundException when the program does not exist.
        /// </summary>
        public Appexe(string path, string workDir)
        {
            if (!File.Exists(path))
                throw new FileNotFoundException("Program not found", path);
            exec = path;
            string description = FileVersionInfo.GetVersionInfo(path).FileDescription;
            // The version resource's description is used when present; a blank or missing one
            // falls back to the file name, so C:\Tools\app.exe with no description is named
            // "app.exe".
            name = String.IsNullOrWhiteSpace(description) ? Path.GetFileName(path) : description;
            // A null or empty working folder becomes the program's own folder, e.g. C:\Tools for
            // C:\Tools\app.exe.
            this.workDir = String.IsNullOrEmpty(workDir) ? Path.GetDirectoryName(path) : workDir;
            largeImage = Icon.ExtractAssociatedIcon(path);
            // The small icon is the large one redrawn at 16 by 16 pixels.
            smallImage = Icon.FromHandle(new Bitmap(largeImage.ToBitmap(), 16, 16).GetHicon());
        }

        public string Name { get { return name; } }
        public string Exec { get { return exec; } }
        /// <summary>
        /// This is the only settable member; the constructor leaves it null.
        /// </summary>
        public string Parms { get { return parms; } set { parms = value; } }
        public string WorkDir { get { return workDir; } }
        public Icon LargeImage { get { return largeImage; } }
        public Icon SmallImage { get { return smallImage; } }
    }

    /// <summary>
    /// The programs of a folder and its subfolders, or the one program that the path names.
    /// </summary>
    public class AppexeLibrary
    {
        private ArrayList appexes = new ArrayList();

        public ArrayList Appexes
        {
            get { return appexes; }
        }

        public AppexeLibrary(string path)
        {
            if (File.Exists(path))
            {
                appexes.Add(new Appexe(path, null));
                return;
            }
            if (!Directory.Exists(path))
                return;
            foreach (string file in Directory.GetFiles(path, "*.exe", SearchOption.AllDirectories))
                appexes.Add(new Appexe(file, null));
        }
    }
}
