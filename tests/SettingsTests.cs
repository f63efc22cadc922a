/*
 * Drives AppletViewerWindow through its private controls and click handlers. The constructor
 * builds a programs folder holding one program in a subfolder plus a text file, registers
 * StandIn.cpl and a "main.cpl" entry under the Cpls key, and adds three control-panel namespace
 * entries with CLSID data. Dispose removes those registry entries. Open gives the dialog a
 * collection built from a freshly written menu and fills its lists, and the tests read listView
 * (sources), listView1 and listView2 (menu rows) and viewer.FjMenuColl.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AppletEngine;
using FjMenuCollection;
using Microsoft.Win32;
using Xunit;

/// <summary>
/// The Menu Settings dialog (AppletViewerWindow) and its Details dialog.
/// </summary>
public class SettingsTests : IDisposable
{
    /// <summary>
    /// Each GUID is listed under this namespace key, and its CLSID key carries the display name and
    /// a DefaultIcon that points at FjMenu.exe, index 0.
    /// </summary>
    const string NameSpace = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\explorer\ControlPanel\NameSpace\";
    const string Clsid = @"HKEY_CLASSES_ROOT\CLSID\";
    readonly string programs = Path.Combine(Env.Home, "programs");
    AppletViewerWindow viewer;

    public SettingsTests()
    {
        Env.Reset();
        Directory.CreateDirectory(Path.Combine(programs, "tools"));
        // The copy sits in a subfolder under another name, so the Programs view must find
        // Buttons.exe one level down. readme.txt must not be listed.
        File.Copy(Path.Combine(Env.Bin, "FjBtnSta.exe"), Path.Combine(programs, "tools", "Buttons.exe"), true);
        File.WriteAllText(Path.Combine(programs, "readme.txt"), "not a program");
        Environment.SetEnvironmentVariable("PELVITIA_COMMON_PROGRAMS", programs);

        // The registry values hold backslash paths, so the build folder's separators are
        // converted.
        string win = Env.Bin.Replace('/', '\\');
        Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Control Panel\Cpls", "StandIn", win + @"\StandIn.cpl");
        Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Control Panel\Cpls", "System", "main.cpl");
        foreach (var entry in new[] { new[] { "{7E000001-0000-4000-8000-000000000001}", "Test Mouse" }, new[] { "{7E000001-0000-4000-8000-000000000002}", "Test Shell" }, new[] { "{7E000001-0000-4000-8000-000000000003}", "Fonts" } })
        {
            Registry.SetValue(NameSpace + entry[0], "", entry[1]);
            Registry.SetValue(Clsid + entry[0], "", entry[1]);
            Registry.SetValue(Clsid + entry[0] + @"\DefaultIcon", "", win + @"\FjMenu.exe,0");
        }
        // Test Mouse gets an application name, which is later used as "/name Test.Mouse", and Test
        // Shell gets an open command. Fonts also has an application name but is expected to stay
        // out of the list.
        Registry.SetValue(Clsid + "{7E000001-0000-4000-8000-000000000001}", "System.ApplicationName", "Test.Mouse");
        Registry.SetValue(Clsid + "{7E000001-0000-4000-8000-000000000002}" + @"\Shell\open\command", "", "/bin/sh -c exit");
        Registry.SetValue(Clsid + "{7E000001-0000-4000-8000-000000000003}", "System.ApplicationName", "Test.Fonts");
    }

    public void Dispose()
    {
        if (viewer != null)
            viewer.Dispose();
        for (int i = 1; i <= 3; i++)
        {
            // With false, DeleteSubKeyTree does not throw when a key is already gone.
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Microsoft\Windows\CurrentVersion\explorer\ControlPanel\NameSpace\{7E000001-0000-4000-8000-00000000000" + i + "}", false);
            Registry.ClassesRoot.DeleteSubKeyTree(@"CLSID\{7E000001-0000-4000-8000-00000000000" + i + "}", false);
        }
        using (RegistryKey cpls = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Control Panel\Cpls", true))
            cpls.DeleteValue("System", false);
    }

    AppletViewerWindow Open(params string[] names)
    {
        viewer = new AppletViewerWindow();
        viewer.FjMenuColl = new FjMenuCollection.FjMenuCollection(Env.WriteMenu("LB10", names));
        viewer.FillMenuItems();
        return viewer;
    }

    T Control<T>(string name) { return Env.Get<T>(viewer, name); }
    void Click(string handler) { Env.Call(viewer, handler, null, EventArgs.Empty); }
    /// <summary>
    /// The texts are sorted because the tests check membership, not the order of the list.
    /// </summary>
    string[] Source { get { return Control<ListView>("listView").Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t).ToArray(); } }
    string[] Menu { get { return Env.Names(viewer.FjMenuColl); } }
    string[] Rows(string list) { return Control<ListView>(list).Items.Cast<ListViewItem>().Select(i => i.Text.Trim()).ToArray(); }

    void Select(string list, int index)
    {
        Control<ListView>(list).Items[index].Selected = true;
    }

    [Fact]
    public void ControlPanelListsTheAppletsAndRegisteredItemsButNotExcludedOnes()
    {
        Open("a");
        // Index 0 of comboBox1 shows the control-panel sources and index 1 shows the programs
        // folder.
        Control<ComboBox>("comboBox1").SelectedIndex = 0;
        // An empty Except means all four names are present, while other entries may also appear.
        Assert.Empty(new[] { "Stand-in Display", "Stand-in Sound", "Test Mouse", "Test Shell" }.Except(Source));
        Assert.DoesNotContain("Fonts", Source);
    }

    [Fact]
    public void ProgramsListsTheProgramsOfTheFolderAndItsSubfolders()
    {
        Open("a");
        Control<ComboBox>("comboBox1").SelectedIndex = 1;
        Assert.Equal(new[] { "Buttons.exe" }, Source);
    }

    [Fact]
    public void AddPutsTheSelectedSourceItemsAtTheEndOfTheMenu()
    {
        Open("a");
        Control<ComboBox>("comboBox1").SelectedIndex = 0;
        var list = Control<ListView>("listView");
        // Two sources are selected together. Their order in the menu is not fixed, so the check
        // below sorts only the middle two names.
        foreach (ListViewItem item in list.Items)
            item.Selected = item.Text == "Stand-in Sound" || item.Text == "Test Mouse";
        Click("button1_Click");
        Control<ComboBox>("comboBox1").SelectedIndex = 1;
        Select("listView", 0);
        Click("button1_Click");

        Assert.Equal(new[] { "a", "Stand-in Sound", "Test Mouse", "Buttons.exe" }, Menu.Take(1).Concat(Menu.Skip(1).Take(2).OrderBy(n => n)).Concat(Menu.Skip(3)).ToArray());
        var items = viewer.FjMenuColl.Cast<CFjMenuItem>().ToArray();
        Assert.Equal(new[] { 1, 2, 3, 4 }, items.Select(i => i.ItemOrder));
        Assert.Equal(Path.Combine(programs, "tools", "Buttons.exe"), items[3].ItemApp);
        // A control-panel item is stored as control.exe with /name and the CLSID's application
        // name as its parameters.
        Assert.Contains(items, i => i.ItemApp == "control.exe" && i.ItemParams == "/name Test.Mouse");
        // listView1 mirrors the collection, and the image list holds one image per item (4).
        Assert.Equal(Menu.Select(n => n.Trim()), Rows("listView1"));
        Assert.Equal(4, Control<ImageList>("MenuimageList").Images.Count);
    }

    [Fact]
    public void AddByPathTakesAProgramOrAnAppletLibraryAndRefusesAMissingFile()
    {
        Open("a");
        // In browser mode the path comes from textBox1. An exe adds one item, a library adds one
        // item per applet, and a .cpl that is not a library adds nothing and shows no message.
        Control<RadioButton>("radioButton_SelectFromBrowser").Checked = true;
        var path = Control<TextBox>("textBox1");
        path.Text = Path.Combine(Env.Bin, "FjBtnSta.exe");
        Click("button1_Click");
        path.Text = Path.Combine(Env.Bin, "StandIn.cpl");
        Click("button1_Click");
        Assert.Equal(new[] { "a", "FjBtnSta.exe", "Stand-in Display", "Stand-in Sound" }, Menu);
        File.WriteAllText(Path.Combine(Env.Home, "notes.cpl"), "not a library");
        path.Text = Path.Combine(Env.Home, "notes.cpl");
        Click("button1_Click");
        Assert.Equal(4, Menu.Length);

        // A missing file shows exactly one message and leaves the four items in place.
        path.Text = Path.Combine(Env.Home, "missing.exe");
        var shown = Env.Answering(DialogResult.OK, () => Click("button1_Click"));
        Assert.Equal(new[] { "The file could not be found." }, shown);
        Assert.Equal(4, Menu.Length);
    }

    [Fact]
    public void RemoveKeepsTheNumberingSoMoveUpAndDownMoveTheSelectedItem()
    {
        // Removing the first item updates listView2, renumbers the rest 1..3 and drops its image.
        Open("a", "b", "c", "d");
        Select("listView1", 0);
        Click("button2_Click");
        Assert.Equal(new[] { "b", "c", "d" }, Rows("listView2"));
        Assert.Equal(new[] { 1, 2, 3 }, viewer.FjMenuColl.Cast<CFjMenuItem>().Select(i => i.ItemOrder));
        Assert.Equal(3, Control<ImageList>("MenuimageList").Images.Count);

        // button8 moves the selected row up, so c goes from index 1 to 0. button9 moves it down
        // and the selection follows it, so two clicks take c from first to last. A third click at
        // the end changes nothing.
        Select("listView1", 1);
        Click("button8_Click");
        Assert.Equal(new[] { "c", "b", "d" }, Menu);
        Assert.Equal(new[] { "c", "b", "d" }, Rows("listView1"));
        Select("listView1", 0);
        Click("button9_Click");
        Click("button9_Click");
        Assert.Equal(new[] { "b", "d", "c" }, Menu);
        Click("button9_Click");
        Assert.Equal(new[] { "b", "d", "c" }, Menu);
    }

    [Fact]
    public void DetailsShowsTheItemAndOkWritesItBackUnlessTheFileIsMissing()
    {
        Open("a", "b");
        string[] shown = null;
        // The handler reads the text boxes on tabPage1, writes the file, name and parameters into
        // the first three, and clicks button1.
        Func<string, string, Action<Form>> edit = (file, name) => form =>
        {
            var boxes = form.Controls.Find("tabPage1", true)[0].Controls.OfType<TextBox>().ToArray();
            shown = boxes.Select(b => b.Text).ToArray();
            boxes[0].Text = file;
            boxes[1].Text = name;
            boxes[2].Text = "-x";
            ((DiagR)form).button1.PerformClick();
        };
        Select("listView1", 1);
        Env.Answering(DialogResult.OK, () => Click("button3_Click"), edit(@"\usr\bin\touch", "Touch"));
        // Before the edit, the boxes showed the application, the name and two empty fields.
        Assert.Equal(new[] { "/bin/sh", "b", "", "" }, shown);
        var item = (CFjMenuItem)viewer.FjMenuColl[1];
        Assert.Equal(new[] { @"\usr\bin\touch", "Touch", "-x" }, new[] { item.ItemApp, item.ItemName, item.ItemParams });
        Assert.Equal(new[] { "a", "Touch" }, Rows("listView2"));

        Select("listView1", 1);
        // A file that cannot be found shows one message, and the item keeps the name "Touch".
        var messages = Env.Answering(DialogResult.OK, () => Click("button3_Click"), edit(@"\missing\app", "Gone"));
        Assert.Equal(new[] { "The file could not be found." }, messages);
        Assert.Equal("Touch", item.ItemName);
    }

    [Fact]
    public void ButtonAndMenuSettingsChangeTheCopy()
    {
        Open("a", "b");
        Select("listView2", 1);
        // Index 2 gives the selected second item select_color_3, while the first item keeps
        // default_color. The small-button radio sets SB10, and the checkboxes set both flags and
        // mark the copy modified.
        Control<ImageComboBox.ImageComboBox>("imageComboBox1").SelectedIndex = 2;
        Control<RadioButton>("radioButton_SmallButtonx10").Checked = true;
        Control<CheckBox>("checkBox_AutoClose").Checked = true;
        Control<CheckBox>("checkBox_Startup").Checked = true;

        var items = viewer.FjMenuColl.Cast<CFjMenuItem>().Select(i => i.ItemColor).ToArray();
        Assert.Equal(new[] { CFjMenuItem.FjMenuColors.default_color, CFjMenuItem.FjMenuColors.select_color_3 }, items);
        Assert.Equal(FjMenuCollection.FjMenuCollection.FjMenuStyles.SB10, viewer.FjMenuColl.MenuStyle);
        Assert.True(viewer.FjMenuColl.bAutoClose && viewer.FjMenuColl.bStartup && viewer.FjMenuColl.GetModified());
    }

    [Fact]
    public void OkKeepsTheChangesCancelAsksFirstAndDefaultRestoresTheDefaultMenu()
    {
        Open("a", "b");
        // Refills the lists before each modal show, so every round starts from the current
        // collection.
        Func<DialogResult, Action<Form>, System.Collections.Generic.List<string>> show = (answer, clicks) =>
        {
            viewer.FillMenuItems();
            return Env.Answering(answer, () => viewer.ShowDialog(), clicks);
        };
        bool stayed = false;
        // Cancel (button6) on a modified copy asks first. No keeps the dialog open, and button5
        // then closes it with the changes kept.
        var asked = show(DialogResult.No, form => { Click("button6_Click"); stayed = viewer.Visible; Click("button5_Click"); });
        Assert.True(stayed);
        Assert.Equal(new[] { "Your changes have not been saved. Close without saving them?" }, asked);
        Assert.True(viewer.FjMenuColl.GetModified());

        // Answering Yes to Cancel closes the dialog and clears the modified flag.
        Assert.Single(show(DialogResult.Yes, form => Click("button6_Click")));
        Assert.False(viewer.FjMenuColl.GetModified());

        // Default (button7) answered No leaves a and b. Answered Yes, it loads the three default
        // items and marks the copy modified.
        show(DialogResult.No, form => { Click("button7_Click"); Click("button5_Click"); });
        Assert.Equal(new[] { "a", "b" }, Menu);
        asked = show(DialogResult.Yes, form => Click("button7_Click"));
        Assert.Equal(new[] { "Restore the default menu? Your changes will be lost." }, asked);
        Assert.Equal(new[] { "Mono", "Shell", "Virtual Display" }, Menu);
        Assert.True(viewer.FjMenuColl.GetModified());
    }
}
