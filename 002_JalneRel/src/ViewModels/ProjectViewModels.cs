namespace JalneRel.ViewModels;

/// <summary>
/// One downloadable file as shown in a list: a display name and an app-relative link.
/// </summary>
public class ProjectDownloadViewModel
{
    public string Name { get; set; } = "";
    public string Url { get; set; } = "";
}

/// <summary>
/// Page model for the data analytics downloads; Projects is filled from files found on disk and may
/// be empty.
/// </summary>
public class DataAnalyticsProjectsViewModel
{
    public string Title { get; set; } = "";
    public string Category { get; set; } = "";
    public string Subtitle { get; set; } = "";
    public string GitHubUrl { get; set; } = "";

    public List<DataAnalyticsProjectViewModel> Projects { get; set; }
        = new();
}

/// <summary>
/// Page model for the web apps and software downloads, built the same way as the other project
/// pages.
/// </summary>
public class WebAppsProjectsViewModel
{
    public string Title { get; set; } = "";
    public string Category { get; set; } = "";
    public string Subtitle { get; set; } = "";
    public string GitHubUrl { get; set; } = "";

    public List<WebAppProjectViewModel> Projects { get; set; }
        = new();
}

/// <summary>
/// Page model for the portfolio websites downloads; an empty folder gives an empty Projects list,
/// never null.
/// </summary>
public class PortfolioProjectsViewModel
{
    public string Title { get; set; } = "";
    public string Category { get; set; } = "";
    public string Subtitle { get; set; } = "";
    public string GitHubUrl { get; set; } = "";

    public List<PortfolioProjectViewModel> Projects { get; set; }
        = new();
}
