/*
 * Tests for the settings dialog, driven through Host helpers. The first test fills fields, clicks
 * OK, then opens the dialog again on a plugin rebuilt from the same session code to see which
 * values were kept. The second checks that Reset refills the fields and that some fields write
 * into the session at once. The third captures console output to check how a non-numeric interval
 * is reported.
 */
using System;
using System.IO;
using Obsalin;
using Xunit;

public class SettingsTests
{
    [Fact]
    public void OkKeepsValuesThatAWindowBuiltAgainShows()
    {
        var plugin = Host.Plugin();
        Host.Options(plugin, dialog =>
        {
            Host.Find(dialog, "Password").Text = "secret";
            // The field is left blank, yet the assertion below expects 3, so an empty interval is
            // not saved as zero.
            Host.Find(dialog, "IntervalListMin").Text = "";
            Host.Find(dialog, "IntervalDetailMax").Text = "9";
            // The trailing pipe is expected to be dropped, leaving "*ads*".
            Host.Find(dialog, "FilterUrls").Text = "*ads*|";
            Host.Click(dialog, "btnOK");
        });
        var cfg = plugin.FrmPlugin.Session.Cfg;
        Assert.Equal(3, cfg.IntervalListMin);
        Assert.Equal(9, cfg.IntervalDetailMax);
        Assert.Equal("*ads*", cfg.FilterUrls);
        // The stored password differs from the typed text, yet the reopened dialog shows "secret",
        // so the dialog turns the stored form back into the plain text.
        Assert.NotEqual("secret", cfg.Password);

        // A new plugin built from the session code reads the saved settings, not the first
        // window's state.
        Host.Options(Host.Plugin(plugin.FrmPlugin.Session.Code), dialog =>
        {
            Assert.Equal("secret", Host.Find(dialog, "Password").Text);
            Assert.Equal("9", Host.Find(dialog, "IntervalDetailMax").Text);
            Host.Click(dialog, "btnOK");
        });
    }

    [Fact]
    public void ResetFillsTheDefaultsAndFieldsUpdateTheSessionAtOnce()
    {
        // These non-default values let the test tell apart what Reset changes in the session from
        // what it leaves alone.
        var session = new AppSession("c", "n", new AppSettings { IntervalListMax = 20, FilterPhoneInitial = "" });
        var dialog = new FrmBayutComSetting(session);
        dialog.Show();
        Host.Click(dialog, "BtnReset");
        Assert.Equal("5", Host.Find(dialog, "IntervalListMax").Text);
        Assert.Equal(new AppSettings().FilterPhoneInitial, session.Cfg.FilterPhoneInitial);
        Assert.Equal(0, ((System.Windows.Forms.ComboBox)Host.Find(dialog, "PhoneFormat")).SelectedIndex);
        ((System.Windows.Forms.CheckBox)Host.Find(dialog, "IsSaveOnlyHasPhone")).Checked = true;
        Assert.True(session.Cfg.IsSaveOnlyHasPhone);
        // The text box shows 5 after Reset, but the session still holds 20, unlike the filter and
        // the checkbox.
        Assert.Equal(20, session.Cfg.IntervalListMax);
    }

    [Fact]
    public void AnIntervalThatIsNotANumberReachesDebugWithItsStep()
    {
        var session = new AppSession("c", "n", new AppSettings());
        var dialog = new FrmBayutComSetting(session);
        dialog.Show();
        Host.Find(dialog, "IntervalNextPageMax").Text = "soon";
        var output = new StringWriter();
        var console = Console.Out;
        // Console output is redirected to capture the error report and restored before the
        // assertions run.
        Console.SetOut(output);
        Host.Click(dialog, "btnOK");
        Console.SetOut(console);
        Assert.Contains("at 3", output.ToString());
        Assert.Contains("btnOK_Click", output.ToString());
    }
}
