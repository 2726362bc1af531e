/*
 * Each of the three pages joins two sources: active projects from the database, with their image
 * galleries, and the downloadable files in one folder under the web root, listed by the helpers in
 * the other half of this partial class. The constructor must set both fields, because those
 * helpers read _environment. Each action then packs both lists, together with fixed page text,
 * into its own view model.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using JalneRel.Models;
using JalneRel.Data;
using JalneRel.ViewModels;

namespace JalneRel.Controllers
{
    /// <summary>
    /// Each action lists active projects with their image galleries, ordered by DisplayOrder, and
    /// counts them in memory.
    /// </summary>
    public partial class ProjectsController : Controller
    {
        /// <summary>
        /// Read only by the three actions below, for their PublicProjects queries.
        /// </summary>
        private readonly PortfolioDbContext _context;

        /// <summary>
        /// _environment is declared beside the file-listing helpers, and they call its WebRootPath,
        /// so leaving it unassigned here would make every page throw when it lists files.
        /// </summary>
        public ProjectsController(PortfolioDbContext context, IWebHostEnvironment environment)
        {
            _context = context;
            _environment = environment;
        }

        public async Task<IActionResult> Portfolio()
        {
            // A project must be both active and flagged for the portfolio; ProjectType is not
            // checked here.
            var portfolioProjects = await _context.PublicProjects
                .Include(p => p.ImageGallery)
                .Where(p => p.DisplayInPortfolio && p.IsActive)
                .OrderBy(p => p.DisplayOrder)
                .ToListAsync();

            // TotalProjects is the number of database rows, while Projects holds the files in the
            // folder. The two lists are separate and may differ in size. The folder name
            // "portfolio-websites" must match the one HomeController counts.
            var viewModel = new PortfolioProjectsViewModel
            {
                Title = "Portfolio Websites",
                Category = "WEB DEVELOPMENT",

                Subtitle =
                    "A collection of portfolio websites created to showcase my development work, technical skills and professional journey.",

                GitHubUrl = "https://github.com/portfolio-owner",

                Projects = GetPortfolioProjects("portfolio-websites"),

                PublicProjects = portfolioProjects,
                TotalProjects = portfolioProjects.Count
            };

            // The view name is given explicitly but is the same as the action's name, so it
            // resolves to the same view that View() would find.
            return View("Portfolio", viewModel);
        }

        public async Task<IActionResult> DataAnalytics()
        {
            // ProjectType is matched exactly against "Data-Analytics", so any other spelling or
            // casing drops the project from this page.
            var dataProjects = await _context.PublicProjects
                .Include(p => p.ImageGallery)
                .Where(p => p.ProjectType == "Data-Analytics" && p.IsActive)
                .OrderBy(p => p.DisplayOrder)
                .ToListAsync();

            // The files come from "data-analysis". On the first request the helper creates that
            // folder if it is missing, so this GET can write to disk.
            var viewModel = new DataAnalyticsProjectsViewModel
            {
                Title = "Data Analytics Projects",
                Category = "DATA ANALYTICS",

                Subtitle =
                    "A growing collection of practical dashboards, reports, spreadsheets and business intelligence projects.",

                GitHubUrl = "https://github.com/portfolio-owner",

                Projects = GetDataAnalyticsProjects("data-analysis"),

                PublicProjects = dataProjects,
                TotalProjects = dataProjects.Count
            };

            // With no view name given, the view is found by the action name, "DataAnalytics".
            return View(viewModel);
        }

        public async Task<IActionResult> WebAppsAndSoftware()
        {
            // The match against "Web-Apps-and-Software" is exact in the same way; a project of
            // another type never appears here.
            var webAppsAndSoftwareProjects = await _context.PublicProjects
                .Include(p => p.ImageGallery)
                .Where(p => p.ProjectType == "Web-Apps-and-Software" && p.IsActive)
                .OrderBy(p => p.DisplayOrder)
                .ToListAsync();

            // The files come from "web-apps", the same folder HomeController counts. That listing
            // also accepts .sql and .exe files.
            var viewModel = new WebAppsProjectsViewModel
            {
                Title = "Web Apps and Software",
                Category = "SOFTWARE DEVELOPMENT",

                Subtitle =
                    "A growing collection of web applications, software projects and practical development work created using modern technologies.",

                GitHubUrl = "https://github.com/portfolio-owner",

                Projects = GetWebAppProjects("web-apps"),

                PublicProjects = webAppsAndSoftwareProjects,
                TotalProjects = webAppsAndSoftwareProjects.Count
            };

            // The view is found by the action name, "WebAppsAndSoftware".
            return View(viewModel);
        }
    }
}
