using System;

namespace JalneRel.Models
{
    /// <summary>
    /// One image in a project's gallery, tied to it by ProjectId.
    /// </summary>
    public class ProjectImage
    {
        public int ImageId { get; set; }
        public int ProjectId { get; set; }       // Link to PublicProject
        public string ImageUrl { get; set; }     // Path or URL of the image
        public string AltText { get; set; }      // Text for accessibility
        /// <summary>
        /// Marks the image to use as the thumbnail; nothing shown limits a project to one.
        /// </summary>
        public bool IsPrimary { get; set; }   // Flag for thumbnail image
        public DateTime UploadDate { get; set; }

        // Navigation Properties
        public PublicProject Project { get; set; }
    }
}
