/*
 * Maps the three model classes to database tables through EF Core, with one DbSet per table and
 * each primary key named explicitly.
 */
using JalneRel.Models;
using Microsoft.EntityFrameworkCore;

namespace JalneRel.Data
{
    public class PortfolioDbContext : DbContext
    {
        public PortfolioDbContext(DbContextOptions<PortfolioDbContext> options) : base(options)
        {
        }

        public DbSet<PublicProject> PublicProjects { get; set; }
        public DbSet<ProjectImage> ProjectImages { get; set; }
        public DbSet<UserQualification> UserQualifications { get; set; }

        // The key names don't follow EF Core's Id or <type>Id convention, so they are declared here.
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // A single int key is treated by EF Core as database-generated, so a new project gets
            // its ProjectId when saved.
            modelBuilder.Entity<PublicProject>().HasKey(p => p.ProjectId);
            modelBuilder.Entity<ProjectImage>().HasKey(i => i.ImageId);
            modelBuilder.Entity<UserQualification>().HasKey(q => q.QualificationId);
        }
    }
}
