/*
 * Builds the qualifications page from the folders under wwwroot/qualifications. Each subfolder
 * becomes a category named after the folder, and its .pdf, .doc and .docx files become links.
 * Index calls GetQualificationCategories, which calls GetDocumentsFromCategory for each subfolder
 * and drops categories with no matching files. Categories and documents are both sorted by display
 * name. Files placed directly in the qualifications folder are not listed.
 */
using JalneRel.ViewModels;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc;

namespace JalneRel.Controllers;

public partial class QualificationsController : Controller
{
    private readonly IWebHostEnvironment _environment;

    /// <summary>
    /// Matched below with OrdinalIgnoreCase, so ".PDF" also passes.
    /// </summary>
    private static readonly string[] AllowedExtensions =
    {
        ".pdf",
        ".doc",
        ".docx"
    };

    public IActionResult Index()
    {
        // Only Categories is filled here; Qualifications keeps its empty default.
        var model = new QualificationsViewModel
        {
            Categories = GetQualificationCategories()
        };

        return View("AllMyQualifications", model);
    }

    private List<QualificationCategoryViewModel> GetQualificationCategories()
    {
        var qualificationsPath = Path.Combine(
            _environment.WebRootPath,
            "qualifications"
        );

        // As with the project folders, a missing folder is created and the page gets no
        // categories.
        if (!Directory.Exists(qualificationsPath))
        {
            Directory.CreateDirectory(qualificationsPath);

            return new List<QualificationCategoryViewModel>();
        }

        return Directory
            .GetDirectories(qualificationsPath)
            .Select(categoryFolder =>
            {
                var folderName = Path.GetFileName(categoryFolder);

                var documents = GetDocumentsFromCategory(
                    categoryFolder,
                    folderName
                );

                return new QualificationCategoryViewModel
                {
                    Name = FormatCategoryName(folderName),
                    Documents = documents
                };
            })
            .Where(category => category.Documents.Any())
            .OrderBy(category => category.Name)
            .ToList();
    }

    private List<QualificationDocumentViewModel> GetDocumentsFromCategory(
        string categoryFolder,
        string folderName)
    {
        return Directory
            .GetFiles(categoryFolder)
            .Where(file => AllowedExtensions.Contains(
                Path.GetExtension(file),
                StringComparer.OrdinalIgnoreCase
            ))
            .Select(file =>
            {
                var fileName = Path.GetFileName(file);

                var displayName = FormatDocumentName(
                    Path.GetFileNameWithoutExtension(file)
                );

                // Each part is escaped on its own, so a space in a folder name becomes %20 while
                // the slash between folder and file stays a path separator.
                var encodedFolder = Uri.EscapeDataString(folderName);
                var encodedFile = Uri.EscapeDataString(fileName);

                return new QualificationDocumentViewModel
                {
                    Name = displayName,
                    Url = Url.Content(
                        $"~/qualifications/{encodedFolder}/{encodedFile}"
                    )
                };
            })
            .OrderBy(document => document.Name)
            .ToList();
    }

    /// <summary>
    /// For example, "web-DEV_courses" becomes "web DEV courses" and then "Web Dev Courses".
    /// </summary>
    private static string FormatCategoryName(string folderName)
    {
        return folderName
            .Replace("-", " ")
            .Replace("_", " ")
            .Trim()
            .ToTitleCase();
    }

    private static string FormatDocumentName(string fileName)
    {
        return fileName
            .Replace("-", " ")
            .Replace("_", " ")
            .Trim();
    }
}

public static class StringExtensions
{
    /// <summary>
    /// Lower-cases the text first because TextInfo.ToTitleCase leaves all-capital words unchanged,
    /// and the casing follows the current culture. Null or blank input gives "".
    /// </summary>
    public static string ToTitleCase(this string value)
    {
        if (string.IsNullOrWhiteSpace(value))
        {
            return string.Empty;
        }

        return System.Globalization.CultureInfo.CurrentCulture.TextInfo
            .ToTitleCase(value.ToLower());
    }
}
