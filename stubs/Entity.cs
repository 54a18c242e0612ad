// Stand-in for Entity<TKey> of ABP's Volo.Abp.Ddd.Domain package, which no registry here serves.
namespace Volo.Abp.Domain.Entities;

public abstract class Entity<TKey>
{
    public virtual TKey Id { get; protected set; }

    protected Entity()
    {
    }

    protected Entity(TKey id)
    {
        Id = id;
    }
}
