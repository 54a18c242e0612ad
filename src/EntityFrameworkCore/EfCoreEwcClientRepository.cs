/*
 * Looks clients up by device number, either straight from the database or through the shared
 * memory cache, and checks whether another client already holds a device number. A cached client
 * is the instance first loaded, and it stays until RevemoCacheAsync removes its entry.
 */
using System;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Caching.Memory;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Zalvotia.Ics.Ewc.EntityFrameworkCore;

namespace Zalvotia.Ics.Ewc.Clients;

public class EfCoreEwcClientRepository : EfCoreRepository<EwcDbContext, EwcClient, Guid>, IEwcClientRepository
{
    private readonly IMemoryCache _cache;

    public EfCoreEwcClientRepository(EwcDbContext dbContext, IMemoryCache cache) : base(dbContext)
    {
        _cache = cache;
    }

    public async Task<bool> CheckDeviceNoAsync(Guid id, string deviceNo)
    {
        // Leaving out the given id lets a client keep its own number when edited: the result is
        // true only when a different client holds deviceNo.
        return await (await GetDbSetAsync()).AnyAsync(x => x.Id != id && x.DeviceNo == deviceNo);
    }

    public async Task<EwcClient> GetAsync(string deviceNo)
    {
        // Unlike the threshold lookup, a missing device number throws EntityNotFoundException
        // instead of returning null.
        return await (await GetDbSetAsync()).FirstOrDefaultAsync(x => x.DeviceNo == deviceNo)
               ?? throw new EntityNotFoundException(typeof(EwcClient), deviceNo);
    }

    public Task<EwcClient> GetCacheAsync(string deviceNo)
    {
        return _cache.GetOrCreateAsync((typeof(EwcClient), deviceNo), _ => GetAsync(deviceNo));
    }

    public Task RevemoCacheAsync(string deviceNo)
    {
        _cache.Remove((typeof(EwcClient), deviceNo));
        return Task.CompletedTask;
    }
}
