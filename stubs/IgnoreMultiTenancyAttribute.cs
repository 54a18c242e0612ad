// Stand-in for IgnoreMultiTenancyAttribute of ABP's Volo.Abp.MultiTenancy packages, which no
// registry here serves.
using System;

namespace Volo.Abp.MultiTenancy;

[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property)]
public class IgnoreMultiTenancyAttribute : Attribute
{
}
