/*
 * Product repository contract, keyed by long, with lookup by category id.
 */
using Common;
using System.Collections.Generic;

namespace Core
{
    public interface IProductRepository : IRepository<Product, long>
    {
        IEnumerable<Product> GetProductsByCategoryId(int CategoryId);
    }
}
