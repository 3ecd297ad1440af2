/*
 * Cache key strings the repositories use to store and clear their cached lists of active entities.
 */
namespace Core
{
    public static class Settings
    {
        public const string AllCountryKey="#AllCountryKey#";
        public const string CategoryCacheKey = "AllActiveCategory";
        public const string AllProductsKey = "AllActiveProductCache";
        public const string ProductsCategoryKey = "ActiveProductByCategoryCache";
    }
}
