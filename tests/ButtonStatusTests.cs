/*
 * Drives the button-status program through reflection. Toggle builds a new FjBtnSta.FjButtonStatus
 * for each call, runs its confirmation method while Env.Answering replies to the message boxes,
 * and returns the texts shown. The tests then read DisableGrpBtns back from the registry.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

/// <summary>
/// FjBtnSta.exe: asks to enable or disable the button group and flips DisableGrpBtns on Yes.
/// </summary>
public class ButtonStatusTests
{
    const string Key = @"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Services\FjBtnDrv\Parameters\General";
    /// <summary>
    /// The type is looked up by its full name in the built executable next to the test assembly,
    /// and it is loaded once for the whole class.
    /// </summary>
    static readonly Type Program = Assembly.LoadFrom(System.IO.Path.Combine(Env.Bin, "FjBtnSta.exe")).GetType("FjBtnSta.FjButtonStatus");

    static System.Collections.Generic.List<string> Toggle(DialogResult answer)
    {
        // The true argument lets CreateInstance use a non-public parameterless constructor.
        object status = Activator.CreateInstance(Program, true);
        return Env.Answering(answer, () => Env.Call(status, "ConfirmAndToggleButtonStatus"));
    }

    [Fact]
    public void YesFlipsTheValueAndConfirmsNoLeavesIt()
    {
        // The value starts as the string "0", but the checks below compare it with boxed ints, so
        // the Yes path must store an integer value.
        Registry.SetValue(Key, "DisableGrpBtns", "0");
        Assert.Equal(new[] { "The tablet buttons are enabled. Do you want to disable them?", "The tablet buttons are now disabled." }, Toggle(DialogResult.Yes));
        Assert.Equal(1, Registry.GetValue(Key, "DisableGrpBtns", null));

        // Answering No shows only the question, with no confirmation after it, and leaves the
        // value at 1.
        Assert.Equal(new[] { "The tablet buttons are disabled. Do you want to enable them?" }, Toggle(DialogResult.No));
        Assert.Equal(1, Registry.GetValue(Key, "DisableGrpBtns", null));

        // The two texts are the question and the confirmation, and the value goes from 1 back to
        // 0.
        Assert.Equal(2, Toggle(DialogResult.Yes).Count);
        Assert.Equal(0, Registry.GetValue(Key, "DisableGrpBtns", null));
    }

    [Fact]
    public void AMissingOrNonNumericValueEndsTheProgramWithoutAChange()
    {
        MethodInfo main = Program.GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
        using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\FjBtnDrv\Parameters\General"))
        {
            // With false, DeleteValue does not throw when the value is already absent.
            key.DeleteValue("DisableGrpBtns", false);
            // An empty list means Main returned without opening any message box.
            Assert.Empty(Env.Answering(DialogResult.Yes, () => main.Invoke(null, null)));
            Assert.Null(key.GetValue("DisableGrpBtns"));

            key.SetValue("DisableGrpBtns", "off");
            Assert.Empty(Env.Answering(DialogResult.Yes, () => main.Invoke(null, null)));
            Assert.Equal("off", key.GetValue("DisableGrpBtns"));
        }
    }
}
