using System;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Threading;
using FjMenuCommon;
using AppletEngine;

namespace FjMenu
{
    static class Program
    {
        /// <summary>
        /// Main Entry point for the FJ Tablet Menu program, initializes parameters and checks
        /// to see if another copy of the FJ Menu window is running and if so, just activates 
        /// those windows.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // See if the FnFn, sends us a parameter to let us know to not active our menu
            foreach (string s in args)
            {
                // Matches any argument that contains the text, not only an exact match.
                if (s.Contains("FnFn"))
                {
                    if (FnFnLaunchDisabled() == false)
                    {
                        Win32.bFnFnState = true;
                    }
                    else
                        return;
                }
            }            
                
            IniFile iniEngine = new IniFile("\\AppletEngine.ini");
            string apptitle = iniEngine.IniReadValue("PelvitiaEdit_Form", "PelvitiaMenuTitle");
            Win32.AppTitle = apptitle;
            
            //  See if the another instance of this menu process is already running, if not
            // then run this process.
            bool bAlreadyRunning;
            // The out value is true only when this call created the named mutex, so false means
            // another process already holds it and we just bring its window forward.
            System.Threading.Mutex mutex = new Mutex(true, "Pelvitia Menu", out bAlreadyRunning);
            if (!bAlreadyRunning)
            {
                Win32.ActivateWindow(apptitle);
                return;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            new MainMenu();
            Application.Run();
            // Keeps the mutex reachable until Application.Run returns, so it is not collected and
            // released while the menu is still open.
            GC.KeepAlive(mutex);
        }

        /// <summary>
        /// to see if the FnFn state is disabled.
        /// </summary>
        static bool FnFnLaunchDisabled()
        {
            ModifyRegistry RegistryConfig = new ModifyRegistry();
            RegistryConfig.SubKey = "Software\\Pelvitia\\Display Controls";

            string state = RegistryConfig.Read("FnFnState");

            if (state == null)
            {
                // A missing FnFnState value counts as disabled, so a hotkey launch quits.
                return true;
            }

            int nstate = int.Parse(state);

            // The FnFn (crtu task) is disabled, so just return to disable this process
            if (nstate == 1)
            {
                return true;
            }
            
            return false;
        }
    }
}
