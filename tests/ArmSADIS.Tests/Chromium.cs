using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using Xunit;

namespace ArmSADIS.Tests
{
    /// <summary>A person's browser: headless Chromium (Debian's chromium and chromium-driver) driven through Selenium. It keeps the script
    /// errors and alerts of each page and waits, after each click, until the page has loaded and its postbacks and callbacks have ended.</summary>
    public sealed class Chromium : IDisposable
    {
        // Before any script of a page: script errors and alerts are kept, and the requests that are running are counted
        // (the SignalR long poll aside, which runs as long as the page is open).
        private const string Watch = @"window.__errors = []; window.__alerts = []; window.__pending = 0;
window.addEventListener('error', function (e) { window.__errors.push(e.message); });
window.alert = function (m) { window.__alerts.push('' + m); };
var open = XMLHttpRequest.prototype.open, send = XMLHttpRequest.prototype.send;
XMLHttpRequest.prototype.open = function (m, url) { this.__counted = !/\/signalr\/poll/.test(url); return open.apply(this, arguments); };
XMLHttpRequest.prototype.send = function () {
    if (this.__counted) { window.__pending++; this.addEventListener('loadend', function () { window.__pending--; }); }
    return send.apply(this, arguments);
};";

        private readonly ChromeDriver driver;

        public Chromium()
        {
            Downloads = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "armsadis-downloads-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Downloads);
            var service = ChromeDriverService.CreateDefaultService("/usr/bin", "chromedriver");
            service.SuppressInitialDiagnosticInformation = true;
            service.HideCommandPromptWindow = true;
            var options = new ChromeOptions { BinaryLocation = "/usr/bin/chromium" };
            options.AddArguments("--headless", "--no-sandbox", "--disable-gpu", "--disable-quic", "--disable-background-networking",
                "--disable-component-update", "--disable-sync", "--no-first-run", "--window-size=1400,1000");
            options.AddUserProfilePreference("download.default_directory", Downloads);
            driver = new ChromeDriver(service, options, TimeSpan.FromSeconds(180));
            driver.ExecuteCdpCommand("Page.addScriptToEvaluateOnNewDocument", new Dictionary<string, object> { { "source", Watch } });
            driver.ExecuteCdpCommand("Page.setDownloadBehavior", new Dictionary<string, object> { { "behavior", "allow" }, { "downloadPath", Downloads } });
        }

        public IWebDriver Driver { get { return driver; } }

        /// <summary>The folder where the browser saves what it downloads.</summary>
        public string Downloads { get; private set; }

        /// <summary>The script errors of the page that is open now.</summary>
        public IList<string> Errors { get { return Strings("window.__errors"); } }

        /// <summary>The alerts of the page that is open now.</summary>
        public IList<string> Alerts { get { return Strings("window.__alerts"); } }

        /// <summary>The path of the page that is open now.</summary>
        public string Path { get { return new Uri(driver.Url).AbsolutePath; } }

        /// <summary>What the page shows.</summary>
        public string Text { get { return driver.FindElement(By.TagName("body")).Text; } }

        public void Go(string path)
        {
            driver.Navigate().GoToUrl(new Uri(new Uri(SiteFixture.Url), path));
            WaitIdle();
        }

        public void Login(string login, string password)
        {
            Go("Account/Login.aspx");
            Type("input[name$='UsernameText']", login);
            Type("input[name$='PasswordText']", password);
            Click("input[name$='ButtonLogin']");
            WaitFor(() => !Path.EndsWith("/Account/Login.aspx")); // the login's full postback may outlast WaitIdle's quiet spell
            WaitIdle();
        }

        public IWebElement Find(string css)
        {
            return driver.FindElement(By.CssSelector(css));
        }

        /// <summary>Clears the field and types the text into it.</summary>
        public void Type(string css, string text)
        {
            IWebElement field = Find(css);
            field.Clear();
            field.SendKeys(text);
        }

        /// <summary>Clicks the element and waits for what the click starts (a postback, a partial postback or a callback).</summary>
        public void Click(string css)
        {
            Click(Find(css));
        }

        public void Click(IWebElement element)
        {
            element.Click();
            WaitIdle();
        }

        /// <summary>Clicks the button (input or button element) that shows this text.</summary>
        public void ClickButton(string text)
        {
            Click(driver.FindElements(By.CssSelector("input[type=button],input[type=submit],button")).First(b => b.Displayed &&
                ((b.GetAttribute("value") ?? "") == text || b.Text == text)));
        }

        /// <summary>Waits until the page has loaded and no request that it started runs any more (two minutes at most).</summary>
        public void WaitIdle()
        {
            int quiet = 0;
            for (int i = 0; i < 1200 && quiet < 3; i++)
            {
                Thread.Sleep(100);
                object idle;
                try
                {
                    idle = driver.ExecuteScript("return document.readyState == 'complete' && window.__pending === 0;");
                }
                catch (WebDriverException)
                {
                    idle = false; // the page is being replaced
                }
                quiet = Equals(idle, true) ? quiet + 1 : 0;
            }
        }

        /// <summary>Waits until the condition holds (a minute at most) and tells whether it does.</summary>
        public bool WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 600; i++)
            {
                try
                {
                    if (condition()) return true;
                }
                catch (WebDriverException)
                {
                }
                Thread.Sleep(100);
            }
            return false;
        }

        /// <summary>Asserts that the page that is open now has had no script error.</summary>
        public void AssertNoScriptErrors()
        {
            Assert.True(Errors.Count == 0, Path + ": " + string.Join("; ", Errors));
        }

        private IList<string> Strings(string expression)
        {
            var list = driver.ExecuteScript("return " + expression + " || [];") as ReadOnlyCollection<object>;
            return list == null ? new List<string>() : list.Select(e => "" + e).ToList();
        }

        public void Dispose()
        {
            driver.Quit();
            try
            {
                Directory.Delete(Downloads, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
