/*
 * Runs a demo against two NHibernate session factories. It opens and closes a session from the
 * XML-configured factory. Through the fluent-configured factory it then saves a user with its
 * detail and one order, plus a book and a mobile product. A second session reads every user and
 * product back and prints them.
 */
using System;
using System.Collections.Generic;
using NHibernate;
using MyNHibernate;
using MyFluentNHibernate;
using EntityModel;

namespace Example
{
    class Program
    {
        static void Main()
        {
            // Only checks that the XML-configured factory can open a session; nothing is read or
            // written through it.
            using (ISession session = TradSessionFactory.GetCurrentFactory().OpenSession())
            {
                Console.WriteLine("The XML-configured factory opened a session.");
            }

            ISessionFactory factory = FluentSessionFactory.GetCurrentFactory();
            using (ISession session = factory.OpenSession())
            {
                User user = new User { CreateTime = DateTime.Now, Password = "iloverobin", UserName = "alex" };
                UserDetail detail = new UserDetail { Name = new PersonName { FirstName = "Alex", LastName = "Moreau" }, LastUpdated = DateTime.Now };
                // Both sides of the one-to-one link are set, because a UserDetail saved without
                // its User fails to get an identifier, as the tests show.
                detail.User = user;
                user.Detail = detail;
                Order order = new Order { Address = "Alex & Robin 's Home", Coignee = "Robin", CreateTime = DateTime.Now, Price = 1500, State = OrderState.Paied, Zip = "200000" };
                order.User = user;
                user.Orders = new HashSet<Order> { order };
                session.Save(user);
                Product book = new BookProduct { Author = "六六", CreateTime = DateTime.Now, Price = 20, Name = "蜗居" };
                Product mobile = new MobileProduct { Brand = "Nokia", Number = "N91", CreateTime = DateTime.Now, Price = 5600, Name = "Nokia N91 Mobile" };
                session.Save(book);
                session.Save(mobile);
                // Writes the pending inserts before the session is disposed; leaving the using
                // block does not flush by itself.
                session.Flush();
            }

            // A fresh session, so the rows below are read from the database rather than returned
            // from the first session's cache.
            using (ISession session = factory.OpenSession())
            {
                foreach (User saved in session.CreateCriteria<User>().List<User>())
                {
                    // Detail and Orders are read while this session is still open, which lazy
                    // loading of these associations would need.
                    Console.WriteLine("User {0}: {1} {2}", saved.UserName, saved.Detail.Name.FirstName, saved.Detail.Name.LastName);
                    foreach (Order savedOrder in saved.Orders)
                    {
                        Console.WriteLine("  Order {0}: {1}, {2}", savedOrder.OrderID, savedOrder.State, savedOrder.Price);
                    }
                }
                foreach (Product product in session.CreateCriteria<Product>().List<Product>())
                {
                    // The query is on the base Product type, so each row comes back as its
                    // subclass, and Type tells them apart; the tests show a MobileProduct
                    // reporting ProductType.Mobile.
                    Console.WriteLine("{0}: {1}, {2}", product.Type, product.Name, product.Price);
                }
            }

            Console.WriteLine("Mapping XML exported to {0}", AppDomain.CurrentDomain.BaseDirectory);
        }
    }
}
