/*
 * Sets up the example host: EwcDbContext is registered on SQLite with the connection string read
 * from configuration, and at startup the database and its tables are created when they are
 * missing.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Modularity;
using Zalvotia.Ics.Ewc.EntityFrameworkCore;

namespace Zalvotia.Ics.Ewc.Example;

/// <summary>
/// The host here: joins the module on the SQLite database named by the "Ewc" connection string.
/// </summary>
[DependsOn(typeof(EwcEntityFrameworkCoreModule))]
public class EwcExampleModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        var connectionString = context.Services.GetConfiguration().GetConnectionString(EwcDbProperties.ConnectionStringName);
        context.Services.AddDbContext<EwcDbContext>(options => options.UseSqlite(connectionString));
    }

    public override void OnApplicationInitialization(ApplicationInitializationContext context)
    {
        using var scope = context.ServiceProvider.CreateScope();
        // EwcDbContext is a scoped service, so it is taken from a scope made here; EnsureCreated
        // changes nothing in a database that already exists.
        scope.ServiceProvider.GetRequiredService<EwcDbContext>().Database.EnsureCreated();
    }
}
