using JalneRel.Models;
using Microsoft.EntityFrameworkCore;

namespace JalneRel.Data
{
    /// <summary>
    /// EF Core context handed to the controllers through their constructors.
    /// </summary>
    public class PortfolioDbContext : DbContext
    {
        public PortfolioDbContext(DbContextOptions<PortfolioDbContext> options) : base(options)
        {
        }

        public DbSet<PublicProject> PublicProjects { get; set; }
        public DbSet<ProjectImage> ProjectImages { get; set; }
        public DbSet<UserQualification> UserQualifications { get; set; }
    }
}
