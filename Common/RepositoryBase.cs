/*
 * Generic repository over one entity set of an IDbContext, where every write saves at once through
 * the overridable SaveChanges, the hook subclasses can extend.
 */
using System.Collections.Generic;
using System.Data.Entity;

namespace Common;

public class RepositoryBase<T, TKey> : IRepository<T, TKey> where T : class
{
    protected readonly IDbContext Context;
    protected readonly DbSet<T> DbSet;

    public RepositoryBase(IDbContext context)
    {
        Context = context;
        DbSet = context.Set<T>();
    }

    public virtual IEnumerable<T> GetAll() => DbSet;

    public void Insert(T entity)
    {
        DbSet.Add(entity);
        SaveChanges();
    }

    /// <summary>
    /// Update only saves, so the entity must already be tracked by this context for its changes to
    /// be detected.
    /// </summary>
    public void Update(T entity) => SaveChanges();

    public void Delete(T entity)
    {
        DbSet.Remove(entity);
        SaveChanges();
    }

    protected virtual void SaveChanges() => Context.SaveChanges();
}
