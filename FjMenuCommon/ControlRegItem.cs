using System;
using System.Drawing;
using System.IO;

namespace FjMenuCommon
{
    /// <summary>
    /// A Control Panel item registered in the registry: its command, name and DefaultIcon.
    /// </summary>
    public class ControlRegItem
    {
        private string name;
        private string exec;
        private string parms;
        private string workDir;
        private Bitmap smallImage;
        private Bitmap bigImage;

        /// <summary>
        /// The registry's DefaultIcon, "file,index", as given.
        /// </summary>
        public string defaultIcon;

        /// <summary>
        /// Splits the command into the program and its parameters: "control.exe /name
        /// Microsoft.Mouse" gives "control.exe" and "/name Microsoft.Mouse"; a quoted program
        /// path stays whole.
        /// </summary>
        public ControlRegItem(string command, string name, string defaultIcon)
        {
            this.name = name;
            this.defaultIcon = defaultIcon;
            command = command.Trim();
            int end = command.StartsWith("\"") ? command.IndexOf('"', 1) : command.IndexOf(' ');
            if (end < 0)
            {
                exec = command.Trim('"');
                parms = "";
            }
            else
            {
                exec = command.Substring(0, end).Trim('"');
                parms = command.Substring(end + 1).Trim();
            }
            workDir = Path.GetDirectoryName(exec);

            string iconFile = defaultIcon == null ? "" : Environment.ExpandEnvironmentVariables(defaultIcon.Split(',')[0].Trim('"'));
            if (File.Exists(iconFile))
            {
                bigImage = Icon.ExtractAssociatedIcon(iconFile).ToBitmap();
                smallImage = new Bitmap(bigImage, 16, 16);
            }
        }

        public string Name { get { return name; } }
        public string Exec { get { return exec; } }
        public string Parms { get { return parms; } }
        public string WorkDir { get { return workDir; } }
        public Bitmap SmallImage { get { return smallImage; } }
        public Bitmap BigImage { get { return bigImage; } }

        public void SetSmallImage(Image image)
        {
            smallImage = new Bitmap(image);
        }

        public void SetLargeImage(Image image)
        {
            bigImage = new Bitmap(image);
        }
    }
}
