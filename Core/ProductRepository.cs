/*
 * Caches active products under two keys, one filtered per call by category and one returned whole
 * by GetAll. Saving clears both keys before committing.
 */
using Common;
using System.Collections.Generic;
using System.Linq;

namespace Core
{
    public class ProductRepository : RepositoryBase<Product, long>, IProductRepository
    {
        private readonly ICache _Cache;
        public ProductRepository(IDbContext context, ICache _cache)
            : base(context)
        {
            _Cache = _cache;
        }

        public IEnumerable<Product> GetProductsByCategoryId(int CategoryId)
        {
            // The cached value is the active-product list. The category filter is added on each
            // call, so one entry serves every category.
            return _Cache.Get<List<Product>>(Settings.AllProductsKey, 
                () => base.DbSet.Where(p => p.IsActive).ToList())
                .Where(p => p.CategoryId == CategoryId);

        }

        public override IEnumerable<Product> GetAll()
        {
            // Holds the same active-product list as AllProductsKey under a separate key, so both
            // entries must be removed together on save.
            return _Cache.Get<List<Product>>
                (Settings.ProductsCategoryKey, () => base.GetAll().Where(p => p.IsActive).ToList());
        }


        protected override void SaveChanges()
        {
            // With no pending changes, neither cache entry is cleared and nothing is committed.
            if (this.Context.ChangeTracker.HasChanges())
            {
                _Cache.Remove(Settings.AllProductsKey);
                _Cache.Remove(Settings.ProductsCategoryKey);
                this.Context.SaveChanges();
            }

        }
    }
}
