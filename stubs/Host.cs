// Stand-in for the loading program's side of the plug-in: the plug-in contract, the account, the
// template form that holds the plug-in's main window, the app services and the data models.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Obsalin
{
    public interface IPlugin2
    {
        string Name();
        FrmTemplate PluginForm();
        Task Start();
        void Stop();
        void ResetCount();
    }

    public class Account
    {
        public int Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
    }

    public class FrmWithCallBack : Form { }

    public class FrmTemplate : Form
    {
        public FrmTemplate(Account account, dynamic frmMenu, Form plugin)
        {
            Text = account.Name;
            ClientSize = plugin.Size;
            plugin.TopLevel = false;
            plugin.FormBorderStyle = FormBorderStyle.None;
            plugin.Dock = DockStyle.Fill;
            Controls.Add(plugin);
            plugin.Show();
        }
    }

    public static class App
    {
        public static List<Form> TranslateForms = new List<Form>();

        public static void Debug(string message, string source)
        {
            Console.WriteLine(source + ": " + message);
        }
    }
}

namespace Obsalin.Data.Models
{
    public class LeadTarget
    {
        public string Id { get; set; }
        public string Url { get; set; }
    }

    public class Lead
    {
        public string Id { get; set; }
        public string Url { get; set; }
        public string Name { get; set; }
        public string Phone { get; set; }
    }

    public class Log
    {
        public DateTime Date { get; set; }
        public string Message { get; set; }
    }
}
