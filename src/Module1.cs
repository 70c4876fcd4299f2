/*
 * Builds the per-account plugin object the host uses: the constructor makes the main window and a
 * template form tied to it, and start, stop and counter resets are passed on to that main window.
 * A helper maps a string to another by XOR of each character with a number, but only for callers
 * in its own assembly; any other caller gets null.
 */
using System.Reflection;
using System.Text;
using System.Threading.Tasks;

internal class Module1
{
    public static string SERT(string kata, int position)
    {
        if (Assembly.GetExecutingAssembly().FullName == Assembly.GetCallingAssembly().FullName)
        {
            StringBuilder stringBuilder = new StringBuilder();
            int index = 0;
            while (index < kata.Length)
            {
                char value = kata[index];
                index++;
                // The XOR gives an int and the cast keeps only its low 16 bits, so only those bits
                // of position change the result.
                stringBuilder.Append((char)(value ^ position));
            }

            return stringBuilder.ToString();
        }

        return null;
    }
}

namespace Obsalin
{
    public class AppPlugin : IPlugin2
    {
        public readonly Account Account;
        public readonly FrmBayutCom FrmPlugin;
        public readonly FrmTemplate FrmTemplate;

        public AppPlugin(Account account, dynamic frmMenu)
        {
            Account = account;
            FrmPlugin = new FrmBayutCom(account, frmMenu);
            // The template form takes the main window, so that window must be built first.
            FrmTemplate = new FrmTemplate(account, frmMenu, FrmPlugin);
        }

        public string Name()
        {
            // The name is the account code, then the single character SERT returns, then the
            // account id.
            return Account.Code + global::Module1.SERT("\ue518", 495641909) + Account.Id;
        }

        public FrmTemplate PluginForm()
        {
            return FrmTemplate;
        }

        public void Stop()
        {
            FrmPlugin.Close();
        }

        public void ResetCount()
        {
            FrmPlugin.ResetCount();
        }

        public async Task Start()
        {
            // Nothing is awaited, so this runs synchronously and returns a finished task once the
            // window's Start returns.
            FrmPlugin.Start();
        }
    }
}
