/*
 * Calls the collection, item, ini, registry and applet-library classes directly, without opening
 * the menu window. Env.Reset runs before each test, so reading falls back to the default XML until
 * a test writes FjMenu1.XML. The tests cover reading and sorting, malformed files, saving with
 * schema validation, reordering, item parsing, culture fallback for ini files, registry reads and
 * the StandIn.cpl library.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using FjMenuCollection;
using FjMenuCommon;
using Microsoft.Win32;
using Xunit;
using Collection = FjMenuCollection.FjMenuCollection;

/// <summary>
/// The rules the program rests on: reading, saving and ordering the menu, reading an item, the ini
/// files, the registry and the applet libraries.
/// </summary>
public class RulesTests
{
    public RulesTests() { Env.Reset(); }

    [Fact]
    public void TheUserMenuIsReadWhenItExistsElseTheDefault()
    {
        // Passing true reads the default menu even while a user file exists, which gives its 3
        // items.
        Assert.Equal(new[] { "Mono", "Shell", "Virtual Display" }, Env.Names(new LoadedMenu(false)));
        Env.WriteMenu("SB10", "mine");
        Assert.Equal(new[] { "mine" }, Env.Names(new LoadedMenu(false)));
        Assert.Equal(3, new LoadedMenu(true).Count);
    }

    [Fact]
    public void ReadingSortsAndRenumbersTheItemsAndDropsABadOne()
    {
        // The items are written out of order, with two at order 2 and one with an unknown colour.
        // Reading drops "bad", sorts a, b, c and renumbers them 1..3.
        var menu = Env.WriteMenuXml("SB17", Env.Item("c", 3, "/bin/sh") + Env.Item("a", 1, "/bin/sh")
            + Env.Item("bad", 2, "/bin/sh", "<Color>purple</Color>") + Env.Item("b", 2, "/bin/sh"));
        Assert.Equal(new[] { "a", "b", "c" }, Env.Names(menu));
        Assert.Equal(new[] { 1, 2, 3 }, menu.Cast<CFjMenuItem>().Select(i => i.ItemOrder));
        Assert.Equal(Collection.FjMenuStyles.SB17, menu.MenuStyle);
    }

    [Fact]
    public void AFileThatIsNotWellFormedGivesAnEmptyMenuAndSaysSo()
    {
        string xml = "<PelvitiaMenu xmlns=\"urn:pelvitiamenu-schema\" AutoClose=\"false\" Startup=\"true\" Style=\"LB10\">"
            + Env.Item("a", 1, "/bin/sh") + "<FjMenuItem><Name>b";
        File.WriteAllText(Env.UserXml, xml);
        Collection menu = null;
        // A truncated file gives one message box and an empty collection, not an exception.
        var shown = Env.Answering(DialogResult.OK, () => menu = new LoadedMenu(false));
        Assert.StartsWith("Reading XML threw the exception", Assert.Single(shown));
        Assert.Empty(menu);
    }

    [Fact]
    public void ASavedMenuValidatesAndReadsBackTheSame()
    {
        var menu = Env.WriteMenu("LB10", "a", "b");
        var item = (CFjMenuItem)menu[1];
        item.ItemColor = CFjMenuItem.FjMenuColors.select_color_5;
        item.ItemParams = "-c exit";
        item.WorkingDir = "/tmp";
        menu.MenuStyle = Collection.FjMenuStyles.SB10;
        menu.bAutoClose = true;
        menu.SetModified(true);
        // SaveXML returns true and clears the modified flag that was set just above.
        Assert.True(menu.SaveXML());
        Assert.False(menu.GetModified());

        // The validating reader counts schema events, and zero means the saved file matches
        // FjMenu.XSD.
        var settings = new XmlReaderSettings { ValidationType = ValidationType.Schema };
        settings.Schemas.Add("urn:pelvitiamenu-schema", Path.Combine(Env.Bin, "FjMenu.XSD"));
        int errors = 0;
        settings.ValidationEventHandler += delegate { errors++; };
        using (var reader = XmlReader.Create(Env.UserXml, settings))
            while (reader.Read()) { }
        Assert.Equal(0, errors);

        var back = new LoadedMenu(false);
        var again = (CFjMenuItem)back[1];
        Assert.Equal(new object[] { "b", CFjMenuItem.FjMenuColors.select_color_5, "-c exit", "/tmp", Collection.FjMenuStyles.SB10, true },
            new object[] { again.ItemName, again.ItemColor, again.ItemParams, again.WorkingDir, back.MenuStyle, back.bAutoClose });
    }

    [Fact]
    public void ReorderMovesAnItemUpOrDownAndRenumbers()
    {
        var menu = Env.WriteMenu("LB10", "a", "b", "c", "d", "e");
        // Moving e (index 4) onto b (index 1) gives a,e,b,c,d. Then moving a down onto menu[2],
        // which is b, puts a after b: e,b,a,c,d. A null item to move returns false.
        menu.ReorderItems((CFjMenuItem)menu[4], (CFjMenuItem)menu[1]);
        Assert.Equal(new[] { "a", "e", "b", "c", "d" }, Env.Names(menu));
        menu.ReorderItems((CFjMenuItem)menu[0], (CFjMenuItem)menu[2]);
        Assert.Equal(new[] { "e", "b", "a", "c", "d" }, Env.Names(menu));
        Assert.Equal(new[] { 1, 2, 3, 4, 5 }, menu.Cast<CFjMenuItem>().Select(i => i.ItemOrder));
        Assert.False(menu.ReorderItems(null, (CFjMenuItem)menu[0]));
    }

    static CFjMenuItem ReadItem(string inner)
    {
        var doc = new XmlDocument();
        doc.LoadXml("<FjMenuItem>" + inner + "</FjMenuItem>");
        var item = new CFjMenuItem();
        // ReadXML is handed a navigator positioned on the FjMenuItem element itself.
        item.ReadXML(doc.CreateNavigator().SelectSingleNode("FjMenuItem"));
        return item;
    }

    [Fact]
    public void AnItemLosesItsQuotesExpandsFoldersAndFallsBackForNameAndIcon()
    {
        Environment.SetEnvironmentVariable("PELVITIA_TOOLS", "/usr/bin");
        // Quotes are stripped, %PELVITIA_TOOLS% is expanded from the variable set just above, and
        // %UserProfile% becomes the user profile folder.
        var item = ReadItem("<Name>\"Touch\"</Name><Application>\"%PELVITIA_TOOLS%/touch\"</Application><WorkingDir>%UserProfile%</WorkingDir>");
        Assert.Equal(new[] { "Touch", "/usr/bin/touch", Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) },
            new[] { item.ItemName, item.ItemApp, item.WorkingDir });

        // With no Name, the file name is used. A missing file still yields a 32-pixel icon and a
        // 16-pixel small icon. An item with no Application element throws NullReferenceException.
        var missing = ReadItem("<Application>/nowhere/tool.exe</Application>");
        Assert.Equal("tool.exe", missing.ItemName);
        Assert.Equal(new[] { 32, 16 }, new[] { missing.ItemIcon.Width, missing.ItemSmallIcon.Width });
        Assert.Throws<NullReferenceException>(() => ReadItem("<Name>x</Name>"));
    }

    [Fact]
    public void AnItemFromAnAppletLibraryTakesTheFileNameAndOpensAsAnAppletLibrary()
    {
        var item = new CFjMenuItem(Path.Combine(Env.Bin, "StandIn.cpl"));
        Assert.Equal("StandIn.cpl", item.ItemName);
        Assert.NotNull(item.ToAppletLibrary());
        Assert.Null(new CFjMenuItem("/bin/sh").ToAppletLibrary());
    }

    [Fact]
    public void IniFilesFallBackToEnglish()
    {
        CultureInfo culture = Thread.CurrentThread.CurrentCulture;
        try
        {
            // Under fr-FR the lookup still ends in the EnglishUnitedStates folder. The culture is
            // thread state, so the finally block restores it.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("fr-FR");
            string path = IniFile.FindIniFilePath(@"\AppletEngine.ini");
            Assert.EndsWith(@"\Language\EnglishUnitedStates\AppletEngine.ini", path);
            var ini = new IniFile(@"\AppletEngine.ini");
            Assert.Equal("Pelvitia Menu", ini.IniReadValue("PelvitiaEdit_Form", "PelvitiaMenuTitle"));
        }
        finally
        {
            Thread.CurrentThread.CurrentCulture = culture;
        }
    }

    [Fact]
    public void TheRegistryReadsTextAndNullForAMissingValueOrKey()
    {
        // Writing the int 7 reads back as the text "7". A missing key reads null and has 0
        // subkeys, and the test key is removed afterwards.
        var reg = new ModifyRegistry { SubKey = @"Software\Pelvitia\Tests" };
        Assert.True(reg.Write("Number", 7));
        Assert.Equal("7", reg.Read("Number"));
        Assert.Null(new ModifyRegistry { SubKey = @"Software\Pelvitia\NoSuchKey" }.Read("Number"));
        Assert.Equal(0, new ModifyRegistry { SubKey = @"Software\Pelvitia\NoSuchKey" }.SubKeyCount());
        Registry.LocalMachine.DeleteSubKeyTree(@"Software\Pelvitia\Tests");
    }

    [Fact]
    public void AnAppletLibraryListsItsAppletsAndRefusesOtherFiles()
    {
        // Uses the desktop window as the owner handle, and the library lists two applets with 16-
        // and 32-pixel images.
        var library = new AppletLibrary(Path.Combine(Env.Bin, "StandIn.cpl"), Win32.GetDesktopWindow());
        var applets = library.Applets.Cast<Applet>().ToArray();
        Assert.Equal(new[] { "Stand-in Display", "Stand-in Sound" }, applets.Select(a => a.Name));
        Assert.Equal("Changes the stand-in sound settings", applets[1].Description);
        Assert.Equal(new[] { 16, 32 }, new[] { applets[0].SmallImage.Width, applets[0].LargeImage.Width });
        applets[0].Open();
        ((DisposableObject)library).Dispose();

        // A schema file and a shared library are both refused, and an empty folder string yields
        // no libraries.
        Assert.ThrowsAny<Exception>(() => new AppletLibrary(Path.Combine(Env.Bin, "FjMenu.XSD"), IntPtr.Zero));
        Assert.ThrowsAny<Exception>(() => new AppletLibrary(Path.Combine(Env.Bin, "libuser32.so"), IntPtr.Zero));
        Assert.Empty(new AppletEngine.AppletEngine().FindAppletLibraries(""));
    }
}
