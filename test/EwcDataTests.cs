/*
 * Checks that readings stay apart per client, that the time bounds include their ends, and that
 * sorting and paging follow the given string or the newest-first default.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Xunit;
using Zalvotia.Ics.Ewc.Datas;

namespace Zalvotia.Ics.Ewc;

public class EwcDataTests : EwcTestBase
{
    [Fact]
    public async Task Readings_are_counted_and_paged_per_client_within_the_time_bounds()
    {
        var clientId = Guid.NewGuid();
        var otherClientId = Guid.NewGuid();
        foreach (var (hour, pm25) in new[] { (1, 30.0), (2, 10.0), (3, 20.0) })
        {
            // Readings land at Noon plus 1, 2 and 3 hours with PM2.5 values 30, 10 and 20, and
            // their client comes only from the clientId argument.
            await InNewScope<IEwcDataRepository>().InsertAsync(clientId, NewData(Noon.AddHours(hour), pm25));
        }
        await InNewScope<IEwcDataRepository>().InsertAsync(otherClientId, NewData(Noon.AddHours(2), 99));

        var repository = InNewScope<IEwcDataRepository>();
        var all = new EwcDataQueryInput();
        Assert.Equal(3, await repository.CountAsync(clientId, all));
        Assert.Equal(1, await repository.CountAsync(otherClientId, all));
        // The bounds include their ends: from Noon plus 2 hours keeps the +2h and +3h readings,
        // and up to Noon plus 2 hours keeps +1h and +2h.
        Assert.Equal(2, await repository.CountAsync(clientId, new EwcDataQueryInput { StartClientTime = Noon.AddHours(2) }));
        Assert.Equal(2, await repository.CountAsync(clientId, new EwcDataQueryInput { EndClientTime = Noon.AddHours(2) }));

        var between = new EwcDataQueryInput { StartClientTime = Noon.AddHours(2), EndClientTime = Noon.AddHours(3) };
        Assert.Equal(new[] { 20.0, 10.0 }, (await repository.GetPagedListAsync(clientId, between, 0, 10, "")).Select(x => x.Pm25));
        Assert.Equal(new[] { 10.0, 20.0, 30.0 }, (await repository.GetPagedListAsync(clientId, all, 0, 10, "Pm25")).Select(x => x.Pm25));
        // Newest first gives 20, 10, 30, so skipping one and taking one leaves 10.
        Assert.Equal(new[] { 10.0 }, (await repository.GetPagedListAsync(clientId, all, 1, 1, "ClientTime desc")).Select(x => x.Pm25));

        var query = await InNewScope<IEwcDataEfRepository>().GetQueryableAsync(otherClientId);
        Assert.Equal(new[] { 99.0 }, query.Select(x => x.Pm25).ToArray());
    }

    private static EwcData NewData(DateTime clientTime, double pm25)
    {
        // The Guid.Empty passed here has no effect on which client a reading is counted under.
        return new EwcData(Guid.NewGuid(), Guid.Empty, "D-1", clientTime, clientTime, pm25, 0, 0, 0, 0, 0, 0, 0, 0, false, null);
    }
}
