/*
 * Lists the public qualification rows from the database and renders them in the view named after
 * the action. The constructor also assigns _environment, which the document-folder listing of this
 * partial class uses.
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
    public partial class QualificationsController : Controller
    {
        private readonly PortfolioDbContext _context;

        public QualificationsController(PortfolioDbContext context, IWebHostEnvironment environment)
        {
            _context = context;
            _environment = environment;
        }

        /// <summary>
        /// Index renders this same view, but it fills Categories instead of Qualifications. The
        /// view therefore gets only one of the two lists, depending on which action served the
        /// request.
        /// </summary>
        public async Task<IActionResult> AllMyQualifications()
        {
            // Only rows with no UserId that are marked public are listed, newest CompletionDate
            // first.
            var qualifications = await _context.UserQualifications
                .Where(q => q.UserId == null && q.IsPublic)
                .OrderByDescending(q => q.CompletionDate)
                .ToListAsync();

            var viewModel = new QualificationsViewModel
            {
                Qualifications = qualifications
            };
            return View(viewModel);
        }
    }
}
