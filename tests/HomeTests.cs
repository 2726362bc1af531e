/*
 * Checks the home and privacy pages through an in-process test site. The home test adds three
 * project rows, one of them inactive, and two files in each of two download folders. It then reads
 * the home page and checks the active titles, the active count and a file count for each folder.
 * Project is public and static so that ProjectsTests can build its rows from it.
 */
using JalneRel.Models;

namespace JalneRel.Tests;

public class HomeTests
{
    /// <summary>
    /// The image name is empty and the type defaults to Data-Analytics. ProjectUrl swaps spaces for
    /// hyphens, so "Sales Dashboard" gives a path ending in "Sales-Dashboard".
    /// </summary>
    public static PublicProject Project(string title, bool isActive = true, int displayOrder = 0) => new()
    {
        Title = title,
        Description = $"About {title}",
        ImageFileName = "",
        ProjectType = "Data-Analytics",
        IsActive = isActive,
        DisplayOrder = displayOrder,
        ProjectUrl = $"https://example.test/{title.Replace(' ', '-')}"
    };

    [Fact]
    public async Task HomeShowsTheActiveProjectsTheOwnerAndTheFileCounts()
    {
        using var site = new SiteFactory();
        site.AddRows(Project("Sales Dashboard"), Project("Churn Model"), Project("Old Report", isActive: false));
        site.AddFile("downloads/projects/portfolio-websites/site.zip");
        site.AddFile("downloads/projects/portfolio-websites/notes.md");
        site.AddFile("downloads/projects/data-analysis/sales.pbix");
        site.AddFile("downloads/projects/data-analysis/sales.csv");

        var response = await site.CreateClient().GetAsync("/");
        var html = await response.Content.ReadAsStringAsync();

        Assert.Equal(200, (int)response.StatusCode);
        Assert.Contains("Sales Dashboard", html);
        Assert.Contains("Churn Model", html);
        // Two of the three rows are active, so the inactive title must be missing and the count
        // must read 2.
        Assert.DoesNotContain("Old Report", html);
        Assert.Contains("Active projects: 2", html);
        Assert.Contains("Alex Morgan", html);
        // Each folder holds two files, but only one portfolio file is expected to count while both
        // analytics files are. The expected numbers depend on which files the page counts.
        Assert.Contains("Portfolio websites: 1", html);
        Assert.Contains("Web apps and software: 0", html);
        Assert.Contains("Data analytics: 2", html);
    }

    [Fact]
    public async Task PrivacyPageAnswers()
    {
        using var site = new SiteFactory();

        var html = await site.CreateClient().GetStringAsync("/Home/Privacy");

        Assert.Contains("<h1>Privacy Policy</h1>", html);
    }
}
