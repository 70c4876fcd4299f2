// Stand-in for the listing site: a small web server on 127.0.0.1 that computes, from a JSON file
// of listings read at each request, the list pages of a category (/{category}?page=N, paged, with
// links to its listings) and one detail page per listing with the agent's name and phone.
// Start: Stubs.exe listings.json [port] [pageSize]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;

namespace Obsalin.Site
{
    public class Listing
    {
        public string Id { get; set; }
        public string Category { get; set; }
        public string Agent { get; set; }
        public string Phone { get; set; }
    }

    public class ListingSite
    {
        const string DetailPrefix = "/property/details-";
        readonly HttpListener Listener = new HttpListener();
        readonly string ListingsFile;
        readonly int PageSize;
        public readonly string Url;

        public ListingSite(string listingsFile, int port, int pageSize)
        {
            ListingsFile = listingsFile;
            PageSize = pageSize;
            Url = "http://127.0.0.1:" + port;
            Listener.Prefixes.Add(Url + "/");
        }

        public static void Main(string[] args)
        {
            var site = new ListingSite(args[0], args.Length > 1 ? int.Parse(args[1]) : 8080, args.Length > 2 ? int.Parse(args[2]) : 3);
            site.Start();
            Console.WriteLine("Listing site on " + site.Url);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            Listener.Start();
            new Thread(() => { while (Listener.IsListening) Answer(Listener.GetContext()); }) { IsBackground = true }.Start();
        }

        void Answer(HttpListenerContext context)
        {
            var listings = JsonConvert.DeserializeObject<List<Listing>>(File.ReadAllText(ListingsFile));
            string path = context.Request.Url.AbsolutePath;
            string html;
            if (path.StartsWith(DetailPrefix))
            {
                var listing = listings.FirstOrDefault(l => DetailPrefix + l.Id + ".html" == path);
                html = listing == null ? null
                    : $"<h1>{listing.Id}</h1><span class=\"agent\">{WebUtility.HtmlEncode(listing.Agent)}</span>"
                      + $"<a href=\"tel:{WebUtility.HtmlEncode(listing.Phone)}\">{WebUtility.HtmlEncode(listing.Phone)}</a>";
            }
            else
            {
                int page = int.TryParse(context.Request.QueryString["page"], out var p) ? p : 1;
                var links = listings.Where(l => "/" + l.Category == path).Skip((page - 1) * PageSize).Take(PageSize)
                    .Select(l => $"<li><a href=\"{DetailPrefix}{l.Id}.html\">{l.Id}</a></li>");
                html = "<ul>" + string.Concat(links) + "</ul>";
            }
            context.Response.StatusCode = html == null ? 404 : 200;
            byte[] body = Encoding.UTF8.GetBytes(html ?? "Not found");
            context.Response.ContentType = "text/html; charset=utf-8";
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }
}
