#!/bin/sh
# Stand-in for what Windows, the tablet's button driver and its hot-key utility keep in the
# registry: writes those values into Mono's registry (run before starting FjMenu.exe or FjBtnSta.exe).
# The Control Panel entries point at the stand-in applet library and programs in bin/.
BIN=$(cd "$(dirname "$0")/../bin" && pwd)
export BIN
exec csharp -e '
string bin = System.Environment.GetEnvironmentVariable("BIN");
string win = bin.Replace("/", "\\");
string hklm = "HKEY_LOCAL_MACHINE\\", hkcr = "HKEY_CLASSES_ROOT\\CLSID\\";
Microsoft.Win32.Registry.SetValue(hklm + "Software\\Pelvitia\\Display Controls", "FnFnState", 0);
string buttons = hklm + "SYSTEM\\CurrentControlSet\\Services\\FjBtnDrv\\Parameters\\General";
if (Microsoft.Win32.Registry.GetValue(buttons, "DisableGrpBtns", null) == null)
    Microsoft.Win32.Registry.SetValue(buttons, "DisableGrpBtns", "0");
Microsoft.Win32.Registry.SetValue(hklm + "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Control Panel\\Cpls", "StandIn", win + "\\StandIn.cpl");
string ns = hklm + "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\explorer\\ControlPanel\\NameSpace\\";
string mouse = "{6F1A2B3C-0000-4000-8000-00000000A001}", shell = "{6F1A2B3C-0000-4000-8000-00000000A002}";
Microsoft.Win32.Registry.SetValue(ns + mouse, "", "Stand-in Mouse");
Microsoft.Win32.Registry.SetValue(hkcr + mouse, "", "Stand-in Mouse");
Microsoft.Win32.Registry.SetValue(hkcr + mouse, "System.ApplicationName", "Pelvitia.Mouse");
Microsoft.Win32.Registry.SetValue(hkcr + mouse + "\\DefaultIcon", "", win + "\\FjMenu.exe,0");
Microsoft.Win32.Registry.SetValue(ns + shell, "", "Stand-in Shell");
Microsoft.Win32.Registry.SetValue(hkcr + shell, "", "Stand-in Shell");
Microsoft.Win32.Registry.SetValue(hkcr + shell + "\\Shell\\open\\command", "", "/bin/sh -c exit");
Microsoft.Win32.Registry.SetValue(hkcr + shell + "\\DefaultIcon", "", win + "\\FjBtnSta.exe,0");
'
