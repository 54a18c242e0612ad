/*
 * Repository contract for alert threshold sets, adding lookup by device number plus cache read and
 * eviction by id.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.Ewc.Clients
{
    public interface IEwcClientAlertRepository : IRepository<EwcClientAlert, Guid>
    {
        Task<EwcClientAlert> GetByDeviceNoAsync(string deviceNo);
        Task<EwcClientAlert> GetCacheAsync(Guid id);
        Task RemoveCacheAsync(Guid id);
    }
}
