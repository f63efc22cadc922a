/*
 * Opens the FjMenu.MainMenu window over menus that Env writes, then calls its private handlers
 * through Env.Call and reads its tile panels and collection through reflected fields. The
 * constructor calls Env.Reset, so no FjMenu1.XML exists until a test writes one, and Dispose
 * releases whatever window Open created. Results are checked against the tile contents, the saved
 * XML, registry values and the texts of the message boxes.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FjMenu;
using FjMenuCollection;
using Microsoft.Win32;
using Xunit;
using MainMenu = FjMenu.MainMenu;
using Styles = FjMenuCollection.FjMenuCollection.FjMenuStyles;

/// <summary>
/// The menu window (FjMenu.exe): start, launch, paging, views, drag and drop, close, settings.
/// </summary>
public class MenuTests : IDisposable
{
    /// <summary>
    /// Stays null when a test never calls Open, which is why Dispose checks it first.
    /// </summary>
    MainMenu menu;

    public MenuTests() { Env.Reset(); }

    public void Dispose()
    {
        if (menu != null)
            menu.Dispose();
    }

    MainMenu Open()
    {
        menu = new MainMenu();
        return menu;
    }

    /// <summary>
    /// Reads the window's MenuItems panel array. Tile returns null for a panel with no item, which
    /// is how the paging test sees the tiles past the last item.
    /// </summary>
    FjMenuItemPanel[] Tiles { get { return Env.Get<FjMenuItemPanel[]>(menu, "MenuItems"); } }
    FjMenuCollection.FjMenuCollection Items { get { return Env.Get<FjMenuCollection.FjMenuCollection>(menu, "FjMenuColl"); } }
    string Tile(int i) { return Tiles[i].MenuItem == null ? null : Tiles[i].MenuItem.ItemName; }

    /// <summary>
    /// Main is static and non-public, so it is found with the NonPublic flag and invoked with the
    /// single argument "FnFn".
    /// </summary>
    static void RunMain()
    {
        typeof(MainMenu).Assembly.GetType("FjMenu.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic)
            .Invoke(null, new object[] { new[] { "FnFn" } });
    }

    [Fact]
    public void FnFnStartShowsTheDefaultMenuOnlyWhenTheHotKeyIsEnabled()
    {
        // The flag starts at false so that each RunMain shows whether Main turned it on.
        FjMenuCommon.Win32.bFnFnState = false;
        using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\Pelvitia\Display Controls"))
        {
            // With FnFnState absent, and then set to 1, Main leaves the flag false. Only the value
            // 0 turns it on, as the third run shows.
            key.DeleteValue("FnFnState", false);
            RunMain();
            Assert.False(FjMenuCommon.Win32.bFnFnState);
            key.SetValue("FnFnState", 1);
            RunMain();
            Assert.False(FjMenuCommon.Win32.bFnFnState);

            key.SetValue("FnFnState", 0);
            // Sets a collection read with no user file, so the window shows the three default
            // items.
            FjMenuCollection.FjMenuCollection.PelvitiaMenu = new LoadedMenu(false);
            string shown = null;
            // The handler records the window title and item names, then closes the window so that
            // Main can return.
            Env.Answering(DialogResult.OK, RunMain, form =>
            {
                var main = (MainMenu)form;
                shown = main.Text + ": " + string.Join(",", Env.Names(Env.Get<FjMenuCollection.FjMenuCollection>(main, "FjMenuColl")));
                main.Close();
            });
            Assert.True(FjMenuCommon.Win32.bFnFnState);
            Assert.Equal("Pelvitia Menu: Mono,Shell,Virtual Display", shown);
            // The user file exists after the run, although Env.Reset deleted it, so this start
            // path writes the menu out.
            Assert.True(File.Exists(Env.UserXml));
        }
    }

    [Fact]
    public void ClickingATileLaunchesItsProgramAndAFailureIsShown()
    {
        // /usr/bin/touch creates this marker file. The loop polls up to 50 × 100 ms (5 s) because
        // the test does not wait for the launched process.
        string marker = Path.Combine(Env.Home, "launched");
        File.Delete(marker);
        Env.WriteMenuXml("LB10", Env.Item("Touch", 1, "/usr/bin/touch", "<Params>" + marker + "</Params><Color>default_color</Color>")
            + Env.Item("Missing", 2, "/nonexistent/app"));
        Open();

        Env.Call(Tiles[0], "OnClick", EventArgs.Empty);
        for (int i = 0; i < 50 && !File.Exists(marker); i++)
            Thread.Sleep(100);
        Assert.True(File.Exists(marker));

        // A failed launch shows exactly one message, and it starts with the application path and a
        // colon.
        var shown = Env.Answering(DialogResult.OK, () => Env.Call(Tiles[1], "OnClick", EventArgs.Empty));
        Assert.StartsWith("/nonexistent/app:", Assert.Single(shown));
    }

    [Fact]
    public void NextAndPrevTurnPagesOfTenOrSeventeenAndStopAtTheLastItem()
    {
        // With 20 items (i0..i19) in LB10 there are ten tiles per page. DragEnter on Next turns
        // the page just like a click, and a further click stays on i10 because that is the last
        // page. Prev behaves the same way in reverse.
        Env.WriteMenu("LB10", Enumerable.Range(0, 20).Select(i => "i" + i).ToArray());
        Open();
        Env.Call(menu, "lnk_Next_DragEnter", null, null);
        Assert.Equal(new[] { "i10", "i19" }, new[] { Tile(0), Tile(9) });
        Env.Call(menu, "lnk_Next_Click", null, EventArgs.Empty);
        Assert.Equal("i10", Tile(0));
        Env.Call(menu, "lnk_Prev_DragEnter", null, null);
        Assert.Equal("i0", Tile(0));
        Env.Call(menu, "lnk_Prev_Click", null, EventArgs.Empty);
        Assert.Equal("i0", Tile(0));

        // In SB17, seventeen tiles show i0..i16. The first Next shows i17..i19 (3 items), and the
        // second click changes nothing, so Tile(3) is empty.
        Env.Call(menu, "ChangeView", Styles.SB17);
        Assert.Equal(new[] { "i0", "i16" }, new[] { Tile(0), Tile(16) });
        Env.Call(menu, "lnk_Next_Click", null, EventArgs.Empty);
        Env.Call(menu, "lnk_Next_Click", null, EventArgs.Empty);
        Assert.Equal(new[] { "i17", "i19", null }, new[] { Tile(0), Tile(2), Tile(3) });
    }

    [Fact]
    public void ChangeViewCyclesTheThreeStylesAndTheStyleIsSaved()
    {
        Env.WriteMenuXml("LB10", Env.Item("a", 1, "/bin/sh") + Env.Item("b", 2, "/bin/sh", "<Color>select_color_2</Color>"));
        Open();
        // Each click moves LB10→SB17→SB10→LB10. Each entry records the style, window height, tile
        // height, whether the 17th tile is visible, and a pixel of tile 1, which has
        // select_color_2. SB17 and LB10 share a height of 562, and only SB17 shows tile 16.
        var seen = new[] { Styles.SB17, Styles.SB10, Styles.LB10 }.Select(expected =>
        {
            Env.Call(menu, "link_ViewChg_Click", null, EventArgs.Empty);
            var tile = (System.Drawing.Bitmap)Tiles[1].BackgroundImage;
            return Items.MenuStyle + " " + menu.Height + " " + Tiles[1].Size.Height + " " + Tiles[16].Visible + " " + tile.GetPixel(1, 1).Name;
        }).ToArray();
        Assert.Equal(new[] { "SB17 562 26 True ff4b8bf2", "SB10 373 26 False ff4b8bf2", "LB10 562 45 False ff4b8bf2" }, seen);
        // Tile 0 keeps default_color, and its pixel differs from that of the select_color_2 tile.
        Assert.Equal("ffd8dce6", ((System.Drawing.Bitmap)Tiles[0].BackgroundImage).GetPixel(1, 1).Name);

        // One more click moves to SB17, and closing then writes that style into FjMenu1.XML.
        Env.Call(menu, "link_ViewChg_Click", null, EventArgs.Empty);
        Env.Call(menu, "link_Close_Click", null, EventArgs.Empty);
        Assert.Contains("Style=\"SB17\"", File.ReadAllText(Env.UserXml));
    }

    [Fact]
    public void DroppingATileReordersAndDroppingAFileAddsItBeforeTheTile()
    {
        Env.WriteMenu("LB10", "a", "b", "c");
        Open();
        var c = (CFjMenuItem)Items[2];
        // A DataObject carrying the item itself moves it: c dropped on tile 0 becomes the first
        // item, and the tiles follow.
        Env.Call(menu, "pnl_MenuItems_DragDrop", Tiles[0], new DragEventArgs(new DataObject(c), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move));
        Assert.Equal(new[] { "c", "a", "b" }, Env.Names(Items));
        Assert.Equal("c", Tile(0));

        string file = Path.Combine(Env.Bin, "FjBtnSta.exe");
        // The drop holds a file and a folder, but only the file is added. It goes in before the
        // tile it landed on ("a"), and the orders are renumbered 1..4.
        var files = new DataObject(DataFormats.FileDrop, new[] { file, Env.Home });
        Env.Call(menu, "pnl_MenuItems_DragDrop", Tiles[1], new DragEventArgs(files, 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move));
        Assert.Equal(new[] { "c", "FjBtnSta.exe", "a", "b" }, Env.Names(Items));
        Assert.Equal(new[] { 1, 2, 3, 4 }, Items.Cast<CFjMenuItem>().Select(i => i.ItemOrder));
        Assert.Equal(file, Tiles[1].MenuItem.ItemApp);
    }

    [Fact]
    public void CloseSavesTheMenuAndTheStartupFlagAndTheTrayIconTogglesTheMenu()
    {
        // bStartup is set on the collection before the window is built from it.
        Env.WriteMenu("LB10", "a").bStartup = true;
        Open();
        // The first tray click hides the window and the second shows it again.
        Env.Call(menu, "notifyIcon_Click", null, EventArgs.Empty);
        Assert.False(menu.Visible);
        Env.Call(menu, "notifyIcon_Click", null, EventArgs.Empty);
        Assert.True(menu.Visible);

        // Deleting the file and zeroing the registry value lets the checks below prove that Close
        // wrote both the menu and the startup flag.
        File.Delete(Env.UserXml);
        Registry.SetValue(Env.DisplayControls, "Launch FjMenu On Startup", 0);
        Env.Call(menu, "link_Close_Click", null, EventArgs.Empty);
        Assert.False(menu.Visible);
        Assert.Contains("Startup=\"true\"", File.ReadAllText(Env.UserXml));
        Assert.Equal(1, Registry.GetValue(Env.DisplayControls, "Launch FjMenu On Startup", null));

        menu.Show();
        File.Delete(Env.UserXml);
        // With bAutoClose false, losing focus neither hides nor saves. With true, it does both.
        Env.Call(menu, "OnDeactivate", EventArgs.Empty);
        Assert.True(menu.Visible && !File.Exists(Env.UserXml));
        Items.bAutoClose = true;
        Env.Call(menu, "OnDeactivate", EventArgs.Empty);
        Assert.True(!menu.Visible && File.Exists(Env.UserXml));
    }

    [Fact]
    public void AReadOnlyDefaultMenuIsNeverSavedOrEdited()
    {
        // The default file is made read-only with no user file present. The settings label must
        // then be hidden and closing must write nothing. The finally block restores the attribute
        // because the other tests read the same file.
        File.SetAttributes(Env.DefaultXml, FileAttributes.ReadOnly);
        try
        {
            FjMenuCollection.FjMenuCollection.PelvitiaMenu = new LoadedMenu(false);
            Open();
            Assert.False(Env.Get<Control>(menu, "lbl_MnuSettings").Visible);
            Env.Call(menu, "link_Close_Click", null, EventArgs.Empty);
            Assert.False(File.Exists(Env.UserXml));
        }
        finally
        {
            File.SetAttributes(Env.DefaultXml, FileAttributes.Normal);
        }
    }

    [Fact]
    public void MenuSettingsOkAppliesTheEditedCopyAndCancelLeavesTheMenu()
    {
        Env.WriteMenu("LB10", "a", "b", "c");
        Open();
        int images = 0;
        // Records the dialog's image count, selects its first row, and clicks button2, which
        // removes that item from the dialog's copy.
        Action<Form> removeFirst = form =>
        {
            var viewer = (AppletEngine.AppletViewerWindow)form;
            images = Env.Get<ImageList>(viewer, "MenuimageList").Images.Count;
            viewer.listView1.Items[0].Selected = true;
            Env.Call(viewer, "button2_Click", null, EventArgs.Empty);
        };
        // button6 after a removal asks one question, and even answered Yes it leaves the window's
        // items as they were.
        var asked = Env.Answering(DialogResult.Yes, () => Env.Call(menu, "lbl_MnuSettings_Click", null, EventArgs.Empty),
            form => { removeFirst(form); Env.Call(form, "button6_Click", null, EventArgs.Empty); });
        Assert.Single(asked);
        Assert.Equal(new[] { "a", "b", "c" }, Env.Names(Items));

        // button5 applies the edited copy: "a" is gone from the menu and from tile 0.
        Env.Answering(DialogResult.Yes, () => Env.Call(menu, "lbl_MnuSettings_Click", null, EventArgs.Empty),
            form => { removeFirst(form); Env.Call(form, "button5_Click", null, EventArgs.Empty); });
        // Three images were in the dialog before the removal, one for each item.
        Assert.Equal(3, images);
        Assert.Equal(new[] { "b", "c" }, Env.Names(Items));
        Assert.Equal("b", Tile(0));
    }
}
