/*
 * Runs HelperFunctions.postToAPI end to end against a local server on port 8443. Post writes the
 * site, token and endpoint into Settings.Default, reloads the client and blocks on the result.
 * Answer parses the JSON body into APIData.Rootobject. The cases check the fields of a known
 * code's answer, the false status of an unknown code, and which request path the endpoint setting
 * selects.
 */
using System;
using Newtonsoft.Json;
using RestSharp;
using ValdeZo.Helpers;
using ValdeZo.Properties;
using Xunit;

namespace ValdeZo.Tests
{
    /// <summary>
    /// Sending codes to the service's stand-in (stubs/service) on localhost:8443 with the token
    /// test-token. The client is built once per process, so every case uses these settings.
    /// </summary>
    public class ApiTests
    {
        static RestResponse Post(string code, string endpoint)
        {
            Settings.Default.siteUrl = "https://www.localhost:8443";
            Settings.Default.token = "test-token";
            Settings.Default.endpoint = endpoint;
            HelperFunctions.loadHttpClient();
            // .Result blocks until the request finishes, and a failure in the post surfaces
            // wrapped in an AggregateException.
            return HelperFunctions.postToAPI(code).Result;
        }

        static APIData.Rootobject Answer(RestResponse response) => JsonConvert.DeserializeObject<APIData.Rootobject>(response.Content);

        [Fact]
        public void PostSendsCodeAndAnswerNamesItsPerson()
        {
            var answer = Answer(Post("1001", ""));
            Assert.True(answer.status);
            Assert.Equal("sara.ahmadi", answer.username);
            Assert.Equal("Sara Ahmadi", answer.english_full_name);
            Assert.Equal("سارا احمدی", answer.persian_full_name);
            Assert.Equal("Main gate", answer.gate.name_en);
            // The answer must carry a time within a minute of now, so a stale or canned timestamp
            // fails.
            Assert.InRange(answer.unix_time, DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 60, DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 60);
            Assert.Equal(answer.date_object.year_full, answer.date_time.Substring(0, 4));
        }

        [Fact]
        public void UnknownCodeAndEndpointChoice()
        {
            Assert.False(Answer(Post("9999", "")).status);
            // "scan" becomes the last path segment after the token, while an empty endpoint falls
            // back to token-print.
            Assert.Equal("/api/client/test-token/scan", Post("1002", "scan").ResponseUri.AbsolutePath);
            Assert.Equal("/api/client/test-token/token-print", Post("1002", "").ResponseUri.AbsolutePath);
        }
    }
}
