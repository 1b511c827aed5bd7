/*
 * Runs the app on an in-memory test server. One test checks that the home page arrives prerendered
 * with the Blazor script tag, that the script is served and that an unknown path gets App's
 * not-found text. The other switches to Production and requests the error page.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace WebApplication3.Tests
{
    public class HostTests
    {
        [Fact]
        public async Task HomePagePrerendersTheTreeMapAndLoadsTheBlazorScript()
        {
            using var factory = new WebApplicationFactory<Program>();
            var client = factory.CreateClient();

            var page = await client.GetStringAsync("/");
            Assert.Contains("Beverages", page);
            Assert.Contains("<script src=\"_framework/blazor.server.js\"></script>", page);

            var script = await client.GetAsync("/_framework/blazor.server.js");
            Assert.True(script.IsSuccessStatusCode);

            // GetStringAsync throws on a failing status, so this also requires the not-found text
            // to come back with a success code.
            var missing = await client.GetStringAsync("/no/such/page");
            Assert.Contains("nothing at this address", missing);
        }

        [Fact]
        public async Task ErrorPageShowsOutsideDevelopment()
        {
            using var factory = new WebApplicationFactory<Program>()
                .WithWebHostBuilder(builder => builder.UseEnvironment("Production"));
            var client = factory.CreateClient();

            var page = await client.GetStringAsync("/Error");
            Assert.Contains("An error occurred", page);
        }
    }
}
