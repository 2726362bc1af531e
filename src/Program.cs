using System;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.StaticFiles;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using JalneRel.Data;
using JalneRel.Models;

// Builds the web host; services must be registered on builder before Build is called, after which
// the container is fixed.
var builder = WebApplication.CreateBuilder(args);

// Add services to the container.
builder.Services.AddControllersWithViews();
builder.Services.AddDbContext<PortfolioDbContext>(options =>
    options.UseSqlite(builder.Configuration.GetConnectionString("PortfolioDb")));

var app = builder.Build();

// Creates the database file and its tables when they are missing.
using (var scope = app.Services.CreateScope())
{
    scope.ServiceProvider.GetRequiredService<PortfolioDbContext>().Database.EnsureCreated();
}

// Configure the HTTP request pipeline.
if (!app.Environment.IsDevelopment())
{
    // Outside development, unhandled exceptions re-execute the request at /Home/Error.
    app.UseExceptionHandler("/Home/Error");
}

// Requests that end with an error status and no body, such as unknown addresses, re-execute
// /Home/PageNotFound with that status code.
app.UseStatusCodePagesWithReExecute("/Home/PageNotFound", "?statusCode={0}");


app.UseHttpsRedirection();
app.UseRouting();
app.UseAuthorization();
// The project pages list these extensions too; without a content type the files would answer 404.
var contentTypes = new FileExtensionContentTypeProvider();
contentTypes.Mappings[".pbix"] = "application/octet-stream";
contentTypes.Mappings[".sql"] = "application/sql";
contentTypes.Mappings[".cs"] = "text/plain";
contentTypes.Mappings[".cshtml"] = "text/plain";
contentTypes.Mappings[".7z"] = "application/x-7z-compressed";
app.UseStaticFiles(new StaticFileOptions { ContentTypeProvider = contentTypes });

// With no segments, "/" maps to HomeController.Index; id is optional.
app.MapControllerRoute(
    name: "default",
    pattern: "{controller=Home}/{action=Index}/{id?}");

app.Run();
