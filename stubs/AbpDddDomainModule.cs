// Stand-in for AbpDddDomainModule of ABP's Volo.Abp.Ddd.Domain package, which no registry here
// serves.
using Volo.Abp.Modularity;

namespace Volo.Abp.Domain;

public class AbpDddDomainModule : AbpModule
{
}
