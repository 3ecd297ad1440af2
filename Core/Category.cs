/*
 * Category master entity keyed by an int, with nothing beyond its base.
 */
using Common;

namespace Core;

public class Category : MasterEntityBase<int>
{
}
