/*
 * Checks the plug-in's contract with the loading program. Name joins the account code and id with
 * one character between. PluginForm holds the main window, which Stop disposes. Calling Module1's
 * SERT from the test assembly gives null.
 */
using System.Reflection;
using Obsalin;
using Xunit;

public class PluginTests
{
    [Fact]
    public void NameIsTheCodeOneSeparatorAndTheId()
    {
        string name = Host.Plugin("abc").Name();
        Assert.StartsWith("abc", name);
        Assert.EndsWith("7", name);
        // With code "abc" and id 7, the length is 3 + 1 + 1 = 5.
        Assert.Equal(5, name.Length);
    }

    [Fact]
    public void PluginFormHoldsTheMainWindowThatStopCloses()
    {
        var plugin = Host.Plugin();
        Assert.True(plugin.PluginForm().Controls.Contains(plugin.FrmPlugin));
        plugin.Stop();
        Assert.True(plugin.FrmPlugin.IsDisposed);
    }

    [Fact]
    public void SertAnswersNullToAnotherAssembly()
    {
        var sert = typeof(AppPlugin).Assembly.GetType("Module1").GetMethod("SERT", BindingFlags.Public | BindingFlags.Static);
        Assert.Null(sert.Invoke(null, new object[] { "abc", 5 }));
    }
}
