/*
 * Stores and queries readings per client, where the client is held in the ClientId shadow column
 * and not on the entity. Counting and paging share one query. It takes the client's readings,
 * narrows them by optional ClientTime bounds that include their ends, then sorts by a dynamic LINQ
 * string and pages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Zalvotia.Ics.Ewc.EntityFrameworkCore;

namespace Zalvotia.Ics.Ewc.Datas;

public class EfCoreEwcDataRepository : EfCoreRepository<EwcDbContext, EwcData, Guid>, IEwcDataRepository, IEwcDataEfRepository
{
    public EfCoreEwcDataRepository(EwcDbContext dbContext) : base(dbContext)
    {
    }

    public async Task<EwcData> InsertAsync(Guid clientId, EwcData entity)
    {
        var dbContext = await GetDbContextAsync();
        // The shadow column can only be set through the change-tracker entry, so it is written
        // before saving; this insert always saves at once.
        dbContext.Datas.Add(entity).Property("ClientId").CurrentValue = clientId;
        await dbContext.SaveChangesAsync();
        return entity;
    }

    public async Task<int> CountAsync(Guid clientId, EwcDataQueryInput input)
    {
        return await (await GetFilteredQueryableAsync(clientId, input)).CountAsync();
    }

    public async Task<List<EwcData>> GetPagedListAsync(Guid clientId, EwcDataQueryInput input, int skipCount, int maxResultCount, string sorting)
    {
        return await (await GetFilteredQueryableAsync(clientId, input))
            .OrderBy(string.IsNullOrWhiteSpace(sorting) ? nameof(EwcData.ClientTime) + " desc" : sorting)
            .PageBy(skipCount, maxResultCount)
            .ToListAsync();
    }

    public async Task<IQueryable<EwcData>> GetQueryableAsync(Guid clientId)
    {
        // EF.Property lets the filter on the shadow column translate to SQL.
        return (await GetDbSetAsync()).Where(x => EF.Property<Guid>(x, "ClientId") == clientId);
    }

    private async Task<IQueryable<EwcData>> GetFilteredQueryableAsync(Guid clientId, EwcDataQueryInput input)
    {
        return (await GetQueryableAsync(clientId))
            .WhereIf(input.StartClientTime.HasValue, x => x.ClientTime >= input.StartClientTime)
            .WhereIf(input.EndClientTime.HasValue, x => x.ClientTime <= input.EndClientTime);
    }
}
