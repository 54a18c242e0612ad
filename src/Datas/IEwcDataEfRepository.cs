/*
 * Generic repository for device readings that also returns a queryable for a client id.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.Ewc.Datas;

public interface IEwcDataEfRepository : IRepository<EwcData, Guid>
{
    Task<IQueryable<EwcData>> GetQueryableAsync(Guid clientId);
}
