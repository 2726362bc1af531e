using System;

namespace JalneRel.Models
{
    public class UserQualification
    {
        public int QualificationId { get; set; }
        /// <summary>
        /// The public qualifications page lists only rows where this is null.
        /// </summary>
        public int? UserId { get; set; } // Link to the user who earned it

        // Qualification Details
        public string Title { get; set; }
        public string Institution { get; set; }
        public string CertificationType { get; set; }
        /// <summary>
        /// Sorts the qualifications list, latest first.
        /// </summary>
        public DateOnly CompletionDate { get; set; }
        public string GraduationYear { get; set; }

        // Content & Proof
        public string Description { get; set; }
        public string DocumentUrl { get; set; } // Link to PDF or image of the certificate
        public string MimeType { get; set; }
        public long? FileSize { get; set; }
        /// <summary>
        /// Must be true for the qualification to be listed publicly.
        /// </summary>
        public bool IsPublic { get; set; }

        // Metadata
        public DateTime CreatedDate { get; set; }
    }
}
