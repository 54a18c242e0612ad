/*
 * Adds a lookup of the latest record by device number to the generic repository; it returns null
 * when no record has that number.
 */
using System;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
using Zalvotia.Ics.Ewc.EntityFrameworkCore;

namespace Zalvotia.Ics.Ewc.Records;

public class EfCoreEwcCurrentRecordRepository : EfCoreRepository<EwcDbContext, EwcCurrentRecord, Guid>, IEwcCurrentRecordRepository
{
    public EfCoreEwcCurrentRecordRepository(EwcDbContext dbContext) : base(dbContext)
    {
    }

    public async Task<EwcCurrentRecord> GetByDeviceNoAsync(string deviceNo)
    {
        return await (await GetDbSetAsync()).FirstOrDefaultAsync(x => x.DeviceNo == deviceNo);
    }
}
