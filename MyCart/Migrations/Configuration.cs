/*
 * Entity Framework migrations setup for MyCartContext. Migrations must be added explicitly rather
 * than applied automatically, and Seed adds no data.
 */
namespace MyCart.Migrations
{
    using System.Data.Entity;
    using System.Data.Entity.Migrations;

    internal sealed class Configuration : DbMigrationsConfiguration<MyCart.MyCartContext>
    {
        public Configuration()
        {
            AutomaticMigrationsEnabled = false;
            ContextKey = "MyCart.MyCartContext";
        }

        protected override void Seed(MyCart.MyCartContext context)
        {
        }
    }
}
