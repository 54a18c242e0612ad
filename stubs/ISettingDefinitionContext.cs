// Stand-in for ISettingDefinitionContext of ABP's Volo.Abp.Settings package, which no registry here
// serves.
namespace Volo.Abp.Settings;

public interface ISettingDefinitionContext
{
}
