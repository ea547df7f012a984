/*
 * Smoke-checks the running site: the start page links to login, the not-found page links back to
 * the start page, and a hub message sent over the long-polling transport by one connection is
 * delivered to another.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Script.Serialization;
using Xunit;

namespace ArmSADIS.Tests
{
    [Collection("Site")]
    public class StartTests
    {
        [Fact]
        public void DefaultPageAnswers()
        {
            var browser = new Browser();
            browser.Get("Default.aspx");
            Assert.Equal(HttpStatusCode.OK, browser.Status);
            Assert.Contains("Account/Login.aspx", browser.Html);
        }

        [Fact]
        public void NotFoundLinksBackToStart()
        {
            var browser = new Browser();
            browser.Get("Account/NotFound.aspx");
            Assert.Equal(HttpStatusCode.OK, browser.Status);
            // The link must be relative, one level up, since the page sits under Account.
            Assert.Matches("id=\"[^\"]*HyperLink1\" href=\"../Default.aspx\"", browser.Html);
        }

        [Fact]
        public void UnhookMessageReachesAnotherClient()
        {
            var json = new JavaScriptSerializer();
            var client = new HttpClient { BaseAddress = new System.Uri(SiteFixture.Url + "signalr/") };
            // Each negotiate call opens a new connection and returns its ConnectionId in the JSON
            // body.
            string Negotiate() => (string)json.Deserialize<Dictionary<string, object>>(
                client.PostAsync("negotiate", null).Result.Content.ReadAsStringAsync().Result)["ConnectionId"];
            string sender = Negotiate(), receiver = Negotiate();

            // The receiver's poll starts before the send, so it is already waiting when the hub
            // broadcasts; poll.Result later blocks until that poll returns with the message.
            Task<string> poll = client.PostAsync("poll?connectionId=" + receiver, null).ContinueWith(r => r.Result.Content.ReadAsStringAsync().Result);
            // The hub invocation is posted as form field "data": hub "unhook", method
            // sendMessageForAll, no arguments.
            var call = new FormUrlEncodedContent(new Dictionary<string, string> { { "data", "{\"H\":\"unhook\",\"M\":\"sendMessageForAll\",\"A\":[]}" } });
            Assert.Equal(HttpStatusCode.OK, client.PostAsync("send?connectionId=" + sender, call).Result.StatusCode);

            // "M" holds the delivered messages; exactly one is expected, addressed to the Unhook
            // hub's ShowUnhookMessage.
            var messages = (System.Collections.ArrayList)json.Deserialize<Dictionary<string, object>>(poll.Result)["M"];
            var message = (Dictionary<string, object>)Assert.Single(messages);
            Assert.Equal("Unhook", message["H"]);
            Assert.Equal("ShowUnhookMessage", message["M"]);
        }
    }
}
