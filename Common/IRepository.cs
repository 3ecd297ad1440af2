/*
 * Generic repository contract for listing, inserting, updating and deleting entities.
 */
using System.Collections.Generic;

namespace Common;

public interface IRepository<T, TKey>
{
    IEnumerable<T> GetAll();

    void Insert(T entity);

    void Update(T entity);

    void Delete(T entity);
}
