/*
 * Repository contract for Category entities keyed by int, adding no members.
 */
using Common;

namespace Core;

public interface ICategoryRepository : IRepository<Category, int>
{
}
