// Example host: does the loading program's part for one account. It builds the plug-in with a menu
// form as frmMenu, shows its template form with Name() in the title, and has buttons for Start,
// Stop and Reset count, with the session's counters beside them.
// Start: Example.exe [site base address]
using System;
using System.Drawing;
using System.Windows.Forms;
using Obsalin;

static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        var menu = new Form { Text = "Menu", ClientSize = new Size(420, 80), StartPosition = FormStartPosition.Manual, Location = new Point(0, 0) };
        var plugin = new AppPlugin(new Account { Id = 1, Code = "demo", Name = "Demo account" }, menu);
        if (args.Length > 0) plugin.FrmPlugin.Session.Cfg.SiteUrl = args[0];

        var counters = new Label { Location = new Point(12, 50), AutoSize = true };
        var buttons = new (string, Action)[] { ("Start", () => plugin.Start()), ("Stop", plugin.Stop), ("Reset count", plugin.ResetCount) };
        for (int i = 0; i < buttons.Length; i++)
        {
            var (text, action) = buttons[i];
            var button = new Button { Text = text, Location = new Point(12 + i * 100, 12), Width = 90 };
            button.Click += (s, e) => action();
            menu.Controls.Add(button);
        }
        menu.Controls.Add(counters);
        var timer = new Timer { Interval = 500, Enabled = true };
        timer.Tick += (s, e) => counters.Text = $"Inserted {plugin.FrmPlugin.Session.JmlInsert}, updated {plugin.FrmPlugin.Session.JmlUpdate}, ignored {plugin.FrmPlugin.Session.JmlIgnored}";

        var template = plugin.PluginForm();
        template.Text = plugin.Name();
        template.StartPosition = FormStartPosition.Manual;
        template.Location = new Point(0, 130);
        menu.Shown += (s, e) => template.Show(menu);
        Application.Run(menu);
    }
}
