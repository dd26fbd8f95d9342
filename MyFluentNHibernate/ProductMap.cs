/*
 * Maps Product as the base of a table-per-subclass hierarchy: BookProduct and MobileProduct each
 * get their own table, joined to the product row on ProductID, holding only their extra columns.
 */
using FluentNHibernate.Mapping;
using NHibernate;
using EntityModel;

namespace MyFluentNHibernate
{
    public class ProductMap : ClassMap<Product>
    {
        public ProductMap()
        {
            Id(p => p.ProductID);
            Map(p => p.CreateTime);
            Map(p => p.Name);
            Map(p => p.Price);
        }
    }

    public class BookMap : SubclassMap<BookProduct>
    {
        public BookMap()
        {
            Table("Book");
            // Naming the key column here keeps it ProductID instead of the name Fluent's
            // convention would choose.
            KeyColumn("ProductID");
            Map(p => p.Author);
        }
    }

    public class MobileMap : SubclassMap<MobileProduct>
    {
        public MobileMap()
        {
            Table("Mobile");
            KeyColumn("ProductID");
            Map(p => p.Brand);
            Map(p => p.Number);
        }
    }
    
}
