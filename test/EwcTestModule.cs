/*
 * An in-memory SQLite database lasts only while a connection to it is open. So one connection is
 * opened during configuration, handed to every DbContext, and disposed at shutdown.
 */
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Modularity;
using Zalvotia.Ics.Ewc.EntityFrameworkCore;

namespace Zalvotia.Ics.Ewc;

/// <summary>
/// Joins the module as a host does, on an in-memory SQLite database that lives as long as the application.
/// </summary>
[DependsOn(typeof(EwcEntityFrameworkCoreModule))]
public class EwcTestModule : AbpModule
{
    private SqliteConnection _connection;

    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        _connection = new SqliteConnection("Data Source=:memory:");
        _connection.Open();
        // Passing the open connection, not a connection string, makes every DbContext see the same
        // database; a connection string would give each context a fresh empty one.
        context.Services.AddDbContext<EwcDbContext>(options => options.UseSqlite(_connection));
    }

    public override void OnApplicationInitialization(ApplicationInitializationContext context)
    {
        using var scope = context.ServiceProvider.CreateScope();
        // EnsureCreated builds the tables from the model before any test runs.
        scope.ServiceProvider.GetRequiredService<EwcDbContext>().Database.EnsureCreated();
    }

    public override void OnApplicationShutdown(ApplicationShutdownContext context)
    {
        _connection.Dispose();
    }
}
