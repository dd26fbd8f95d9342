/*
 * Maps User with a database identity key; saving, updating or deleting a user cascades to its
 * single detail and to its orders, held as a set keyed by UserID.
 */
using System.Linq;
using FluentNHibernate.Mapping;
using NHibernate;
using EntityModel;

namespace MyFluentNHibernate.Mappings
{
    public class UserMap : ClassMap<User>
    {
        public UserMap()
        {
            Id(u => u.UserID).GeneratedBy.Identity();
            Map(u => u.UserName);
            Map(u => u.Password);
            Map(u => u.CreateTime);
            HasOne(u => u.Detail).Cascade.All().Fetch.Select();
            HasMany(u => u.Orders).AsSet().KeyColumn("UserID").Cascade.All();
        }
    }
}
