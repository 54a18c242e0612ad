// Stand-in for IRepository<TEntity, TKey> of ABP's Volo.Abp.Ddd.Domain package, which no registry
// here serves.
using System.Threading;
using System.Threading.Tasks;

namespace Volo.Abp.Domain.Repositories;

public interface IRepository<TEntity, TKey>
    where TEntity : class
{
    Task<TEntity> InsertAsync(TEntity entity, bool autoSave = false, CancellationToken cancellationToken = default);

    Task<TEntity> UpdateAsync(TEntity entity, bool autoSave = false, CancellationToken cancellationToken = default);

    /// <summary>
    /// Throws EntityNotFoundException when there is no entity with that id.
    /// </summary>
    Task<TEntity> GetAsync(TKey id);
}
