/*
 * xUnit tests for the fluent-configured NHibernate factory. They check that getting the factory
 * writes one .hbm.xml file per entity into the base directory during this run. They also check
 * that a user, its detail, an order and a mobile product saved in one session read back unchanged
 * in another. The last test checks that a detail with no user is refused at save time.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;
using NHibernate;
using NHibernate.Id;
using MyFluentNHibernate;
using EntityModel;

namespace NHibernateTest
{
    public class FluentMappingTest
    {
        [Fact]
        public void MappingsAreExported()
        {
            // Called only for its side effect: getting the factory is what writes the mapping
            // files checked below.
            FluentSessionFactory.GetCurrentFactory();
            foreach (string name in new[] { "User", "UserDetail", "Order", "Product" })
            {
                // For "Order" this gives EntityModel.Order.hbm.xml in the test's base directory.
                string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EntityModel." + name + ".hbm.xml");
                Assert.True(File.Exists(file), file);
                // Files left by an earlier run do not count.
                Assert.True(File.GetLastWriteTime(file) >= Process.GetCurrentProcess().StartTime, file);
            }
        }

        [Fact]
        public void SavedRowsComeBackInANewSession()
        {
            ISessionFactory factory = FluentSessionFactory.GetCurrentFactory();
            User user = new User { CreateTime = DateTime.Now, Password = "secret", UserName = "claire" };
            UserDetail detail = new UserDetail { Name = new PersonName { FirstName = "Claire", LastName = "Dubois" }, LastUpdated = DateTime.Now };
            detail.User = user;
            user.Detail = detail;
            // Unlike the demo program, the order is saved explicitly below alongside the user.
            Order order = new Order { Address = "Home", Coignee = "Claire", CreateTime = DateTime.Now, Price = 99, State = OrderState.Consignment, Zip = "100000", User = user };
            Product mobile = new MobileProduct { Brand = "Nokia", Number = "N95", CreateTime = DateTime.Now, Price = 3000, Name = "Nokia N95 Mobile" };
            using (ISession session = factory.OpenSession())
            {
                session.Save(user);
                session.Save(order);
                session.Save(mobile);
                // Flush before disposing so the inserts reach the database file that all tests
                // share.
                session.Flush();
            }

            // A second session starts with an empty first-level cache, so the lookups below read
            // from the database.
            using (ISession session = factory.OpenSession())
            {
                UserDetail savedDetail = session.Get<User>(user.UserID).Detail;
                Assert.Equal("Claire", savedDetail.Name.FirstName);
                Assert.Equal("Dubois", savedDetail.Name.LastName);
                // The detail's key is the user's key, which is why a detail without a user cannot
                // be saved.
                Assert.Equal(user.UserID, savedDetail.UserID);
                Assert.Equal(OrderState.Consignment, session.Get<Order>(order.OrderID).State);
                // Loads through the base Product type by id to check that the stored row comes
                // back as a MobileProduct with its subclass values filled.
                Product product = session.CreateCriteria<Product>().Add(NHibernate.Criterion.Restrictions.IdEq(mobile.ProductID)).UniqueResult<Product>();
                // Assert.IsType both asserts the runtime type and returns the object cast to
                // MobileProduct.
                MobileProduct savedMobile = Assert.IsType<MobileProduct>(product);
                Assert.Equal("Nokia", savedMobile.Brand);
                Assert.Equal("N95", savedMobile.Number);
                Assert.Equal(ProductType.Mobile, savedMobile.Type);
            }
        }

        [Fact]
        public void DetailWithoutUserIsRefused()
        {
            ISessionFactory factory = FluentSessionFactory.GetCurrentFactory();
            using (ISession session = factory.OpenSession())
            {
                UserDetail detail = new UserDetail { Name = new PersonName { FirstName = "No", LastName = "User" }, LastUpdated = DateTime.Now };
                // With no User set, the detail has nothing to take its identifier from, so Save
                // throws.
                Assert.Throws<IdentifierGenerationException>(() => session.Save(detail));
            }
        }
    }
}
