/*
 * Checks the qualification document listing built from folders and the database list of
 * qualifications. The folder test expects folder and file names turned into display titles, and
 * folders holding no accepted document left out. The list test seeds three public rows and expects
 * newest-first order and no row tied to a user id.
 */
using JalneRel.Models;

namespace JalneRel.Tests;

public class QualificationsTests
{
    [Fact]
    public async Task DocumentsPageListsFoldersThatHoldDocuments()
    {
        using var site = new SiteFactory();
        site.AddFile("qualifications/first-aid/level-one.pdf");
        // The upper-case extension must still be accepted, and the underscore in "Level_Two" must
        // show as "Level Two".
        site.AddFile("qualifications/first-aid/Level_Two.DOCX");
        // Drafts holds only a .txt file, so that folder must not be listed.
        site.AddFile("qualifications/drafts/notes.txt");

        var html = await site.CreateClient().GetStringAsync("/Qualifications");

        Assert.Contains("First Aid", html);
        Assert.Contains("href=\"/qualifications/first-aid/level-one.pdf\"", html);
        Assert.Contains("Level Two", html);
        Assert.DoesNotContain("Drafts", html);
        Assert.DoesNotContain("No qualifications found", html);
    }

    /// <summary>
    /// Builds a public row whose GraduationYear is the completion year. The title goes into
    /// DocumentUrl unescaped, and userId defaults to null.
    /// </summary>
    private static UserQualification Qualification(string title, DateOnly completionDate, int? userId = null) => new()
    {
        Title = title,
        Institution = "Open College",
        CertificationType = "Certificate",
        CompletionDate = completionDate,
        GraduationYear = completionDate.Year.ToString(),
        Description = "",
        DocumentUrl = $"/qualifications/{title}.pdf",
        MimeType = "application/pdf",
        IsPublic = true,
        UserId = userId
    };

    [Fact]
    public async Task AllMyQualificationsListsPublicRowsNewestFirst()
    {
        using var site = new SiteFactory();
        site.AddRows(
            Qualification("Excel Basics", new DateOnly(2021, 5, 1)),
            Qualification("Power BI Analyst", new DateOnly(2024, 3, 1)),
            Qualification("Someone Else's", new DateOnly(2025, 1, 1), userId: 7));

        var html = await site.CreateClient().GetStringAsync("/Qualifications/AllMyQualifications");

        // Power BI Analyst (2024) must come before Excel Basics (2021).
        Assert.True(html.IndexOf("Power BI Analyst") < html.IndexOf("Excel Basics"), "newest first");
        Assert.Contains("Open College", html);
        // The space in the document path must stay as it is in the rendered href.
        Assert.Contains("href=\"/qualifications/Excel Basics.pdf\"", html);
        // The 2025 row has UserId 7, so it must be left out even though it is public and the
        // newest.
        Assert.DoesNotContain("Someone Else", html);
    }
}
