/*
 * Reads the downloadable files for the three project sections from
 * wwwroot/downloads/projects/<folder> and turns each file into a card model with a readable name,
 * a site URL, an upper-case extension and a type label. Each Get...Projects method builds the
 * folder path and, if the folder is missing, creates it and returns an empty list. Otherwise it
 * keeps only the files whose lower-cased extension is on that section's list, maps each one to a
 * card and sorts the cards by name. The sections differ only in their extension lists and in the
 * switch that picks the label, and all three share FormatProjectName. Subfolders are not searched.
 */
using JalneRel.ViewModels;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc;

namespace JalneRel.Controllers;

public partial class ProjectsController : Controller
{
    /// <summary>
    /// Supplies WebRootPath, so every folder read here sits under the site's static files root, and
    /// its files can be reached by the "~/downloads/projects/..." URLs built below.
    /// </summary>
    private readonly IWebHostEnvironment _environment;

    #region Portfolio

    private List<PortfolioProjectViewModel> GetPortfolioProjects(string folderName)
    {
        var folderPath = Path.Combine(
            _environment.WebRootPath,
            "downloads",
            "projects",
            folderName
        );

        // A missing folder is created so that files can be dropped in later. The caller gets an
        // empty list instead of an exception from GetFiles.
        if (!Directory.Exists(folderPath))
        {
            Directory.CreateDirectory(folderPath);

            return new List<PortfolioProjectViewModel>();
        }

        // Extensions are compared after ToLowerInvariant, so the entries must be lower case:
        // "Report.PDF" matches ".pdf". A file with no extension yields "" and is dropped.
        // HomeController counts the same folders with its own, wider list.
        var allowedExtensions = new[]
        {
            ".zip",
            ".rar",
            ".7z",

            ".pdf",
            ".doc",
            ".docx",
            ".txt",

            ".cs",
            ".cshtml",
            ".html",
            ".css",
            ".js",
            ".json"
        };

        return Directory.GetFiles(folderPath)
            .Where(file =>
                allowedExtensions.Contains(
                    Path.GetExtension(file).ToLowerInvariant()
                )
            )
            .Select(file =>
            {
                // fileName keeps the extension because the URL needs it, while the display name is
                // built without it.
                var fileName = Path.GetFileName(file);
                var extension = Path.GetExtension(file).ToLowerInvariant();

                // For example, "my-site_v2.ZIP" gives Name "my site v2", Extension "ZIP", FileType
                // "Portfolio Website" and a URL ending in /my-site_v2.ZIP. EscapeDataString turns
                // spaces and other reserved characters into percent codes, and Url.Content
                // resolves "~" against the app's base path.
                return new PortfolioProjectViewModel
                {
                    Name = FormatProjectName(
                        Path.GetFileNameWithoutExtension(file)
                    ),

                    Url = Url.Content(
                        $"~/downloads/projects/{folderName}/{Uri.EscapeDataString(fileName)}"
                    ),

                    Extension = extension.TrimStart('.').ToUpperInvariant(),

                    FileType = GetPortfolioFileType(extension)
                };
            })
            .OrderBy(project => project.Name)
            .ToList();
    }

    /// <summary>
    /// Expects the lower-cased extension with its dot. The fallback is reached only if the allowed
    /// list gains an extension that no arm names.
    /// </summary>
    private static string GetPortfolioFileType(string extension)
    {
        return extension switch
        {
            ".zip" or ".rar" or ".7z"
                => "Portfolio Website",

            ".cs"
                => "C# Source File",

            ".cshtml"
                => "ASP.NET Core View",

            ".html"
                => "Website File",

            ".css"
                => "Stylesheet",

            ".js"
                => "JavaScript File",

            ".json"
                => "Project Data",

            ".pdf"
                => "Portfolio Documentation",

            ".doc" or ".docx"
                => "Project Document",

            ".txt"
                => "Project Notes",

            _
                => "Portfolio Project"
        };
    }

    #endregion

    #region Web Apps and Software

