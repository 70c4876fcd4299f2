/*
 * Test helpers that host the plug-in as the loading program does. Each test builds a plug-in for a
 * fresh or given account code and may point it at a local listing site on a free port, with every
 * wait set to 0. The helpers then drive its controls by name and pump the message loop until a
 * condition holds or 30 seconds pass. Parallel test runs are turned off for the whole assembly.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Obsalin;
using Obsalin.Site;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Joins the plug-in as the loading program does, and drives its windows.</summary>
static class Host
{
    public static AppPlugin Plugin(string code = null)
    {
        // Set before the forms are built, so that awaited work resumes on this thread, where
        // DoEvents in Until can run it.
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        // A new GUID code gives each call its own account. The resume test passes an earlier code
        // instead, to reopen that account's session.
        var plugin = new AppPlugin(new Account { Id = 7, Code = code ?? Guid.NewGuid().ToString("N"), Name = "Test" }, new Form());
        plugin.PluginForm().Show();
        // Processes the messages queued by showing the form before the caller touches the plug-in.
        Application.DoEvents();
        return plugin;
    }

    /// <summary>A plug-in pointed at a site stand-in that serves these listings three a page, all intervals 0.</summary>
    public static AppPlugin RunPlugin(string listingsFile, int limit)
    {
        var plugin = Plugin();
        var cfg = plugin.FrmPlugin.Session.Cfg;
        cfg.SiteUrl = Site(listingsFile);
        // Cleared so that no lead is dropped for how its phone begins; the empty value keeps both
        // 0501 and 0601 in the phone filter test.
        cfg.FilterPhoneInitial = "";
        cfg.IntervalListMin = cfg.IntervalListMax = cfg.IntervalNextPageMin = cfg.IntervalNextPageMax = 0;
        cfg.IntervalDetailMin = cfg.IntervalDetailMax = 0;
        Find(plugin.FrmPlugin, "Category").Text = "flats";
        Find(plugin.FrmPlugin, "LimitResults").Text = limit.ToString();
        return plugin;
    }

    /// <summary>Writes listings of category flats, "id:agent:phone" each, to a file.</summary>
    public static string Listings(params string[] listings)
    {
        string file = Path.GetTempFileName();
        // For example, "1:Ann:0501" becomes {Id:'1',Category:'flats',Agent:'Ann',Phone:'0501'},
        // which Json.NET reads despite the single quotes. "1:Ann:" gives an empty phone.
        File.WriteAllText(file, "[" + string.Join(",", listings.Select(l => l.Split(':')).Select(l => $"{{Id:'{l[0]}',Category:'flats',Agent:'{l[1]}',Phone:'{l[2]}'}}")) + "]");
        return file;
    }

    static string Site(string listingsFile)
    {
        // Port 0 lets the system pick a free port, which is released and then handed to the site.
        var free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        int port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        var site = new ListingSite(listingsFile, port, 3);
        site.Start();
        return site.Url;
    }

    public static Control Find(Control form, string name)
    {
        // Searches all nested controls. Single throws unless exactly one control has the name.
        return form.Controls.Find(name, true).Single();
    }

    public static void Click(Control form, string name)
    {
        ((Button)Find(form, name)).PerformClick();
    }

    public static void Until(Func<bool> done)
    {
        // Gives up after 30 seconds, and the assertion below then fails the test if the condition
        // still does not hold.
        var end = DateTime.Now.AddSeconds(30);
        while (!done() && DateTime.Now < end)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
        Assert.True(done());
    }

    public static void RunToEnd(AppPlugin plugin)
    {
        plugin.Start();
        // Done means the session is not processing and LastProcess is empty; the resume test waits
        // on the same empty LastProcess.
        Until(() => !plugin.FrmPlugin.Session.IsProcessing && plugin.FrmPlugin.Session.LastProcess == "");
    }

    /// <summary>Clicks the main window's options button and works the settings dialog it opens.</summary>
    public static void Options(AppPlugin plugin, Action<Form> work)
    {
        Exception error = null;
        // The work runs from a tick that polls every 100 ms for the last visible settings dialog,
        // so it can reach a dialog opened during the click below.
        var timer = new System.Windows.Forms.Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            var dialog = Application.OpenForms.OfType<FrmBayutComSetting>().LastOrDefault(f => f.Visible);
            if (dialog == null) return;
            timer.Stop();
            try { work(dialog); }
            catch (Exception ex)
            {
                error = ex;
                // Closing the dialog keeps it from waiting on a work step that has already failed;
                // the error is rethrown after the click returns.
                dialog.Close();
            }
        };
        timer.Start();
        Click(plugin.FrmPlugin, "BtnOtherOptions");
        // Only an error caught before Click returned reaches the test here.
        if (error != null) throw error;
    }
}
