/*
 * Shared database settings: connection string name, changeable table prefix, optional schema.
 */
namespace Zalvotia.Ics.Ewc;

public static class EwcDbProperties
{
    public const string ConnectionStringName = "Ewc";

    public static string DbTablePrefix { get; set; } = "Ics";

    public static string DbSchema { get; set; } = null;
}
