/*
 * Checks the client and threshold-set repositories against SQLite: lookups by device number, the
 * device number check, and caches that keep serving their first loaded instance after the row
 * changes, until the entry is removed. Each step takes a repository from a new scope, so reads go
 * to the database and not to a DbContext that already tracks the entity.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Domain.Entities;
using Xunit;
using Zalvotia.Ics.Ewc.Clients;

namespace Zalvotia.Ics.Ewc;

public class EwcClientTests : EwcTestBase
{
    [Fact]
    public async Task Devices_are_found_by_number_checked_and_cached_until_removed()
    {
        var device = NewClient("D-1", Guid.NewGuid());
        var other = NewClient("D-2", Guid.NewGuid());
        await InNewScope<IEwcClientRepository>().InsertAsync(device, autoSave: true);
        await InNewScope<IEwcClientRepository>().InsertAsync(other, autoSave: true);

        Assert.Equal(device.Id, (await InNewScope<IEwcClientRepository>().GetAsync("D-1")).Id);
        // An unknown number throws here instead of returning null.
        await Assert.ThrowsAsync<EntityNotFoundException>(() => InNewScope<IEwcClientRepository>().GetAsync("D-9"));

        var repository = InNewScope<IEwcClientRepository>();
        // D-1 belongs to device, so asking for other finds it taken. Asking for device itself does
        // not, and D-9 is free.
        Assert.True(await repository.CheckDeviceNoAsync(other.Id, "D-1"));
        Assert.False(await repository.CheckDeviceNoAsync(device.Id, "D-1"));
        Assert.False(await repository.CheckDeviceNoAsync(device.Id, "D-9"));

        // This first cached read loads the client in its own scope and stores that instance.
        Assert.Equal("Device D-1", (await InNewScope<IEwcClientRepository>().GetCacheAsync("D-1")).Name);
        var stored = await repository.GetAsync("D-1");
        stored.Name = "Renamed";
        await repository.UpdateAsync(stored, autoSave: true);
        Assert.Equal("Renamed", (await InNewScope<IEwcClientRepository>().GetAsync("D-1")).Name);
        // The row now says Renamed, but the cache still holds the instance loaded before the
        // update.
        Assert.Equal("Device D-1", (await InNewScope<IEwcClientRepository>().GetCacheAsync("D-1")).Name);

        await InNewScope<IEwcClientRepository>().RevemoCacheAsync("D-1");
        // Once the entry is removed, the next cached read goes to the database and picks up the
        // new name.
        Assert.Equal("Renamed", (await InNewScope<IEwcClientRepository>().GetCacheAsync("D-1")).Name);
    }

    [Fact]
    public async Task Threshold_sets_are_found_through_device_numbers_and_cached_until_removed()
    {
        var set = NewClientAlert("Site", 75);
        await InNewScope<IEwcClientAlertRepository>().InsertAsync(set, autoSave: true);
        var clients = InNewScope<IEwcClientRepository>();
        // Without autoSave these two clients only enter the DbContext; the autoSave insert that
        // follows, on the same repository, saves all three together.
        await clients.InsertAsync(NewClient("D-1", set.Id));
        await clients.InsertAsync(NewClient("D-2", set.Id));
        await clients.InsertAsync(NewClient("D-3", Guid.NewGuid()), autoSave: true);

        var repository = InNewScope<IEwcClientAlertRepository>();
        Assert.Equal(set.Id, (await repository.GetByDeviceNoAsync("D-1")).Id);
        Assert.Equal(set.Id, (await repository.GetByDeviceNoAsync("D-2")).Id);
        // D-3 points at an id with no threshold set, so the join yields nothing.
        Assert.Null(await repository.GetByDeviceNoAsync("D-3"));
        Assert.Null(await repository.GetByDeviceNoAsync("D-9"));

        Assert.Equal(75, (await InNewScope<IEwcClientAlertRepository>().GetCacheAsync(set.Id)).Pm25Alert1);
        var stored = await repository.GetAsync(set.Id);
        stored.Pm25Alert1 = 60;
        await repository.UpdateAsync(stored, autoSave: true);
        // The update reached the database, but the cached set still reports 75.
        Assert.Equal(75, (await InNewScope<IEwcClientAlertRepository>().GetCacheAsync(set.Id)).Pm25Alert1);

        await InNewScope<IEwcClientAlertRepository>().RemoveCacheAsync(set.Id);
        Assert.Equal(60, (await InNewScope<IEwcClientAlertRepository>().GetCacheAsync(set.Id)).Pm25Alert1);
    }

    private static EwcClient NewClient(string deviceNo, Guid alertId)
    {
        return new EwcClient(Guid.NewGuid(), null, deviceNo, "Device " + deviceNo, 0, alertId, null, null, null,
            true, true, true, true, true, true, true, true, true, null, 0, 0, null, null);
    }

    private static EwcClientAlert NewClientAlert(string name, double pm25Alert1)
    {
        return new EwcClientAlert(Guid.NewGuid(), null, name, null, pm25Alert1, 150, 250, 150, 250, 350,
            70, 80, 90, 35, 38, 40, 80, 90, 95, 5, 6, 7, 10, 13, 17, 300, 500, 800, null);
    }
}
