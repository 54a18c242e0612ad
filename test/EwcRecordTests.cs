/*
 * Checks the record repositories. The latest record is found and updated by device number, and raw
 * records are stored through the generic repository. An episode update touches only its end time
 * and peak, and the episode cache is keyed by client and reading kind.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Domain.Repositories;
using Xunit;
using Zalvotia.Ics.Ewc.Enum;
using Zalvotia.Ics.Ewc.Records;

namespace Zalvotia.Ics.Ewc;

public class EwcRecordTests : EwcTestBase
{
    [Fact]
    public async Task The_latest_reading_is_found_by_device_number()
    {
        var record = new EwcCurrentRecord(Guid.NewGuid(), "D-1", Noon, Noon, 42, 0, 0, 0, 0, 0, 0, 0, 0, false, null);
        await InNewScope<IEwcCurrentRecordRepository>().InsertAsync(record, autoSave: true);

        var repository = InNewScope<IEwcCurrentRecordRepository>();
        var stored = await repository.GetByDeviceNoAsync("D-1");
        Assert.Equal(42, stored.Pm25);
        // An unknown number gives null, not an exception.
        Assert.Null(await repository.GetByDeviceNoAsync("D-9"));

        stored.Pm25 = 43;
        // The generic UpdateAsync marks the whole entity modified and saves it.
        await repository.UpdateAsync(stored, autoSave: true);
        Assert.Equal(43, (await InNewScope<IEwcCurrentRecordRepository>().GetByDeviceNoAsync("D-1")).Pm25);
    }

    [Fact]
    public async Task Raw_records_are_stored_and_read_through_the_generic_repository()
    {
        var clientId = Guid.NewGuid();
        var record = new EwcRecord(Guid.NewGuid(), null, clientId, "D-1", Noon, Noon, 42, 0, 0, 0, 0, 0, 0, 0, 0, false, null, null);
        await InNewScope<IRepository<EwcRecord, Guid>>().InsertAsync(record, autoSave: true);

        var stored = await InNewScope<IRepository<EwcRecord, Guid>>().GetAsync(record.Id);
        // Raw records carry ClientId as an ordinary property, unlike readings.
        Assert.Equal(clientId, stored.ClientId);
        Assert.Equal(42, stored.Pm25);
    }

    [Fact]
    public async Task An_alert_episode_update_changes_only_its_end_and_peak()
    {
        var alert = NewRecordAlert(Guid.NewGuid(), EwcNodeTypeEnum.Pm25, Noon);
        await InNewScope<IEwcRecordAlertRepository>().InsertAsync(alert, autoSave: true);

        // Only the id, end time, peak value and peak level are passed; the episode is then loaded
        // again in another scope.
        await InNewScope<IEwcRecordAlertRepository>().UpdateAsync(alert.Id, Noon.AddMinutes(5), 260, 3, autoSave: true);

        var stored = await InNewScope<IEwcRecordAlertRepository>().GetAsync(alert.Id);
        Assert.Equal((Noon.AddMinutes(5), 260.0, 3), (stored.EndTime, stored.MaxAlertValue, stored.MaxAlertLevel));
        // The begin time and the three level values keep what the constructor set.
        Assert.Equal((Noon, 75.0, 150.0, 250.0), (stored.BeginTime, stored.AlertLevel1Value, stored.AlertLevel2Value, stored.AlertLevel3Value));
        await Assert.ThrowsAsync<EntityNotFoundException>(
            () => InNewScope<IEwcRecordAlertRepository>().UpdateAsync(Guid.NewGuid(), Noon, 0, 0, autoSave: true));
    }

    [Fact]
    public async Task The_episode_cache_keeps_clients_and_node_types_apart()
    {
        var clientId = Guid.NewGuid();
        var alert = NewRecordAlert(clientId, EwcNodeTypeEnum.Pm25, Noon);
        // The entry is set in one scope and read in another, which works because the cache is an
        // application-wide singleton.
        await InNewScope<IEwcRecordAlertRepository>().SetCacheAsync(clientId, EwcNodeTypeEnum.Pm25, alert);

        var repository = InNewScope<IEwcRecordAlertRepository>();
        // The cache hands back the very object that was stored.
        Assert.Same(alert, await repository.GetCacheAsync(clientId, EwcNodeTypeEnum.Pm25));
        // The same client with another kind, and another client with the same kind, are separate
        // keys, and both miss.
        Assert.Null(await repository.GetCacheAsync(clientId, EwcNodeTypeEnum.Pm10));
        Assert.Null(await repository.GetCacheAsync(Guid.NewGuid(), EwcNodeTypeEnum.Pm25));
    }

    private static EwcRecordAlert NewRecordAlert(Guid clientId, EwcNodeTypeEnum nodeType, DateTime beginTime)
    {
        return new EwcRecordAlert(Guid.NewGuid(), null, clientId, Guid.NewGuid(), "D-1", nodeType, beginTime, beginTime,
            0, 80, 1, 75, 150, 250, false, false, Guid.Empty, default, null, default);
    }
}
