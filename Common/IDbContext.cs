/*
 * Minimal data context contract: change tracking, typed entity sets and saving.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace Common;

public interface IDbContext
{
    DbChangeTracker ChangeTracker { get; }

    DbSet<TEntity> Set<TEntity>() where TEntity : class;

    int SaveChanges();
}
