// Stand-in for SettingDefinitionProvider of ABP's Volo.Abp.Settings package, which no registry here
// serves.
namespace Volo.Abp.Settings;

public abstract class SettingDefinitionProvider
{
    public abstract void Define(ISettingDefinitionContext context);
}
