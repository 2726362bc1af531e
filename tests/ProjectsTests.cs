/*
 * Checks all three project pages with one theory. Each data row gives the address and its download
 * folder, the titles expected in order, the titles that must be hidden, a listed file with its
 * type label, a second listed file and a file that must not appear. Every row seeds the same five
 * projects and differs only in which page reads them.
 */
using JalneRel.Models;

namespace JalneRel.Tests;

public class ProjectsTests
{
    /// <summary>
    /// Builds on HomeTests.Project, then sets the type, the portfolio flag and a one-image gallery.
    /// The image's alt text is the title plus " screenshot", which the page must render.
    /// </summary>
    private static PublicProject Project(string title, string projectType, bool displayInPortfolio, int displayOrder, bool isActive = true)
    {
        var project = HomeTests.Project(title, isActive, displayOrder);
        project.ProjectType = projectType;
        project.DisplayInPortfolio = displayInPortfolio;
        project.ImageGallery = new List<ProjectImage>
        {
            new() { ImageUrl = "/images/shot.png", AltText = $"{title} screenshot" }
        };
        return project;
    }

    [Theory]
    [InlineData("/Projects/Portfolio", "portfolio-websites", "Web Shop|Sales Dashboard", "Old Site|Churn Report|Booking App", "home.html", "Website File", "site.zip", "report.pbix")]
    [InlineData("/Projects/WebAppsAndSoftware", "web-apps", "Web Shop|Booking App", "Old Site|Sales Dashboard|Churn Report", "schema.sql", "Database Script", "setup.exe", "report.pbix")]
    [InlineData("/Projects/DataAnalytics", "data-analysis", "Sales Dashboard|Churn Report", "Web Shop|Booking App|Old Site", "sales.pbix", "Power BI Project", "sales.csv", "setup.exe")]
    public async Task ProjectPageShowsItsDatabaseProjectsAndFiles(
        string address, string folder, string shown, string hidden, string file, string fileType, string otherFile, string refusedFile)
    {
        using var site = new SiteFactory();
        site.AddRows(
            Project("Sales Dashboard", "Data-Analytics", true, 2),
            Project("Churn Report", "Data-Analytics", false, 3),
            Project("Web Shop", "Web-Apps-and-Software", true, 1),
            Project("Booking App", "Web-Apps-and-Software", false, 4),
            Project("Old Site", "Web-Apps-and-Software", true, 0, isActive: false));
        site.AddFile($"downloads/projects/{folder}/{file}");
        site.AddFile($"downloads/projects/{folder}/{otherFile}");
        site.AddFile($"downloads/projects/{folder}/{refusedFile}");

        var html = await site.CreateClient().GetStringAsync(address);

        var titles = shown.Split('|');
        // Compares where each title first appears, so the lower DisplayOrder must be rendered
        // first. For the web-apps row that is Web Shop (1) before Booking App (4).
        Assert.True(html.IndexOf(titles[0]) < html.IndexOf(titles[1]), "projects in DisplayOrder");
        Assert.Contains($"{titles[1]} screenshot", html);
        Assert.All(hidden.Split('|'), title => Assert.DoesNotContain(title, html));
        Assert.Contains($"/downloads/projects/{folder}/{file}", html);
        Assert.Contains(fileType, html);
        Assert.Contains($"/downloads/projects/{folder}/{otherFile}", html);
        // The refused file differs by folder: report.pbix is refused for portfolio and web apps,
        // and setup.exe for analytics.
        Assert.DoesNotContain(refusedFile, html);
        Assert.DoesNotContain("projects found", html);
    }
}
