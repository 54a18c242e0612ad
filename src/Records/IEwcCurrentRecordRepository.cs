/*
 * Repository for current-record entities, adding a lookup that returns one record for a device
 * number.
 */
using Zalvotia.Ics.Ewc.Enum;
using System;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.Ewc.Records
{
    public interface IEwcCurrentRecordRepository : IRepository<EwcCurrentRecord, Guid>
    {
        Task<EwcCurrentRecord> GetByDeviceNoAsync(string deviceNo);
    }
}
