/*
 * Drives whole requests through the site's pipeline. It checks the not-found page, downloads
 * reached by following links taken from rendered HTML, and the error page shown when a request
 * throws. The error case drops a table before the first request so that the home page's query
 * fails.
 */
using System.Net;
using System.Text.RegularExpressions;
using JalneRel.Data;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;

namespace JalneRel.Tests;

public class PipelineTests
{
    [Fact]
    public async Task UnknownAddressAnswersTheUncachedNotFoundPage()
    {
        using var site = new SiteFactory();

        var response = await site.CreateClient().GetAsync("/no-such-page");

        Assert.Equal(HttpStatusCode.NotFound, response.StatusCode);
        Assert.Contains("404 - Page Not Found", await response.Content.ReadAsStringAsync());
        // Assert.True on a nullable bool fails on null, so the test also fails when no
        // Cache-Control header is sent.
        Assert.True(response.Headers.CacheControl?.NoStore);
    }

    [Fact]
    public async Task ListedFilesDownloadFromTheirLinks()
    {
        using var site = new SiteFactory();
        site.AddFile("downloads/projects/data-analysis/Sales Report.pbix", "pbix bytes");
        site.AddFile("downloads/projects/data-analysis/orders.sql", "select 1;");
        var client = site.CreateClient();

        var html = await client.GetStringAsync("/Projects/DataAnalytics");
        // Captures every href that starts with /downloads/. The count check below means no other
        // download links may appear on the page.
        var links = Regex.Matches(html, "href=\"(/downloads/[^\"]+)\"").Select(m => m.Groups[1].Value).ToList();

        Assert.Equal(2, links.Count);
        // "Sales Report.pbix" contains a space, so the link as rendered must still resolve to the
        // same file and return its bytes.
        Assert.Equal("pbix bytes", await client.GetStringAsync(links.Single(l => l.EndsWith(".pbix"))));
        Assert.Equal("select 1;", await client.GetStringAsync(links.Single(l => l.EndsWith(".sql"))));
    }

    [Fact]
    public async Task UnhandledExceptionShowsTheErrorPageWithTheRequestId()
    {
        using var site = new SiteFactory();
        // The DbContext is resolved from a scope that is disposed before the request. The dropped
        // table then makes the home page's query throw.
        using (var scope = site.Services.CreateScope())
        {
            scope.ServiceProvider.GetRequiredService<PortfolioDbContext>().Database.ExecuteSqlRaw("DROP TABLE PublicProjects");
        }

        var response = await site.CreateClient().GetAsync("/");
        var html = await response.Content.ReadAsStringAsync();

        Assert.Equal(HttpStatusCode.InternalServerError, response.StatusCode);
        Assert.Contains("Something went wrong", html);
        // [^<]+ needs at least one character, so the Request ID shown must not be empty.
        Assert.Matches("Request ID: <code>[^<]+</code>", html);
    }
}
