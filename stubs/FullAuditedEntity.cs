// Stand-in for FullAuditedEntity<TKey> of ABP's Volo.Abp.Ddd.Domain package, which no registry here
// serves. The audit and soft-delete fields are not rebuilt.
namespace Volo.Abp.Domain.Entities.Auditing;

public abstract class FullAuditedEntity<TKey> : Entity<TKey>
{
    protected FullAuditedEntity()
    {
    }

    protected FullAuditedEntity(TKey id) : base(id)
    {
    }
}
