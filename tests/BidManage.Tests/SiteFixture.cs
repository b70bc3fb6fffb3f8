/*
 * Builds a throwaway copy of the web root, starts the site on it through start.sh on a free
 * loopback port, waits until the login page answers, and on Dispose kills the process group and
 * deletes the copy. SiteCollection makes xUnit share one SiteFixture across every class in the
 * "site" collection. Browser is an HttpClient with its own cookies that acts like a form-filling
 * browser. Each response sets Url and Body, and Post rebuilds the form from Body and sends it to
 * Url, so a page must be fetched before it can be posted back.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using EvreTix.BLL;
using Xunit;

namespace BidManage.Tests
{
    /// <summary>
    /// Starts the site as start.sh does, on a copy of the web root with a fresh database, and stops it after.
    /// </summary>
    public class SiteFixture : IDisposable
    {
        /// <summary>
        /// A new GUID per run keeps copies from different runs apart; the log file sits next to the
        /// folder as WebRoot.log.
        /// </summary>
        public readonly string WebRoot = Path.Combine(Path.GetTempPath(), "bidsite-" + Guid.NewGuid().ToString("N"));
        public readonly string BaseUrl;
        private readonly Process process;

        public SiteFixture()
        {
            string repo = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test binaries until it reaches the folder that holds start.sh,
            // taken as the repository root.
            while (!File.Exists(Path.Combine(repo, "start.sh")))
            {
                repo = Path.GetDirectoryName(repo.TrimEnd('/'));
            }
            string source = Path.Combine(repo, "src/wwwroot");
            foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
            {
                string relative = file.Substring(source.Length + 1);
                // Database files and uploads are not copied, so the site starts from a fresh
                // database and no upload folder.
                if (relative.EndsWith(".db") || relative.StartsWith("UploadFiles"))
                {
                    continue;
                }
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(WebRoot, relative)));
                File.Copy(file, Path.Combine(WebRoot, relative));
            }
            // Binding port 0 makes the OS pick a free port; the listener is stopped so the site
            // can bind that port.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            BaseUrl = "http://127.0.0.1:" + port;
            // setsid starts the shell in a new process group, which lets Dispose stop the shell
            // and everything it started in one kill.
            ProcessStartInfo info = new ProcessStartInfo("setsid", "bash -c \"bash start.sh " + port + " > " + WebRoot + ".log 2>&1\"");
            info.WorkingDirectory = repo;
            info.UseShellExecute = false;
            info.EnvironmentVariables["WEBROOT"] = WebRoot;
            process = Process.Start(info);
            // Any connection string in this process that uses |DataDirectory| then resolves to the
            // copy's App_Data.
            AppDomain.CurrentDomain.SetData("DataDirectory", Path.Combine(WebRoot, "App_Data"));
            // Retries about once a second; the exception filter lets a failure after 120 retries
            // escape and fail the fixture.
            for (int i = 0; ; i++)
            {
                try
                {
                    new Browser(this).Get("/stubs/Login.aspx");
                    return;
                }
                catch (Exception) when (i < 120)
                {
                    Thread.Sleep(1000);
                }
            }
        }

        /// <summary>
        /// Trimming the leading '/' matters because Path.Combine would otherwise drop WebRoot for a
        /// rooted path like /UploadFiles/xml/303-1.xml.
        /// </summary>
        public string PathOf(string relative)
        {
            return Path.Combine(WebRoot, relative.TrimStart('/'));
        }

        public void AddAdmin(string name, string password, string permissions)
        {
            // The password is stored as lowercase hex of its UTF-8 SHA-256 hash, 64 characters
            // with no dashes.
            string hash = BitConverter.ToString(SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(password))).Replace("-", "").ToLower();
            SqlHelper.ExecuteNonQuery("INSERT INTO Admins (AdminName, Password, Permissions) VALUES (@p0, @p1, @p2)", name, hash, permissions);
        }

        public void Dispose()
        {
            // bash's own kill: it takes a negative process group ID as that group
            Process.Start("bash", "-c \"kill -TERM -- -" + process.Id + "\"").WaitForExit();
            // Waits up to 10 seconds for the shell to exit before the files are removed.
            process.WaitForExit(10000);
            Directory.Delete(WebRoot, true);
            File.Delete(WebRoot + ".log");
        }
    }

    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<SiteFixture>
    {
    }

    /// <summary>
    /// A signed-in admin's browser: gets pages and posts them back with their fields, as a browser submits a form.
    /// </summary>
    public class Browser
    {
        /// <summary>
        /// A path with no leading '/' or '?' is resolved inside this folder.
        /// </summary>
        public const string Pages = "/manage/shop/bidmanage/";
        private readonly HttpClient http;
        public string Url;
        public string Body;

        public Browser(SiteFixture site)
        {
            // Each Browser has its own cookie container, so two Browsers are two separate
            // sessions.
            http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() });
            http.BaseAddress = new Uri(site.BaseUrl);
        }

        public static Browser Admin(SiteFixture site)
        {
            Browser browser = new Browser(site);
            browser.SignIn("admin", "admin888");
            return browser;
        }

        public string SignIn(string name, string password)
        {
            Get("/stubs/Login.aspx");
            return Post("txtName", name, "txtPassword", password, "btnLogin", "登录");
        }

        /// <summary>Gets a path from the site root, a page of the bid-management folder, or a query of the current page.</summary>
        public string Get(string path)
        {
            // A path that starts with '?' replaces the whole query of the current page. From
            // History.aspx?NodeID=404&key=x, ?Currentpage=2 gives History.aspx?Currentpage=2, so
            // the site itself must carry any other parameters in its links.
            return Read(http.GetAsync(path.StartsWith("?") ? Url.Split('?')[0] + path : path.StartsWith("/") ? path : Pages + path).Result);
        }

        /// <summary>Follows the page's link whose address starts with start and whose text is text; an unquoted address ends at white space, as in a browser.</summary>
        public string Follow(string start, string text)
        {
            // Group 1 matches a quoted href and group 2 an unquoted one. Only one of them can
            // match, so their concatenation is the address.
            Match m = Regex.Match(Body, "<a href=(?:\"(" + Regex.Escape(start) + "[^\"]*)\"|(" + Regex.Escape(start) + "[^\\s>]*))[^>]*>" + text + "</a>");
            Assert.True(m.Success, "no link " + text);
            // Decoding turns entities such as &amp; back into the characters the browser would
            // send.
            return Get(WebUtility.HtmlDecode(m.Groups[1].Value + m.Groups[2].Value));
        }

        /// <summary>Posts the current page back: its fields, with the given name/value pairs set (a null value leaves the field out).</summary>
        public string Post(params string[] changes)
        {
            List<KeyValuePair<string, string>> form = Fields(Body);
            // Changes come as name/value pairs, and each name's earlier values are removed first.
            // A value split on '|' sends several values, as a multi-select list does.
            for (int i = 0; i < changes.Length; i += 2)
            {
                form.RemoveAll(f => f.Key == changes[i]);
                if (changes[i + 1] != null)
                {
                    form.AddRange(changes[i + 1].Split('|').Select(v => new KeyValuePair<string, string>(changes[i], v)));
                }
            }
            // Posts to the current Url, query included, as a form with no action attribute would.
            return Read(http.PostAsync(Url, new FormUrlEncodedContent(form)).Result);
        }

        /// <summary>Posts the current page back as a click on a LinkButton or an AutoPostBack control does.</summary>
        public string PostBack(string target, params string[] changes)
        {
            // ASP.NET reads __EVENTTARGET to raise the named control's event; the other fields
            // still come from the page.
            return Post(new[] { "__EVENTTARGET", target }.Concat(changes).ToArray());
        }

        /// <summary>The naming prefix of the repeater row whose hidden field hfId holds id, as repter$ctl01.</summary>
        public string Row(int id)
        {
            // Needs the hidden field's name attribute to come before its value in the tag.
            Match m = Regex.Match(Body, "name=\"([^\"]+)\\$hfId\"[^>]*value=\"" + id + "\"");
            Assert.True(m.Success, "no row for " + id);
            return m.Groups[1].Value;
        }

        /// <summary>The page's text without tags, white space folded.</summary>
        public string Text
        {
            // Scripts go first so their code doesn't count as text. Tags become spaces and runs of
            // white space fold to one, so texts such as the error page start and end with a single
            // space.
            get { return WebUtility.HtmlDecode(Regex.Replace(Regex.Replace(Body, "<script.*?</script>|<[^>]+>", " ", RegexOptions.Singleline), "\\s+", " ")); }
        }

        private string Read(HttpResponseMessage response)
        {
            // RequestUri is the last request after any redirects, so Url names the page actually
            // shown.
            Url = response.RequestMessage.RequestUri.ToString();
            Body = response.Content.ReadAsStringAsync().Result;
            // Body and Url are set before the check, and the failure message carries the body.
            Assert.True(response.IsSuccessStatusCode, Url + " " + response.StatusCode + " " + Body);
            return Body;
        }

        private static List<KeyValuePair<string, string>> Fields(string body)
        {
            List<KeyValuePair<string, string>> form = new List<KeyValuePair<string, string>>();
            foreach (Match m in Regex.Matches(body, "<input[^>]*>"))
            {
                // An input with no type counts as text. Buttons are skipped because the clicked
                // one is passed as a change, and unchecked boxes are left out as a browser does.
                string type = Attr(m.Value, "type") ?? "text";
                string name = Attr(m.Value, "name");
                if (name == null || type == "submit" || type == "button" || ((type == "checkbox" || type == "radio") && !m.Value.Contains("checked")))
                {
                    continue;
                }
                // A checkbox with no value attribute sends "on", the value browsers use.
                form.Add(new KeyValuePair<string, string>(name, Attr(m.Value, "value") ?? (type == "checkbox" ? "on" : "")));
            }
            foreach (Match m in Regex.Matches(body, "<select([^>]*)>(.*?)</select>", RegexOptions.Singleline))
            {
                MatchCollection options = Regex.Matches(m.Groups[2].Value, "<option[^>]*>");
                IEnumerable<Match> chosen = options.Cast<Match>().Where(o => o.Value.Contains("selected"));
                // A single select with nothing selected sends its first option; a multiple select
                // with nothing selected sends nothing.
                if (!chosen.Any() && !m.Groups[1].Value.Contains("multiple"))
                {
                    chosen = options.Cast<Match>().Take(1);
                }
                form.AddRange(chosen.Select(o => new KeyValuePair<string, string>(Attr(m.Groups[1].Value, "name"), Attr(o.Value, "value"))));
            }
            // One line break right after the opening tag is dropped, as HTML parsing drops it.
            foreach (Match m in Regex.Matches(body, "<textarea([^>]*)>\\r?\\n?(.*?)</textarea>", RegexOptions.Singleline))
            {
                form.Add(new KeyValuePair<string, string>(Attr(m.Groups[1].Value, "name"), WebUtility.HtmlDecode(m.Groups[2].Value)));
            }
            return form;
        }

        private static string Attr(string tag, string name)
        {
            // Matches only double-quoted attributes preceded by white space, and decodes the
            // value.
            Match m = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"");
            return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : null;
        }
    }
}
