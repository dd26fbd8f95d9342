/*
 * xUnit tests that write a User with its UserDetail and then change the stored password of the
 * User with id 1. Each test calls Flush so pending SQL is sent before its session is disposed.
 */
using System;
using Xunit;
using NHibernate;
using MyFluentNHibernate;
using EntityModel;

namespace NHibernateTest
{
    public class UserMapTest
    {
        [Fact]
        public void CreateUserTest()
        {
            ISessionFactory factory = FluentSessionFactory.GetCurrentFactory();
            using (ISession session = factory.OpenSession())
            {
                // hh reads 11 as the hour and ss reads 00 as seconds, giving 11:00:00 on that day;
                // a null provider means the current culture.
                DateTime updateTime = DateTime.ParseExact("2009-07-08 11:00", "yyyy-MM-dd hh:ss", null);
                User user = new User { CreateTime = updateTime, Password = "iloverobin", UserName = "alex" };
                UserDetail detail = new UserDetail { Name = new PersonName { FirstName = "Alex", LastName = "Moreau" }, LastUpdated = updateTime };
                detail.User = user;
                user.Detail = detail;
                session.Save(user);
                session.Flush();
            }

        }


        [Fact]
        public void SelectUserTest()
        {
            ISessionFactory factory = FluentSessionFactory.GetCurrentFactory();
            using (ISession session = factory.OpenSession())
            {
                // Get returns null when no User with id 1 is stored, so the next line would throw.
                User user = session.Get<User>(1);
                user.Password = "ILoveRobin";
                session.Update(user);
                session.Flush();

            }
        }
    }
}
