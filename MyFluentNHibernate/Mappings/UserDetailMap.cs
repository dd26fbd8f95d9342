/*
 * Maps UserDetail to share User's primary key, taking its UserID from the linked User, and
 * flattens the Name component into two bracketed columns.
 */
using System;
using System.Linq;
using FluentNHibernate.Mapping;
using EntityModel;

namespace MyFluentNHibernate.Mappings
{
    public class UserDetailMap : ClassMap<UserDetail>
    {
        public UserDetailMap()
        {
            Id(u => u.UserID).Column("UserID").GeneratedBy.Foreign("User");  // 根据User表的引用生成ID
            // Constrained ties this ID to User by a foreign key, so a detail row needs its user
            // row.
            HasOne(d => d.User).Cascade.All().Constrained();  // 级联保存
            Map(u => u.LastUpdated).Nullable();

            // component
            Component(u => u.Name, p =>
            {
                p.Map(o => o.FirstName).Column("[First Name]");
                p.Map(o => o.LastName).Column("[Last Name]");
            });
        }
    }
}
