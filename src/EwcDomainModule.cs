/*
 * ABP domain module; DependsOn loads the DDD and shared-domain modules before it.
 */
using Volo.Abp.Domain;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Ewc;

[DependsOn(typeof(AbpDddDomainModule), typeof(EwcDomainSharedModule))]
public class EwcDomainModule : AbpModule
{

}