    /// <summary>
    /// Same steps as GetPortfolioProjects, except that .sql and .exe are also accepted and the
    /// labels come from GetSoftwareFileType.
    /// </summary>
    private List<WebAppProjectViewModel> GetWebAppProjects(string folderName)
    {
        var folderPath = Path.Combine(
            _environment.WebRootPath,
            "downloads",
            "projects",
            folderName
        );

        if (!Directory.Exists(folderPath))
        {
            Directory.CreateDirectory(folderPath);

            return new List<WebAppProjectViewModel>();
        }

        var allowedExtensions = new[]
        {
            ".zip",
            ".rar",
            ".7z",

            ".pdf",
            ".doc",
            ".docx",
            ".txt",

            ".cs",
            ".cshtml",
            ".html",
            ".css",
            ".js",
            ".json",
            ".sql",
            ".exe"
        };

        return Directory.GetFiles(folderPath)
            .Where(file =>
                allowedExtensions.Contains(
                    Path.GetExtension(file).ToLowerInvariant()
                )
            )
            .Select(file =>
            {
                var fileName = Path.GetFileName(file);
                var extension = Path.GetExtension(file).ToLowerInvariant();

                return new WebAppProjectViewModel
                {
                    Name = FormatProjectName(
                        Path.GetFileNameWithoutExtension(file)
                    ),

                    Url = Url.Content(
                        $"~/downloads/projects/{folderName}/{Uri.EscapeDataString(fileName)}"
                    ),

                    Extension = extension.TrimStart('.').ToUpperInvariant(),

                    FileType = GetSoftwareFileType(extension)
                };
            })
            .OrderBy(project => project.Name)
            .ToList();
    }

    /// <summary>
    /// The same extension can get a different label than in the portfolio section: ".html" is "Web
    /// Application" here but "Website File" there.
    /// </summary>
    private static string GetSoftwareFileType(string extension)
    {
        return extension switch
        {
            ".zip" or ".rar" or ".7z"
                => "Software Project",

            ".cs"
                => "C# Source File",

            ".cshtml"
                => "ASP.NET Core View",

            ".html"
                => "Web Application",

            ".css"
                => "Stylesheet",

            ".js"
                => "JavaScript Project",

            ".json"
                => "Project Data",

            ".sql"
                => "Database Script",

            ".pdf"
                => "Project Documentation",

            ".doc" or ".docx"
                => "Project Document",

            ".exe"
                => "Software Application",

            ".txt"
                => "Project Notes",

            _
                => "Software Project"
        };
    }
    #endregion

    #region Data Analytics

    /// <summary>
    /// Same steps again. This list has no .rar or .7z, and it adds Power BI, spreadsheet, CSV and
    /// slide formats.
    /// </summary>
    private List<DataAnalyticsProjectViewModel> GetDataAnalyticsProjects(string folderName)
    {
        var folderPath = Path.Combine(
            _environment.WebRootPath,
            "downloads",
            "projects",
            folderName
        );

        if (!Directory.Exists(folderPath))
        {
            Directory.CreateDirectory(folderPath);
            return new List<DataAnalyticsProjectViewModel>();
        }

        var allowedExtensions = new[]
        {
            ".pdf",
            ".pbix",
            ".xlsx",
            ".xls",
            ".csv",
            ".sql",
            ".zip",
            ".doc",
            ".docx",
            ".ppt",
            ".pptx"
        };

        return Directory
            .GetFiles(folderPath)
            .Where(file =>
                allowedExtensions.Contains(
                    Path.GetExtension(file).ToLowerInvariant()
                )
            )
            .Select(file =>
            {
                var fileName = Path.GetFileName(file);
                var extension = Path.GetExtension(file).ToLowerInvariant();

                return new DataAnalyticsProjectViewModel
                {
                    Name = FormatProjectName(
                        Path.GetFileNameWithoutExtension(file)
                    ),

                    Url = Url.Content(
                        $"~/downloads/projects/{folderName}/{Uri.EscapeDataString(fileName)}"
                    ),

                    Extension = extension
                        .TrimStart('.')
                        .ToUpperInvariant(),

                    FileType = GetDataAnalyticsFileType(extension)
                };
            })
            .OrderBy(project => project.Name)
            .ToList();
    }

    /// <summary>
    /// Turns hyphens and underscores into spaces and trims the ends without changing case, so
    /// "sales-report_2" gives "sales report 2". The cards are sorted by this name, so files whose
    /// names differ only in extension end up next to each other.
    /// </summary>
    private static string FormatProjectName(string fileName)
    {
        return fileName
            .Replace("-", " ")
            .Replace("_", " ")
            .Trim();
    }

    /// <summary>
    /// ".zip" is the only archive this section accepts, and it is labelled "Project Package".
    /// </summary>
    private static string GetDataAnalyticsFileType(string extension)
    {
        return extension switch
        {
            ".pbix" => "Power BI Project",
            ".xlsx" or ".xls" => "Excel Project",
            ".csv" => "Data File",
            ".sql" => "SQL Project",
            ".pdf" => "Project Report",
            ".ppt" or ".pptx" => "Presentation",
            ".doc" or ".docx" => "Project Document",
            ".zip" => "Project Package",
            _ => "Data Analytics Project"
        };
    }

    #endregion
}
