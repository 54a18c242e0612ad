/*
 * Checks that starting EwcDomainModule also loads AbpDddDomainModule and EwcDomainSharedModule.
 */
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp;
using Volo.Abp.Domain;
using Xunit;

namespace Zalvotia.Ics.Ewc;

public class EwcDomainModuleTests
{
    [Fact]
    public async Task Loading_the_module_loads_its_dependencies()
    {
        // No test base is used here: this application has no database and is disposed when the
        // test ends.
        using var application = await AbpApplicationFactory.CreateAsync<EwcDomainModule>();
        await application.InitializeAsync();

        var modules = application.Modules.Select(module => module.Type).ToList();
        Assert.Contains(typeof(AbpDddDomainModule), modules);
        Assert.Contains(typeof(EwcDomainSharedModule), modules);
        Assert.Contains(typeof(EwcDomainModule), modules);
    }
}
