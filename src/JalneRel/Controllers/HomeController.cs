/*
 * Builds the home page: Index reads projects through the injected PortfolioDbContext, puts the
 * first three active ones plus counts into a HomeViewModel and renders it, while Privacy renders
 * its view with no model.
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
    public partial class HomeController : Controller
    {
        private readonly PortfolioDbContext _context;

        public HomeController(PortfolioDbContext context, IWebHostEnvironment environment)
        {
            _context = context;
            _environment = environment;
        }

        public async Task<IActionResult> Index()
        {
            // Filtering comes before ordering, so inactive rows never take one of the three slots;
            // with fewer than three active projects the list is shorter.
            var projects = await _context.PublicProjects
                .Where(p => p.IsActive)
                .OrderBy(p => p.DisplayOrder)
                .Take(3) // For featured projects
                .ToListAsync();

            var viewModel = new HomeViewModel
            {
                FeaturedProjects = projects,
                TotalProjects = await _context.PublicProjects.CountAsync(p => p.IsActive),

                Name = "Alex Morgan",
                Title = "Technology, Business & Project Professional",

                PortfolioProjectCount = CountProjectFiles("portfolio-websites"),
                WebAppsProjectCount = CountProjectFiles("web-apps"),
                DataAnalyticsProjectCount = CountProjectFiles("data-analysis")
            };

            return View(viewModel);
        }

        public IActionResult Privacy()
        {
            return View();
        }
    }
}
