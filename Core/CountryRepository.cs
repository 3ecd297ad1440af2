/*
 * Returns active countries from a cached list that is loaded from the database when the entry is
 * missing, and clears that entry before each save so the next read reloads it.
 */
using Common;
using System.Collections.Generic;
using System.Linq;

namespace Core
{
    public class CountryRepository : RepositoryBase<Country, int>, ICountryRepository
    {
        private readonly ICache _Cache;
        public CountryRepository(IDbContext context, ICache _cache) : base(context)
        {
            _Cache = _cache;
        }
        public override IEnumerable<Country> GetAll()
        {
            // ToList runs the query here, so the cache stores the fetched countries rather than a
            // query that runs again later.
            return _Cache.Get<List<Country>>(Settings.AllCountryKey, () =>(from c in this.DbSet where(c.IsActive) 
                  select c).ToList(), 60);
        }

        protected override void SaveChanges()
        {
            _Cache.Remove(Settings.AllCountryKey);
            this.Context.SaveChanges();
        }
    }
}
