/*
 * Each repository is transient, so every resolution is a new object. The DbContext it receives is
 * shared within a scope, and the memory cache across the whole application.
 */
using System;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Volo.Abp.Modularity;
using Zalvotia.Ics.Ewc.Clients;
using Zalvotia.Ics.Ewc.Datas;
using Zalvotia.Ics.Ewc.Records;

namespace Zalvotia.Ics.Ewc.EntityFrameworkCore;

/// <summary>
/// Registers the module's repositories. The host registers EwcDbContext with its provider and the
/// connection string named EwcDbProperties.ConnectionStringName.
/// </summary>
[DependsOn(typeof(EwcDomainModule))]
public class EwcEntityFrameworkCoreModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        // AddMemoryCache registers one singleton cache, so cached clients, threshold sets and
        // episodes are seen from every scope until removed.
        context.Services.AddMemoryCache();
        context.Services.AddTransient<IEwcClientRepository, EfCoreEwcClientRepository>();
        context.Services.AddTransient<IEwcClientAlertRepository, EfCoreEwcClientAlertRepository>();
        context.Services.AddTransient<IEwcDataRepository, EfCoreEwcDataRepository>();
        // The data repository is bound under both interfaces. Each interface resolves to its own
        // instance, and both work on the same scoped DbContext.
        context.Services.AddTransient<IEwcDataEfRepository, EfCoreEwcDataRepository>();
        context.Services.AddTransient<IEwcCurrentRecordRepository, EfCoreEwcCurrentRecordRepository>();
        context.Services.AddTransient<IEwcRecordAlertRepository, EfCoreEwcRecordAlertRepository>();
        // Raw records have no repository class of their own and use the generic one.
        context.Services.AddTransient<IRepository<EwcRecord, Guid>, EfCoreRepository<EwcDbContext, EwcRecord, Guid>>();
    }
}
