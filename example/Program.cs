/*
 * Stores one PM2.5 reading for a device given on the command line. It boots the example host and
 * makes sure a client with that device number exists, creating a threshold set and the client on
 * first use. It then inserts the reading under that client and prints the client, its PM2.5 level
 * 1 threshold and its reading count. All three repositories come from one scope, so they share a
 * DbContext.
 */
using System;
using System.Globalization;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Zalvotia.Ics.Ewc.Clients;
using Zalvotia.Ics.Ewc.Datas;
using Zalvotia.Ics.Ewc.Example;

// The invariant culture makes "12.5" parse the same under any locale; a missing or unparsable
// value prints usage and exits with code 1.
if (args.Length < 2 || !double.TryParse(args[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var pm25))
{
    Console.WriteLine("usage: dotnet run --project example -- <device number> <PM2.5 value>");
    return 1;
}
var deviceNo = args[0];

// appsettings.json is copied beside the program, so it is found from any current directory.
using var application = await AbpApplicationFactory.CreateAsync<EwcExampleModule>(
    options => options.Configuration.BasePath = AppContext.BaseDirectory);
await application.InitializeAsync();
using var scope = application.ServiceProvider.CreateScope();
var clients = scope.ServiceProvider.GetRequiredService<IEwcClientRepository>();
var alerts = scope.ServiceProvider.GetRequiredService<IEwcClientAlertRepository>();
var datas = scope.ServiceProvider.GetRequiredService<IEwcDataRepository>();

var newClientId = Guid.NewGuid();
// The fresh id belongs to no stored client, so this is true just when some client already uses the
// number.
if (!await clients.CheckDeviceNoAsync(newClientId, deviceNo))
{
    var alert = await alerts.InsertAsync(new EwcClientAlert(Guid.NewGuid(), null, "Site thresholds", null,
        75, 115, 150, 150, 250, 350, 70, 80, 90, 35, 38, 40, 80, 90, 95, 5, 6, 7, 10, 13, 17, 300, 500, 800, null), autoSave: true);
    await clients.InsertAsync(new EwcClient(newClientId, null, deviceNo, "Device " + deviceNo, 0, alert.Id, null, null, null,
        true, true, true, true, true, true, true, true, true, null, 0, 0, null, null), autoSave: true);
}

var client = await clients.GetCacheAsync(deviceNo);
var now = DateTime.Now;
await datas.InsertAsync(client.Id, new EwcData(Guid.NewGuid(), client.Id, deviceNo, now, now, pm25, 0, 0, 0, 0, 0, 0, 0, 0, false, null));
var thresholds = await alerts.GetByDeviceNoAsync(deviceNo);

Console.WriteLine($"Device {client.DeviceNo}: {client.Name}");
Console.WriteLine($"Thresholds {thresholds.Name}: PM2.5 level 1 at {thresholds.Pm25Alert1}");
// The database file outlives the process, so this count includes readings from every earlier run
// for the device.
Console.WriteLine($"Readings of {client.DeviceNo}: {await datas.CountAsync(client.Id, new EwcDataQueryInput())}");
await application.ShutdownAsync();
return 0;
