/*
 * Maps the module's six entities to tables whose names start with the configured prefix followed
 * by "Ewc", all in the configured schema. The provider and connection come from the options the
 * host supplies.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.Ewc.Clients;
using Zalvotia.Ics.Ewc.Datas;
using Zalvotia.Ics.Ewc.Records;

namespace Zalvotia.Ics.Ewc.EntityFrameworkCore;

public class EwcDbContext : DbContext
{
    public DbSet<EwcClient> Clients { get; set; }
    public DbSet<EwcClientAlert> ClientAlerts { get; set; }
    public DbSet<EwcData> Datas { get; set; }
    public DbSet<EwcRecord> Records { get; set; }
    public DbSet<EwcCurrentRecord> CurrentRecords { get; set; }
    public DbSet<EwcRecordAlert> RecordAlerts { get; set; }

    /// <summary>
    /// Taking typed options lets AddDbContext&lt;EwcDbContext&gt; supply the provider
    /// configuration.
    /// </summary>
    public EwcDbContext(DbContextOptions<EwcDbContext> options) : base(options)
    {
    }

    protected override void OnModelCreating(ModelBuilder builder)
    {
        base.OnModelCreating(builder);

        // Each new entity needs a ToTable call like these, because a test checks every entity type
        // for the prefix and schema.
        builder.Entity<EwcClient>(b => b.ToTable(EwcDbProperties.DbTablePrefix + "EwcClients", EwcDbProperties.DbSchema));
        builder.Entity<EwcClientAlert>(b => b.ToTable(EwcDbProperties.DbTablePrefix + "EwcClientAlerts", EwcDbProperties.DbSchema));
        builder.Entity<EwcData>(b =>
        {
            b.ToTable(EwcDbProperties.DbTablePrefix + "EwcDatas", EwcDbProperties.DbSchema);
            // EwcData has no ClientId property: the client of a reading is kept in this column alone.
            b.Property<Guid>("ClientId");
        });
        builder.Entity<EwcRecord>(b => b.ToTable(EwcDbProperties.DbTablePrefix + "EwcRecords", EwcDbProperties.DbSchema));
        builder.Entity<EwcCurrentRecord>(b => b.ToTable(EwcDbProperties.DbTablePrefix + "EwcCurrentRecords", EwcDbProperties.DbSchema));
        builder.Entity<EwcRecordAlert>(b => b.ToTable(EwcDbProperties.DbTablePrefix + "EwcRecordAlerts", EwcDbProperties.DbSchema));
    }
}
