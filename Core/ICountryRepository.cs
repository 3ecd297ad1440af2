/*
 * Repository contract for Country entities keyed by int, adding no members.
 */
using Common;

namespace Core;

public interface ICountryRepository : IRepository<Country, int>
{
}
