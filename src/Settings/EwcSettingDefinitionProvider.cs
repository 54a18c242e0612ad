/*
 * Registered ABP setting provider whose Define adds nothing, so no settings are declared.
 */
using Volo.Abp.Settings;

namespace Zalvotia.Ics.Ewc.Settings;
public class EwcSettingDefinitionProvider : SettingDefinitionProvider
{
    public override void Define(ISettingDefinitionContext context)
    {
    }
}
