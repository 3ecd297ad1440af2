/*
 * Entity holding a country code and name, keyed by int.
 */
using Common;

namespace Core
{
    public class Country : MasterEntityBase<int>
    {
        public string CountryCode { get; set; }

        public string CountryName { get; set; }
    }
}
