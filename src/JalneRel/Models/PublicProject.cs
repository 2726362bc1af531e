/*
 * One project row: text and image fields, flags and an order number for visibility and placement,
 * optional links, audit timestamps, and an ImageGallery of ProjectImage rows.
 */
using System;
using System.Collections.Generic;

namespace JalneRel.Models
{
    public class PublicProject
    {
        // Primary Key
        public int ProjectId { get; set; }

        // Core Project Information
        public string Title { get; set; }
        public string Description { get; set; }
        public string ImageFileName { get; set; }

        // Categorization and Visibility
        public string ProjectType { get; set; }
        /// <summary>
        /// Index doesn't check this flag; it filters on IsActive and sorts by DisplayOrder.
        /// </summary>
        public bool DisplayInPortfolio { get; set; }

        // Presentation Control
        public int DisplayOrder { get; set; }
        public bool IsActive { get; set; }
        /// <summary>
        /// Marked nullable, so EF Core maps these columns as optional when nullable reference types
        /// are enabled.
        /// </summary>
        public string? TechnologiesList { get; set; }
        public string? ProjectUrl { get; set; }
        public string? GitHubUrl { get; set; }

        // Timestamps and Ownership
        public string? CreatedBy { get; set; }
        public DateTime CreatedDate { get; set; }
        public DateTime? LastModifiedDate { get; set; }

        // Navigation Properties
        public ICollection<ProjectImage> ImageGallery { get; set; }
    }
}
