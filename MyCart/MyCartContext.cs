/*
 * Entity Framework context for products, categories and countries, taking the connection string
 * named MyCartContext from configuration. It registers ProductMapper before running the default
 * model setup.
 */
using Core;
using Common;
using System.Data.Entity;

namespace MyCart
{
    public class MyCartContext : DbContext, IDbContext
    {
        public MyCartContext()
            : base("name=MyCartContext")
        {

        }

        public DbSet<Product> Product { get; set; }

        public DbSet<Category> Category { get; set; }

        public DbSet<Country> Country { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.Configurations.Add(new ProductMapper());
            base.OnModelCreating(modelBuilder);
        }
    }

}
