/*
 * Models for the qualifications page: categories built from document folders, each with its linked
 * files, and the qualifications list.
 */
using JalneRel.Models;

namespace JalneRel.ViewModels;

public class QualificationsViewModel
{
    public List<QualificationCategoryViewModel> Categories { get; set; } = new();

    /// <summary>
    /// The public qualifications from the database, newest first.
    /// </summary>
    public List<UserQualification> Qualifications { get; set; } = new();
}

public class QualificationCategoryViewModel
{
    /// <summary>
    /// Holds the title-cased folder name. The controller drops categories whose Documents list is
    /// empty.
    /// </summary>
    public string Name { get; set; } = string.Empty;
    public List<QualificationDocumentViewModel> Documents { get; set; } = new();
}

public class QualificationDocumentViewModel : ProjectDownloadViewModel
{
}
