/*
 * Runs the plug-in end to end against the local listing site, which shows three listings a page.
 * The tests check the leads it keeps under the result limit, the phone filters and a URL blocked
 * in the settings dialog. They also check resuming a cut-off run in a new window and stopping a
 * run from the process button.
 */
using System.Linq;
using Xunit;

public class RunTests
{
    [Fact]
    public void RunOverTwoListPagesStopsAtTheLimitAndEndsIdle()
    {
        // Five listings with a limit of 4: page 1 gives listings 1 to 3 and page 2 gives listing
        // 4, where the limit ends the run, so the last page reached is 2.
        var plugin = Host.RunPlugin(Host.Listings("1:Ann:0501", "2:Bob:0502", "3:Cy:0503", "4:Di:0504", "5:Ed:0505"), 4);
        Host.RunToEnd(plugin);
        var window = plugin.FrmPlugin;
        Assert.Equal(new[] { "1 Ann 0501", "2 Bob 0502", "3 Cy 0503", "4 Di 0504" }, window.Result.Datas.Select(l => $"{l.Id} {l.Name} {l.Phone}"));
        Assert.Equal(2, window.Session.Page);
        Assert.Equal("Start", Host.Find(window, "BtnProses").Text);
        Assert.True(Host.Find(window, "BtnExportToExcel").Visible);
        Assert.True(Host.Find(window, "Category").Enabled);
    }

    [Theory]
    [InlineData(true, "", "2 3")]
    [InlineData(false, "050", "2")]
    public void PhoneFiltersDropLeads(bool onlyWithPhone, string phoneInitial, string kept)
    {
        // With only-with-phone set, Ann's empty phone is dropped. With initial 050, Cy's 0601 is
        // dropped, and so is Ann, whose empty phone does not begin with 050.
        var plugin = Host.RunPlugin(Host.Listings("1:Ann:", "2:Bob:0501", "3:Cy:0601"), 10);
        plugin.FrmPlugin.Session.Cfg.IsSaveOnlyHasPhone = onlyWithPhone;
        plugin.FrmPlugin.Session.Cfg.FilterPhoneInitial = phoneInitial;
        Host.RunToEnd(plugin);
        Assert.Equal(kept, string.Join(" ", plugin.FrmPlugin.Result.Datas.Select(l => l.Id)));
    }

    [Fact]
    public void ABlockedPatternFromTheOptionsKeepsItsListingOut()
    {
        var plugin = Host.RunPlugin(Host.Listings("1:Ann:0501", "2:Bob:0502", "3:Cy:0503"), 10);
        Host.Options(plugin, dialog =>
        {
            // The '*' covers everything before details-2.html, so only listing 2's detail page is
            // refused, and a log entry names it.
            Host.Find(dialog, "FilterUrls").Text = "*details-2.html";
            Host.Click(dialog, "btnOK");
        });
        Host.RunToEnd(plugin);
        Assert.Equal("1 3", string.Join(" ", plugin.FrmPlugin.Result.Datas.Select(l => l.Id)));
        Assert.Contains(plugin.FrmPlugin.Session.Logs, l => l.Message.Contains("details-2"));
    }

    /// <summary>A run over three listings, a second between detail pages, once its first lead is kept.</summary>
    static Obsalin.AppPlugin StartedWithOneLeadOfThree()
    {
        var plugin = Host.RunPlugin(Host.Listings("1:Ann:0501", "2:Bob:0502", "3:Cy:0503"), 10);
        // A one-second wait between detail pages leaves time to stop the run after the first lead
        // and before the other two are fetched.
        plugin.FrmPlugin.Session.Cfg.IntervalDetailMin = plugin.FrmPlugin.Session.Cfg.IntervalDetailMax = 1;
        plugin.Start();
        Host.Until(() => plugin.FrmPlugin.Result.Datas.Count == 1);
        return plugin;
    }

    [Fact]
    public void ARunCutOffResumesInTheNextWindowAndFinishes()
    {
        var plugin = StartedWithOneLeadOfThree();
        plugin.Stop();
        // The two unfetched listings stay as targets and LastProcess stays non-empty. A new
        // plug-in for the same code picks the run up without Start being called.
        Assert.Equal(2, plugin.FrmPlugin.Session.Targets.Count);
        Assert.NotEqual("", plugin.FrmPlugin.Session.LastProcess);

        var next = Host.Plugin(plugin.FrmPlugin.Session.Code);
        Host.Until(() => next.FrmPlugin.Session.LastProcess == "");
        // The resumed window's result holds the lead kept before stopping as well as the two
        // fetched afterwards.
        Assert.Equal("1 2 3", string.Join(" ", next.FrmPlugin.Result.Datas.Select(l => l.Id)));
        Assert.Empty(next.FrmPlugin.Session.Targets);
    }

    [Fact]
    public void StoppingMidRunReturnsTheWindowToIdle()
    {
        var plugin = StartedWithOneLeadOfThree();
        // The process button stops the run that is going on.
        Host.Click(plugin.FrmPlugin, "BtnProses");
        Host.Until(() => Host.Find(plugin.FrmPlugin, "Category").Enabled);
        Assert.Equal("", plugin.FrmPlugin.Session.LastProcess);
        Assert.Equal("Start", Host.Find(plugin.FrmPlugin, "BtnProses").Text);
        // Only the lead kept before stopping remains.
        Assert.Single(plugin.FrmPlugin.Result.Datas);
    }
}
