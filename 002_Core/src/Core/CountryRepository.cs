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
            // The query itself is cached, not its results, so each enumeration reads active
            // countries from the database again.
            return _Cache.Get<IQueryable<Country>>(Settings.AllCountryKey, () =>(from c in this.DbSet where(c.IsActive) 
                  select c), 60);
        }
    }
}
