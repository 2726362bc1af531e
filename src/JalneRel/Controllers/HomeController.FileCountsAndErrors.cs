using JalneRel.Models;
using JalneRel.ViewModels;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc;
using System.Diagnostics;

namespace JalneRel.Controllers
{
    public partial class HomeController : Controller
    {
        private readonly IWebHostEnvironment _environment;

        /// <summary>
        /// The three counts read the same folder names that ProjectsController lists, so renaming a
        /// folder means changing both places.
        /// Counts files by extension only, matched without regard to case, and does not look in subfolders.
        /// A missing folder counts as zero and, unlike the project pages, is not created here.
        /// </summary>
        private int CountProjectFiles(string folderName)
        {
            var folderPath = Path.Combine(
                _environment.WebRootPath,
                "downloads",
                "projects",
                folderName);

            if (!Directory.Exists(folderPath))
            {
                return 0;
            }

            return Directory
                .GetFiles(folderPath)
                .Count(file => AllowedProjectExtensions.Contains(
                    Path.GetExtension(file),
                    StringComparer.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Defaults to 404, but whatever status code is passed in is written to the response as
        /// given.
        /// Sends no-store headers so the not-found page is never served from a cache.
        /// </summary>
        [ResponseCache(Duration = 0, Location = ResponseCacheLocation.None, NoStore = true)]
        public IActionResult PageNotFound(int statusCode = 404)
        {
            Response.StatusCode = statusCode;
            return View();
        }

        /// <summary>
        /// The error page is never cached, so each failure shows its own request id.
        /// </summary>
        [ResponseCache(Duration = 0, Location = ResponseCacheLocation.None, NoStore = true)]
        public IActionResult Error()
        {
            // The current activity id is preferred so the shown id matches distributed traces;
            // otherwise the request's own trace identifier is used.
            return View(new ErrorViewModel
            {
                RequestId = Activity.Current?.Id ?? HttpContext.TraceIdentifier
            });
        }

        /// <summary>
        /// The union of the three project pages' lists, so the home page counts every file those
        /// pages can show.
        /// </summary>
        private static readonly string[] AllowedProjectExtensions =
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

            ".pbix",
            ".xlsx",
            ".xls",
            ".csv",
            ".ppt",
            ".pptx",

            ".exe"
        };
    }
}
