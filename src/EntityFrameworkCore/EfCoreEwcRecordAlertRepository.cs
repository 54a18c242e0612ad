/*
 * Updates the end and peak of an alert episode, and keeps one episode per client and reading kind
 * in the shared memory cache. The cache is only set and read by hand: nothing is loaded from the
 * database when an entry is absent.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Caching.Memory;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Zalvotia.Ics.Ewc.EntityFrameworkCore;
using Zalvotia.Ics.Ewc.Enum;

namespace Zalvotia.Ics.Ewc.Records;

public class EfCoreEwcRecordAlertRepository : EfCoreRepository<EwcDbContext, EwcRecordAlert, Guid>, IEwcRecordAlertRepository
{
    private readonly IMemoryCache _cache;

    public EfCoreEwcRecordAlertRepository(EwcDbContext dbContext, IMemoryCache cache) : base(dbContext)
    {
        _cache = cache;
    }

    public async Task<EwcRecordAlert> UpdateAsync(Guid id, DateTime endTime, double maxAlertValue, int maxAlertLevel, bool autoSave = false, CancellationToken cancellationToken = default)
    {
        // GetAsync throws EntityNotFoundException for an unknown id. The loaded entity is tracked,
        // so without autoSave the three changes wait for the next SaveChanges of this scope's
        // DbContext.
        var alert = await GetAsync(id);
        alert.EndTime = endTime;
        alert.MaxAlertValue = maxAlertValue;
        alert.MaxAlertLevel = maxAlertLevel;
        if (autoSave)
        {
            await (await GetDbContextAsync()).SaveChangesAsync(cancellationToken);
        }
        return alert;
    }

    public Task<EwcRecordAlert> GetCacheAsync(Guid clientId, EwcNodeTypeEnum nodeType)
    {
        // Returns null when no episode was set for that client and kind; otherwise the stored
        // object itself comes back.
        return Task.FromResult(_cache.Get<EwcRecordAlert>((typeof(EwcRecordAlert), clientId, nodeType)));
    }

    public Task SetCacheAsync(Guid clientId, EwcNodeTypeEnum nodeType, EwcRecordAlert input)
    {
        _cache.Set((typeof(EwcRecordAlert), clientId, nodeType), input);
        return Task.CompletedTask;
    }
}
