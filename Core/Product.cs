/*
 * Product master entity keyed by a long, linked to a category by id.
 */
using Common;

namespace Core;

public class Product : MasterEntityBase<long>
{
    public int CategoryId { get; set; }
}
