/*
 * Declares an ABP module that registers nothing of its own.
 */
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Ewc;

public class EwcDomainSharedModule : AbpModule
{

}
