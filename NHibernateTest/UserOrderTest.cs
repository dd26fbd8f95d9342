/*
 * xUnit tests that attach a new Order to the User with id 1 and then load a user together with its
 * orders.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using NHibernate;
using MyFluentNHibernate;
using EntityModel;

namespace NHibernateTest
{
    public class UserOrderTest
    {
        [Fact]
        public void CreateOrder()
        {
            ISessionFactory factory = FluentSessionFactory.GetCurrentFactory();
            using (ISession session = factory.OpenSession())
            {
                User user = session.Get<User>(1);
                Order order = new Order { Address = "Alex & Robin 's Home", Coignee =  "Robin",CreateTime =  DateTime.Now, Price = 1500, State = OrderState.Created, Zip = "200000" };
                order.User = user;
                session.Save(order);
            }
        }



        [Fact]
        public void Test_User_Eager_Orders()
        {
            ISessionFactory factory = FluentSessionFactory.GetCurrentFactory();
            User user;
            using (ISession session = factory.OpenSession())
            {
                // The eager fetch loads Orders in the same query, so the collection can be read
                // after the using block closes the session; FirstOrDefault takes the first row
                // even if the join repeats the user.
                user = session.CreateCriteria<User>().SetFetchMode("Orders",FetchMode.Eager).List<User>().FirstOrDefault();
            }
            Assert.NotNull(user);
            Assert.Equal(true, user.Orders.Any());
            // Requires exactly three stored orders for that user.
            Assert.Equal(3, user.Orders.Count);

        }
    }
}
