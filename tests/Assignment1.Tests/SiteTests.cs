/*
 * Drives the served site over HTTP and checks the returned HTML as plain text. Web Forms pages are
 * fetched first, then posted back with their own input fields merged over a fixed lift form. MVC
 * routes are fetched or posted directly. All tests share one static HttpClient and block on its
 * async calls with Result, so a failed request surfaces as an AggregateException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace Assignment1.Tests
{
    // Goes through the site that run.sh serves.
    public class SiteTests
    {
        private static readonly HttpClient Client = new HttpClient { BaseAddress = new Uri("http://127.0.0.1:8080/") };

        private static string Get(string path)
        {
            // GetStringAsync throws on a non-success status, so a missing page fails the test
            // rather than returning an error body.
            return Client.GetStringAsync(path).Result;
        }

        private static string Post(string path, Dictionary<string, string> fields)
        {
            var response = Client.PostAsync(path, new FormUrlEncodedContent(fields)).Result;
            // A failing postback throws here instead of having its error page searched for the
            // expected markup.
            response.EnsureSuccessStatusCode();
            return response.Content.ReadAsStringAsync().Result;
        }

        /// <summary>
        /// The profile stays fixed at a 30-year-old 80 kg male benching in kg, so only the lift and
        /// the rep count change between tests.
        /// </summary>
        private static Dictionary<string, string> LiftForm(string lift, string reps)
        {
            return new Dictionary<string, string>
            {
                { "Gender", "male" }, { "Age", "30" }, { "Bodyweight", "80" }, { "BWUnit", "kg" },
                { "Exercise", "bench" }, { "Lift", lift }, { "LiftUnit", "kg" }, { "Reps", reps },
            };
        }

        // Posts the lift form back to a Web Forms page with the page's own fields and calcButton, as a browser does.
        private static string PostBack(string page, string lift)
        {
            var fields = LiftForm(lift, "5");
            // The pattern needs name to come before value inside the tag. Page fields overwrite
            // LiftForm entries of the same name, and a later duplicate name wins. Values are
            // HTML-decoded because attribute text arrives encoded.
            foreach (Match input in Regex.Matches(Get(page), "<input[^>]* name=\"([^\"]+)\"[^>]* value=\"([^\"]*)\""))
            {
                fields[input.Groups[1].Value] = WebUtility.HtmlDecode(input.Groups[2].Value);
            }
            return Post(page, fields);
        }

        [Theory]
        [InlineData("Default.aspx", "<h1>Strength Standards</h1>")]
        [InlineData("LiftComparison.aspx", "<h1>Lift Comparison</h1>")]
        public void PagesOpenInTheMaster(string path, string expected)
        {
            var page = Get(path);

            Assert.Contains(expected, page);
            Assert.Contains("<img id=\"ctl00_logoImg\" src=\"Images/logo.png\"", page);
        }

        // Bench reads the standards through the SqlDataSource, Squat through EF.
        [Theory]
        [InlineData("Bench.aspx", "<td>[95]</td>", 13)]
        [InlineData("Squat.aspx", "<td>[102.5]</td>", 8)]
        public void CalculateShowsTheOneRepMaxAndBracketsTheBeatenStandards(string path, string beaten, int stars)
        {
            // At 5 reps a lift of 100 should give 112.36, the figure StrengthCalcUserTests also
            // expects. So the standard 95 below it is bracketed, and 112.5 above it is not.
            var page = PostBack(path, "100");

            Assert.Contains("112.36 kg</span>", page);
            Assert.Contains(beaten, page);
            Assert.Contains("<td>112.5</td>", page);
            Assert.Contains("<p>" + string.Concat(Enumerable.Repeat("star", stars)) + "</p>", page);
        }

        [Fact]
        public void CalculateWithNoLiftShowsZeroAndBracketsNothing()
        {
            // An empty lift should yield 0.00, which beats no standard, so no cell may start with
            // a bracket.
            var page = PostBack("Bench.aspx", "");

            Assert.Contains("0.00 kg</span>", page);
            Assert.Contains("<td>40</td>", page);
            Assert.DoesNotContain("<td>[", page);
        }

        [Theory]
        [InlineData("Home/Index", "<h2>Strength Standards</h2>")]
        [InlineData("Home/About", "Your application description page.")]
        [InlineData("Home/Contact", "Your contact page.")]
        public void HomeViewsShowTheirMessages(string path, string expected)
        {
            Assert.Contains(expected, Get(path));
        }

        [Fact]
        public void MvcDeadliftListsTheStandardsInBodyweightOrder()
        {
            var page = Get("Home/MvcDeadlift");

            Assert.Contains("<title>Deadlift</title>", page);
            Assert.Contains("Deadlift Standards", page);
            // Captures the integer in the first cell of each row. Assert.Equal compares the
            // sequences in order, so the rows must appear exactly as 60, 75, 90, 110 with none
            // extra.
            var bodyweights = Regex.Matches(page, @"<tr>\s*<td>(\d+)</td>").Cast<Match>().Select(row => row.Groups[1].Value);
            Assert.Equal(new[] { "60", "75", "90", "110" }, bodyweights);
            Assert.Contains("<td>257.5</td>", page);
            // A plain GET has computed nothing, so no result section should be shown.
            Assert.DoesNotContain("One-rep max", page);
        }

        [Fact]
        public void MvcDeadliftPostShowsTheOneRepMaxAndBracketsTheBeatenStandards()
        {
            // A lift of 200 at a single rep should give 200.00, which beats 195 and falls short of
            // 212.5.
            var page = Post("Home/MvcDeadlift", LiftForm("200", "1"));

            Assert.Contains("200.00 kg", page);
            Assert.Contains("<td>[195]</td>", page);
            Assert.Contains("<td>212.5</td>", page);
        }
    }
}
