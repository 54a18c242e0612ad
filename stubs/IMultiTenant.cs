// Stand-in for IMultiTenant of ABP's Volo.Abp.MultiTenancy packages, which no registry here serves.
// The tenant data filter is not rebuilt.
using System;

namespace Volo.Abp.MultiTenancy;

public interface IMultiTenant
{
    Guid? TenantId { get; }
}
