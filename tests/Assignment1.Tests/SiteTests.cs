using System;
using System.Collections.Generic;
using System.Linq;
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
            return Client.GetStringAsync(path).Result;
        }

        private static string Post(string path, Dictionary<string, string> fields)
        {
            var response = Client.PostAsync(path, new FormUrlEncodedContent(fields)).Result;
            response.EnsureSuccessStatusCode();
            return response.Content.ReadAsStringAsync().Result;
        }

        private static Dictionary<string, string> LiftForm(string lift, string reps)
        {
            return new Dictionary<string, string>
            {
                { "Gender", "male" }, { "Age", "30" }, { "Bodyweight", "80" }, { "BWUnit", "kg" },
                { "Exercise", "bench" }, { "Lift", lift }, { "LiftUnit", "kg" }, { "Reps", reps },
            };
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
            var bodyweights = Regex.Matches(page, @"<tr>\s*<td>(\d+)</td>").Cast<Match>().Select(row => row.Groups[1].Value);
            Assert.Equal(new[] { "60", "75", "90", "110" }, bodyweights);
            Assert.Contains("<td>257.5</td>", page);
            Assert.DoesNotContain("One-rep max", page);
        }

        [Fact]
        public void MvcDeadliftPostShowsTheOneRepMaxAndBracketsTheBeatenStandards()
        {
            var page = Post("Home/MvcDeadlift", LiftForm("200", "1"));

            Assert.Contains("200.00 kg", page);
            Assert.Contains("<td>[195]</td>", page);
            Assert.Contains("<td>212.5</td>", page);
        }
    }
}
