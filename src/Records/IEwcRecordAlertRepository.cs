/*
 * Repository for alert episodes. UpdateAsync sets a new end time, peak value and level on an alert
 * by id. The cache methods key on client id plus node type, so there is one entry per pair.
 */
using Zalvotia.Ics.Ewc.Enum;
using System;
using System.Threading;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.Ewc.Records;

public interface IEwcRecordAlertRepository : IRepository<EwcRecordAlert, Guid>
{
    Task<EwcRecordAlert> UpdateAsync(Guid id, DateTime endTime, double maxAlertValue, int maxAlertLevel, bool autoSave = false, CancellationToken cancellationToken = default);

    Task<EwcRecordAlert> GetCacheAsync(Guid clientId, EwcNodeTypeEnum nodeType);

    Task SetCacheAsync(Guid clientId, EwcNodeTypeEnum nodeType, EwcRecordAlert input);
}
