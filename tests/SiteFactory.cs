using JalneRel.Data;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.DependencyInjection;

namespace JalneRel.Tests;

/// <summary>
/// Starts the real Program outside Development, pointed by settings at a SQLite file and a web
/// root in a temporary folder of its own.
/// </summary>
public class SiteFactory : WebApplicationFactory<Program>
{
    private readonly string _folder = Directory.CreateTempSubdirectory("jalnerel-").FullName;

    public string WebRoot => Path.Combine(_folder, "wwwroot");

    protected override void ConfigureWebHost(IWebHostBuilder builder)
    {
        builder.UseEnvironment("Production");
        builder.UseSetting("ConnectionStrings:PortfolioDb", $"Data Source={Path.Combine(_folder, "test.db")}");
        builder.UseSetting(WebHostDefaults.WebRootKey, WebRoot);
    }

    public void AddRows(params object[] rows)
    {
        using var scope = Services.CreateScope();
        var context = scope.ServiceProvider.GetRequiredService<PortfolioDbContext>();
        context.AddRange(rows);
        context.SaveChanges();
    }

    /// <summary>Writes a file under the web root, e.g. "downloads/projects/web-apps/app.sql".</summary>
    public void AddFile(string path, string content = "file")
    {
        var fullPath = Path.Combine(WebRoot, path);
        Directory.CreateDirectory(Path.GetDirectoryName(fullPath)!);
        File.WriteAllText(fullPath, content);
    }

    protected override void Dispose(bool disposing)
    {
        base.Dispose(disposing);
        SqliteConnection.ClearAllPools();
        if (Directory.Exists(_folder))
        {
            Directory.Delete(_folder, true);
        }
    }
}
