/*
 * Reads threshold sets in two ways: by device number through a join with clients, and by id
 * through the application-wide memory cache, which keeps the first loaded instance until
 * RemoveCacheAsync drops it.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Caching.Memory;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Zalvotia.Ics.Ewc.EntityFrameworkCore;

namespace Zalvotia.Ics.Ewc.Clients;

public class EfCoreEwcClientAlertRepository : EfCoreRepository<EwcDbContext, EwcClientAlert, Guid>, IEwcClientAlertRepository
{
    private readonly IMemoryCache _cache;

    public EfCoreEwcClientAlertRepository(EwcDbContext dbContext, IMemoryCache cache) : base(dbContext)
    {
        _cache = cache;
    }

    public async Task<EwcClientAlert> GetByDeviceNoAsync(string deviceNo)
    {
        var dbContext = await GetDbContextAsync();
        // This is an inner join, so null comes back both for an unknown device number and for a
        // client whose AlertId matches no threshold set.
        return await (from client in dbContext.Clients
                      join alert in dbContext.ClientAlerts on client.AlertId equals alert.Id
                      where client.DeviceNo == deviceNo
                      select alert).FirstOrDefaultAsync();
    }

    public Task<EwcClientAlert> GetCacheAsync(Guid id)
    {
        // The key pairs the entity type with the id, so entries from the other repositories on the
        // same cache cannot collide; no expiry is set, so later changes stay unseen until the
        // entry is removed.
        return _cache.GetOrCreateAsync((typeof(EwcClientAlert), id), _ => GetAsync(id));
    }

    public Task RemoveCacheAsync(Guid id)
    {
        _cache.Remove((typeof(EwcClientAlert), id));
        return Task.CompletedTask;
    }
}
