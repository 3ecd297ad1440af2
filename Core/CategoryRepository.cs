/*
 * Serves active categories from a shared cache. Saving clears that cache entry before committing,
 * so the next GetAll call reloads from the database.
 */
using Common;
using System.Collections.Generic;
using System.Linq;

namespace Core
{
    public class CategoryRepository : RepositoryBase<Category, int>, ICategoryRepository
    {
        private readonly ICache _Cache;
        public CategoryRepository(IDbContext context, ICache _cache)
            : base(context)
        {
            _Cache = _cache;
        }

        public override IEnumerable<Category> GetAll()
        {
            // The cached list already excludes inactive categories, so callers never see them.
            return _Cache.Get(Settings.CategoryCacheKey, () => base.GetAll().Where(c => c.IsActive).ToList());
        }

        protected override void SaveChanges()
        {
            _Cache.Remove(Settings.CategoryCacheKey);
            this.Context.SaveChanges();
        }
    }
}
