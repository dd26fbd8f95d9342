/*
 * Maps Order with a database-generated identity key, stores State through the OrderState custom
 * type, and joins each order to its User on UserID, loading that user eagerly instead of as a
 * proxy.
 */
using System.Linq;
using EntityModel;
using FluentNHibernate.Mapping;
using NHibernate;

namespace MyFluentNHibernate.Mappings
{
    public class OrderMap : ClassMap<Order>
    {
        public OrderMap()
        {
            Id(o => o.OrderID).GeneratedBy.Identity();
            Map(o => o.Price);
            Map(o => o.State).CustomType<OrderState>();
            Map(o => o.Address);
            Map(o => o.Coignee);
            Map(o => o.CreateTime);
            Map(o => o.Zip);

            // 外键
            References(o => o.User).Not.LazyLoad().Column("UserID");
        }
    }
}
