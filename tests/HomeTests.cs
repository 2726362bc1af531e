using JalneRel.Models;

namespace JalneRel.Tests;

public class HomeTests
{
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
    public async Task HomeShowsTheActiveProjectsOnly()
    {
        using var site = new SiteFactory();
        site.AddRows(Project("Sales Dashboard"), Project("Churn Model"), Project("Old Report", isActive: false));

        var response = await site.CreateClient().GetAsync("/");
        var html = await response.Content.ReadAsStringAsync();

        Assert.Equal(200, (int)response.StatusCode);
        Assert.Contains("Sales Dashboard", html);
        Assert.Contains("Churn Model", html);
        Assert.DoesNotContain("Old Report", html);
    }
}
