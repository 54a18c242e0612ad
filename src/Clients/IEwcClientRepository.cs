/*
 * Repository contract for clients, adding device-number lookup, an id-and-device-number check, and
 * cache read and RevemoCacheAsync eviction by device number.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.Ewc.Clients;

public interface IEwcClientRepository : IRepository<EwcClient, Guid>
{
    Task<bool> CheckDeviceNoAsync(Guid id, string deviceNo);
    Task<EwcClient> GetAsync(string deviceNo);
    Task<EwcClient> GetCacheAsync(string deviceNo);
    Task RevemoCacheAsync(string deviceNo);

}
