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
    public class HomeController : Controller
    {
        private readonly PortfolioDbContext _context;

        public HomeController(PortfolioDbContext context)
        {
            _context = context;
        }

        public async Task<IActionResult> Index()
        {
            // Only active projects, lowest DisplayOrder first; at most three are featured, and
            // fewer or none yields a shorter or empty list.
            var projects = await _context.PublicProjects
                .Where(p => p.IsActive)
                .OrderBy(p => p.DisplayOrder)
                .Take(3) // For featured projects
                .ToListAsync();

            // TotalProjects counts every active project in a second query, so it can exceed the
            // three featured ones.
            var viewModel = new HomeViewModel
            {
                FeaturedProjects = projects,
                TotalProjects = await _context.PublicProjects.CountAsync(p => p.IsActive)
            };

            return View(viewModel);
        }

        public IActionResult Privacy()
        {
            return View();
        }

        /// <summary>
        /// Sends no-store headers so the not-found page is never served from a cache.
        /// </summary>
        [ResponseCache(Duration = 0, Location = ResponseCacheLocation.None, NoStore = true)]
        public IActionResult PageNotFound()
        {
            return View();
        }
    }
}
