/*
 * Holds the setting group name constant used by this module.
 */
namespace Zalvotia.Ics.Ewc.Settings;

public static class EwcSettings
{
    public const string GroupName = "Ewc";
}
