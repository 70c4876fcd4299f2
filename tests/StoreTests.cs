/*
 * Tests lead-saving counters and CSV export. The first test runs a plugin over a listings file
 * three times and tracks the insert, update and ignore counts. It then resets the counts and
 * reloads the session to check that the zeros were saved. The second test checks the layout and
 * quoting of exported rows.
 */
using System;
using System.IO;
using Obsalin.Data.Models;
using Xunit;

public class StoreTests
{
    [Fact]
    public void SavedLeadsCountAsInsertedIgnoredAndUpdatedUntilResetCount()
    {
        string listings = Host.Listings("1:Ann:0501", "2:Bob:0502");
        var plugin = Host.RunPlugin(listings, 10);
        var session = plugin.FrmPlugin.Session;
        // A fresh Guid gives a list name no earlier run has used, so the first pass counts both
        // leads as inserted.
        Host.Find(plugin.FrmPlugin, "SaveToList").Text = Guid.NewGuid().ToString();
        Host.Click(plugin.FrmPlugin, "BtnAddList");
        Host.RunToEnd(plugin);
        Assert.Equal((2, 0, 0), (session.JmlInsert, session.JmlUpdate, session.JmlIgnored));
        Host.RunToEnd(plugin);
        // On the second pass both leads are unchanged, so the ignored count goes from 0 to 2.
        Assert.Equal((2, 0, 2), (session.JmlInsert, session.JmlUpdate, session.JmlIgnored));
        // Changing Bob's phone makes the third pass count one update and one more ignored lead:
        // (2, 1, 3).
        File.WriteAllText(listings, File.ReadAllText(listings).Replace("0502", "0599"));
        Host.RunToEnd(plugin);
        Assert.Equal((2, 1, 3), (session.JmlInsert, session.JmlUpdate, session.JmlIgnored));

        plugin.ResetCount();
        var saved = Host.Plugin(session.Code).FrmPlugin.Session;
        Assert.Equal((0, 0, 0), (saved.JmlInsert, saved.JmlUpdate, saved.JmlIgnored));
    }

    [Fact]
    public void ExportWritesAHeaderThenARowALead()
    {
        var window = Host.Plugin().FrmPlugin;
        window.Result.Datas.Add(new Lead { Id = "1", Name = "Ann \"A\", Lee", Phone = "0501", Url = "u1" });
        window.Result.Datas.Add(new Lead { Id = "2", Name = "Bob", Phone = "", Url = "u2" });
        string file = Path.GetTempFileName();
        window.ExportToCsv(file);
        // The header is unquoted, and every field is quoted with inner quotes doubled. An empty
        // phone becomes "".
        Assert.Equal(new[] { "Id,Name,Phone,Url", "\"1\",\"Ann \"\"A\"\", Lee\",\"0501\",\"u1\"", "\"2\",\"Bob\",\"\",\"u2\"" }, File.ReadAllLines(file));
    }
}
