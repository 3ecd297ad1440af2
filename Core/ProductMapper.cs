/*
 * Entity Framework mapping for Product: ID is the required key and is generated by the database as
 * an identity, and CategoryId is required.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Core
{
    public class ProductMapper : System.Data.Entity.ModelConfiguration.EntityTypeConfiguration<Product>
    {
        public ProductMapper()
        {
            this.HasKey(s => s.ID);
            this.Property(s => s.ID).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
            this.Property(s => s.ID).IsRequired();
            this.Property(s => s.CategoryId).IsRequired();
        }
    }
}
