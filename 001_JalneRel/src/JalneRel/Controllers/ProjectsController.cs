using System;
using System.Linq;
using System.Threading.Tasks;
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
    public class ProjectsController : Controller
    {
        private readonly PortfolioDbContext _context;

        public ProjectsController(PortfolioDbContext context)
        {
            _context = context;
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

            var viewModel = new PortfolioProjectsViewModel
            {
                Projects = portfolioProjects,
                TotalProjects = portfolioProjects.Count
            };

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

            var viewModel = new DataAnalyticsProjectsViewModel
            {
                Projects = dataProjects,
                TotalProjects = dataProjects.Count
            };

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

            var viewModel = new WebAppsProjectsViewModel
            {
                Projects = webAppsAndSoftwareProjects,
                TotalProjects = webAppsAndSoftwareProjects.Count
            };

            return View(viewModel);
        }
    }
}
