using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Web;
using Xunit;

namespace ArmSADIS.Tests
{
    /// <summary>Starts the site with start.sh, as a person would, on new databases, and stops it after the run.</summary>
    public class SiteFixture : IDisposable
    {
        /// <summary>ARMSADIS_TEST_URL: test a site that already runs there (it is neither started nor stopped).</summary>
        public static readonly string Url = Environment.GetEnvironmentVariable("ARMSADIS_TEST_URL") ?? "http://127.0.0.1:8080/";
        private static readonly bool Running = Environment.GetEnvironmentVariable("ARMSADIS_TEST_URL") != null;
        public static readonly string Root = FindRoot();

        private static readonly string RunDir = Path.Combine(Root, ".run-tests");

        public SiteFixture()
        {
            if (Running) return;
            Script("stop");
            if (Directory.Exists(RunDir))
                Directory.Delete(RunDir, true);
            Script("");
        }

        public void Dispose()
        {
            if (!Running) Script("stop");
        }

        private static void Script(string argument)
        {
            var start = new ProcessStartInfo("bash", Path.Combine(Root, "start.sh") + " " + argument) { UseShellExecute = false };
            start.EnvironmentVariables["ARMSADIS_RUN"] = RunDir;
            using (Process process = Process.Start(start))
                process.WaitForExit();
        }

        private static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "start.sh")))
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            return dir;
        }
    }

    [CollectionDefinition("Site")]
    public class SiteCollection : ICollectionFixture<SiteFixture>
    {
    }

    /// <summary>A browser session: cookies, GET, postback with the page's hidden fields, forms login.</summary>
    public class Browser
    {
        private readonly HttpClient client;

        public Browser()
        {
            client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = true })
            {
                BaseAddress = new Uri(SiteFixture.Url),
                Timeout = TimeSpan.FromSeconds(120)
            };
        }

        /// <summary>The session's HTTP client, for a post whose answer is a file.</summary>
        public HttpClient Client { get { return client; } }

        public HttpStatusCode Status { get; private set; }
        public string Html { get; private set; }
        public Uri Location { get; private set; }
        /// <summary>The page asked to be loaded again (Refresh header), as a page that polls a running job does.</summary>
        public bool Refreshing { get; private set; }

        /// <summary>Loads the page again while it asks to be (Refresh header), as a browser does while a page polls a running job; a minute at most.</summary>
        public void FollowRefresh()
        {
            for (int i = 0; i < 120 && Refreshing; i++)
            {
                System.Threading.Thread.Sleep(500);
                Get(Location.PathAndQuery.TrimStart('/'));
            }
        }

        public string Get(string path)
        {
            return Read(client.GetAsync(path).Result);
        }

        public string Post(string path, IDictionary<string, string> fields)
        {
            string body = string.Join("&", fields.Select(f => HttpUtility.UrlEncode(f.Key) + "=" + HttpUtility.UrlEncode(f.Value)));
            return Read(client.PostAsync(path, new StringContent(body, System.Text.Encoding.UTF8, "application/x-www-form-urlencoded")).Result);
        }

        /// <summary>Posts the current page back with its hidden fields, the given fields and the event target.</summary>
        public string PostBack(IDictionary<string, string> fields, string eventTarget = "", string eventArgument = "")
        {
            var form = new Dictionary<string, string>();
            foreach (Match hidden in Regex.Matches(Html, "<input[^>]*type=\"hidden\"[^>]*>"))
            {
                Match name = Regex.Match(hidden.Value, "name=\"([^\"]+)\""), value = Regex.Match(hidden.Value, "value=\"([^\"]*)\"");
                if (name.Success)
                    form[name.Groups[1].Value] = value.Success ? HttpUtility.HtmlDecode(value.Groups[1].Value) : "";
            }
            form["__EVENTTARGET"] = eventTarget;
            form["__EVENTARGUMENT"] = eventArgument;
            foreach (var field in fields)
                form[field.Key] = field.Value;
            return Post(Location.PathAndQuery, form);
        }

        /// <summary>Logs in on the login page; the page the site lands on is the current page afterwards.</summary>
        public string Login(string login, string password)
        {
            Get("Account/Login.aspx");
            return PostBack(new Dictionary<string, string>
            {
                { Field("UsernameText"), login },
                { Field("PasswordText"), password },
                { Field("ButtonLogin") + ".x", "1" },
                { Field("ButtonLogin") + ".y", "1" }
            });
        }

        /// <summary>The posted name of the control whose ID ends with the given one on the current page.</summary>
        public string Field(string id)
        {
            Match match = Regex.Match(Html, "name=\"([^\"]*\\$" + Regex.Escape(id) + ")\"");
            return match.Success ? match.Groups[1].Value : id;
        }

        private string Read(HttpResponseMessage response)
        {
            Status = response.StatusCode;
            Location = response.RequestMessage.RequestUri;
            Refreshing = response.Headers.Contains("Refresh");
            Html = response.Content.ReadAsStringAsync().Result;
            return Html;
        }
    }
}
