// Stand-in for the embedded browser control (WebView2), which cannot run here: a control that
// loads a page over HTTP and gives back its HTML, and refuses an address that matches a pattern
// given to InitFilterUrl ('*' as wildcard).
using System;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;

namespace Obsalin.Lib
{
    public class Browser : Control
    {
        Regex[] Filters = new Regex[0];

        public void InitFilterUrl(string[] urls, CoreWebView2WebResourceContext context)
        {
            Filters = urls.Select(u => new Regex("^" + Regex.Escape(u).Replace("\\*", ".*") + "$", RegexOptions.IgnoreCase)).ToArray();
        }

        public async Task<string> LoadHtml(string url)
        {
            if (Filters.Any(f => f.IsMatch(url)))
                throw new InvalidOperationException("Blocked: " + url);
            using (var web = new WebClient { Encoding = Encoding.UTF8 })
                return await web.DownloadStringTaskAsync(url);
        }
    }
}
