/*
 * xUnit tests that drive the category, country and product repositories over one shared context
 * and the process-wide memory cache. They expect GetAll to yield only active entities even right
 * after inactive ones are inserted, and expect a write that changes data to drop any cached list
 * so the next read sees it. The product test also counts which of two Settings cache keys survive
 * each kind of write.
 */
using System;
using System.Linq;
using System.Runtime.Caching;
using Common;
using Core;
using MyCart;
using Xunit;

public class RepositoryTests
{
    /// <summary>
    /// Static, so every test instance shares this context and cache; the repositories below are per
    /// instance but wrap these same objects.
    /// </summary>
    static readonly MyCartContext Context = new MyCartContext();
    static readonly ICache Cache = new MemoryCacheManager();
    readonly CategoryRepository Categories = new CategoryRepository(Context, Cache);
    readonly CountryRepository Countries = new CountryRepository(Context, Cache);
    readonly ProductRepository Products = new ProductRepository(Context, Cache);

    [Fact]
    public void ActiveCategoriesAreCachedUntilASave()
    {
        var active = new Category { IsActive = true };
        Categories.Insert(active);
        Categories.Insert(new Category());
        var all = Categories.GetAll();
        Assert.Contains(active, all);
        // An inactive category was just inserted, so this expects GetAll to filter it out.
        Assert.DoesNotContain(all, c => !c.IsActive);
        Categories.Delete(active);
        Assert.False(Context.Category.Any(c => c.ID == active.ID));
        // The row is gone from the store, and GetAll must agree, so Delete must not leave a stale
        // cached list.
        Assert.DoesNotContain(active, Categories.GetAll());
    }

    [Fact]
    public void ActiveCountriesAreCachedUntilASave()
    {
        var country = new Country { IsActive = true };
        Countries.Insert(new Country());
        using (var other = new MyCartContext())
            Assert.DoesNotContain(new CountryRepository(other, Cache).GetAll(), c => !c.IsActive);
        Countries.Insert(country);
        Assert.Contains(country, Countries.GetAll());
        country.IsActive = false;
        Countries.Update(country);
        // Update only saves the tracked change to IsActive; the country must then vanish from
        // GetAll, so that save has to invalidate the cached list.
        Assert.DoesNotContain(country, Countries.GetAll());
    }

    [Fact]
    public void ActiveProductsAllAndByCategory()
    {
        var category = new Category();
        Categories.Insert(category);
        var active = new Product { CategoryId = category.ID, IsActive = true };
        Products.Insert(active);
        Products.Insert(new Product { CategoryId = category.ID });
        using (var other = new MyCartContext())
            Assert.Equal(new[] { active.ID }, new ProductRepository(other, Cache).GetProductsByCategoryId(category.ID).Select(p => p.ID));
        Assert.Empty(Products.GetProductsByCategoryId(-1));
        Assert.Contains(active, Products.GetAll());
        Assert.DoesNotContain(Products.GetAll(), p => !p.IsActive);
    }

    /// <summary>
    /// Fills both product caches by reading, runs the write, then returns how many of the two keys
    /// remain: 0 means both were dropped, 2 means both kept.
    /// </summary>
    int ProductCachesHeldAfter(Action write)
    {
        Products.GetAll();
        Products.GetProductsByCategoryId(0);
        write();
        return new[] { Settings.AllProductsKey, Settings.ProductsCategoryKey }.Count(k => MemoryCache.Default.Contains(k));
    }

    [Fact]
    public void ProductWritesDropBothCachesWhenSomethingChanged()
    {
        var product = new Product();
        // Trace: inserting a new row gives 0; updating with nothing changed gives 2, so a no-op
        // save keeps the caches; after setting IsActive, Update gives 0; Delete gives 0.
        Assert.Equal(0, ProductCachesHeldAfter(() => Products.Insert(product)));
        Assert.Equal(2, ProductCachesHeldAfter(() => Products.Update(product)));
        product.IsActive = true;
        Assert.Equal(0, ProductCachesHeldAfter(() => Products.Update(product)));
        Assert.Equal(0, ProductCachesHeldAfter(() => Products.Delete(product)));
    }
}
