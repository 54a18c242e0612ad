// Stand-in for IRepository<TEntity, TKey> of ABP's Volo.Abp.Ddd.Domain package, which no registry
// here serves.
namespace Volo.Abp.Domain.Repositories;

public interface IRepository<TEntity, TKey>
    where TEntity : class
{
}
