/*
 * Reads a group-button flag from a driver's registry parameters and asks the user, in a Yes/No
 * dialog with texts from an INI file, whether to flip it. On Yes it writes the inverted value and
 * confirms it. Main wraps the whole run, so any exception ends the program silently.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Globalization;
using FjMenuCommon;

namespace FjBtnSta
{
    // Define Main Application
    class FjButtonStatus
    {
        [STAThread]
        static void Main()
        {
            try
            {
                FjButtonStatus Fjstatus = new FjButtonStatus();
                Fjstatus.ConfirmAndToggleButtonStatus();
            }
            catch
            {
                // Just exit gracefully
            }
        }

        public bool ConfirmAndToggleButtonStatus()
        {
            IniFile Ini = new IniFile(@"\AppletEngine.ini");
            string title = Ini.IniReadValue("ButtonStatusDialog", "ButtonStatusDialogTitle");
            string readValue;

            ModifyRegistry myRegistry = new ModifyRegistry();

            // Set the registry subkey, which will generally be driver specific and stored in an include file.
            myRegistry.SubKey = @"SYSTEM\CurrentControlSet\Services\FjBtnDrv\Parameters\General";

            string value = myRegistry.Read("DisableGrpBtns");
            // Any nonzero number counts as true, so a stored "1" means the buttons are currently
            // disabled and the enable prompt follows. A missing or non-numeric value makes
            // Int32.Parse throw, which Main swallows.
            bool FunButtonMode = Convert.ToBoolean(Int32.Parse(value));

            if (FunButtonMode)
                readValue = Ini.IniReadValue("ButtonStatusDialog", "EnablePrompt");
            else
                readValue = Ini.IniReadValue("ButtonStatusDialog", "DisablePrompt");

            DialogResult result = MessageBox.Show(readValue, title, MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                // Writes the inverse of the value just read: 1 becomes 0 and 0 becomes 1.
                myRegistry.Write("DisableGrpBtns", (FunButtonMode) ? 0 : 1 );

                if (FunButtonMode)
                    readValue = Ini.IniReadValue("ButtonStatusDialog", "EnableSuccessMsg");
                else
                    readValue = Ini.IniReadValue("ButtonStatusDialog", "DisableSuccessMsg");

                MessageBox.Show(readValue, title, MessageBoxButtons.OK);
            }
            // Answering No leaves the registry unchanged but still returns true.
            return true;
        }




    }
}
