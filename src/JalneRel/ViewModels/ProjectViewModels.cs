/*
 * Models for the project download pages and the home page. Each file card derives from
 * ProjectDownloadViewModel. The three section page models share one shape: header text, a GitHub
 * link, the files from the folder and the projects from the database.
 */
using JalneRel.Models;

namespace JalneRel.ViewModels;

/// <summary>
/// Name and Url also serve the qualification documents, which derive from this class.
/// </summary>
public class ProjectDownloadViewModel
{
    public string Name { get; set; } = "";
    public string Url { get; set; } = "";
}

/// <summary>
/// One file of a project folder; the web apps and data analytics files are shown the same way.
/// </summary>
public class PortfolioProjectViewModel : ProjectDownloadViewModel
{
    /// <summary>
    /// Holds the upper-case extension without its dot, such as "PDF", and FileType holds the label
    /// picked by the section's switch.
    /// </summary>
    public string Extension { get; set; } = "";
    public string FileType { get; set; } = "";
}

/// <summary>
/// This class and DataAnalyticsProjectViewModel add no members; they only give each section's list
/// its own element type.
/// </summary>
public class WebAppProjectViewModel : PortfolioProjectViewModel
{
}

public class DataAnalyticsProjectViewModel : PortfolioProjectViewModel
{
}

/// <summary>
/// The home page: the featured database projects and the number of files in each project folder.
/// </summary>
public class HomeViewModel
{
    public List<PublicProject> FeaturedProjects { get; set; } = new();
    public int TotalProjects { get; set; }
    public string Name { get; set; } = "";
    public string Title { get; set; } = "";
    public int PortfolioProjectCount { get; set; }
    public int WebAppsProjectCount { get; set; }
    public int DataAnalyticsProjectCount { get; set; }
}

public class DataAnalyticsProjectsViewModel
{
    public string Title { get; set; } = "";
    public string Category { get; set; } = "";
    public string Subtitle { get; set; } = "";
    public string GitHubUrl { get; set; } = "";

    public List<DataAnalyticsProjectViewModel> Projects { get; set; }
        = new();

    public List<PublicProject> PublicProjects { get; set; } = new();
    public int TotalProjects { get; set; }
}

public class WebAppsProjectsViewModel
{
    public string Title { get; set; } = "";
    public string Category { get; set; } = "";
    public string Subtitle { get; set; } = "";
    public string GitHubUrl { get; set; } = "";

    public List<WebAppProjectViewModel> Projects { get; set; }
        = new();

    public List<PublicProject> PublicProjects { get; set; } = new();
    public int TotalProjects { get; set; }
}

public class PortfolioProjectsViewModel
{
    public string Title { get; set; } = "";
    public string Category { get; set; } = "";
    public string Subtitle { get; set; } = "";
    public string GitHubUrl { get; set; } = "";

    public List<PortfolioProjectViewModel> Projects { get; set; }
        = new();

    public List<PublicProject> PublicProjects { get; set; } = new();
    public int TotalProjects { get; set; }
}
