/*
 * Data store contract where each call takes a client id: insert one reading, count filtered
 * readings, or fetch one sorted page.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.Ewc.Datas;

public interface IEwcDataRepository
{
    Task<EwcData> InsertAsync(Guid clientId, EwcData entity);


    Task<int> CountAsync(Guid clientId, EwcDataQueryInput input);

    Task<List<EwcData>> GetPagedListAsync(Guid clientId, EwcDataQueryInput input, int skipCount, int maxResultCount, string sorting);
}
