// Stand-in for EfCoreRepository<TDbContext, TEntity, TKey> of ABP's Volo.Abp.EntityFrameworkCore
// package, which no registry here serves. It works over the real EF Core on the DbContext of the
// current DI scope; ABP's unit of work and data filters are not rebuilt.
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Domain.Entities;

namespace Volo.Abp.Domain.Repositories.EntityFrameworkCore;

public class EfCoreRepository<TDbContext, TEntity, TKey> : IRepository<TEntity, TKey>
    where TDbContext : DbContext
    where TEntity : class
{
    private readonly TDbContext _dbContext;

    public EfCoreRepository(TDbContext dbContext)
    {
        _dbContext = dbContext;
    }

    protected Task<TDbContext> GetDbContextAsync()
    {
        return Task.FromResult(_dbContext);
    }

    protected Task<DbSet<TEntity>> GetDbSetAsync()
    {
        return Task.FromResult(_dbContext.Set<TEntity>());
    }

    public async Task<TEntity> InsertAsync(TEntity entity, bool autoSave = false, CancellationToken cancellationToken = default)
    {
        await _dbContext.Set<TEntity>().AddAsync(entity, cancellationToken);
        if (autoSave)
        {
            await _dbContext.SaveChangesAsync(cancellationToken);
        }
        return entity;
    }

    public async Task<TEntity> UpdateAsync(TEntity entity, bool autoSave = false, CancellationToken cancellationToken = default)
    {
        _dbContext.Update(entity);
        if (autoSave)
        {
            await _dbContext.SaveChangesAsync(cancellationToken);
        }
        return entity;
    }

    public async Task<TEntity> GetAsync(TKey id)
    {
        return await _dbContext.Set<TEntity>().FindAsync(id) ?? throw new EntityNotFoundException(typeof(TEntity), id);
    }
}
