/*
 * Checks that the model holds exactly six entity types and that each maps to a table named with
 * the module prefix plus "Ewc" in the module schema; an entity added without such a mapping fails
 * this test.
 */
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Xunit;
using Zalvotia.Ics.Ewc.EntityFrameworkCore;

namespace Zalvotia.Ics.Ewc;

public class EwcDbContextTests : EwcTestBase
{
    [Fact]
    public void Every_table_carries_the_module_prefix_and_schema()
    {
        var entityTypes = InNewScope<EwcDbContext>().Model.GetEntityTypes().ToList();

        Assert.Equal(6, entityTypes.Count);
        Assert.All(entityTypes, entityType =>
        {
            Assert.StartsWith(EwcDbProperties.DbTablePrefix + "Ewc", entityType.GetTableName());
            Assert.Equal(EwcDbProperties.DbSchema, entityType.GetSchema());
        });
    }
}
