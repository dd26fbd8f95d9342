/*
 * MSTest checks for NHibernate sessions: one opens a session from TradSessionFactory, one saves a
 * mobile and a book product through FluentSessionFactory, and one reads the first book back. Each
 * test opens its own session in a using block, so the session is disposed when the test ends. The
 * read test expects the book values the create test writes, so that data must be stored first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Criterion;
using MyNHibernate;
using MyFluentNHibernate;
using EntityModel;
namespace NHibernateTest
{
    /// <summary>
    ///这是 UnitTest1 的测试类，旨在
    ///包含所有 UnitTest1 单元测试
    ///</summary>
    [TestClass()]
    public class UnitTest1
    {


        private TestContext testContextInstance;

        /// <summary>
        ///获取或设置测试上下文，上下文提供
        ///有关当前测试运行及其功能的信息。
        ///</summary>
        public TestContext TestContext
        {
            get
            {
                return testContextInstance;
            }
            set
            {
                testContextInstance = value;
            }
        }


        /// <summary>
        ///NHibernateFactory 的测试
        ///</summary>
        [TestMethod()]
        public void NHibernateFactory()
        {
            // Passes when building the factory and opening a session throw nothing, since the
            // empty block only opens and disposes the session.
            ISessionFactory factory = TradSessionFactory.GetCurrentFactory();
            using (ISession session = factory.OpenSession())
            {



            }
        }


        /// <summary>
        ///FluentCreateData 的测试
        ///</summary>
        [TestMethod()]
        public void FluentCreateData()
        {
            ISessionFactory factory = FluentSessionFactory.GetCurrentFactory();
            using (ISession session = factory.OpenSession())
            {
                Product product = new MobileProduct
                {
                    Brand = "Nokia",
                    Number = "N91",
                    CreateTime = DateTime.Now,
                    Price = 5600,
                    Name = "Nokia N91 Mobile"
                };
                session.Save(product);
                Product product2 = new BookProduct
                {
                    Author = "六六",
                    CreateTime = DateTime.Now,
                    Price = 20,
                    Name = "蜗居"
                };
                session.Save(product2);
            }
        }

        /// <summary>
        ////// FluentSeleteData 的测试
        ///</summary>
        [TestMethod()]
        public void FluentSeleteData()
        {
            ISessionFactory factory = FluentSessionFactory.GetCurrentFactory();
            using (ISession session = factory.OpenSession())
            {
                // Lists every BookProduct and takes the first; with no rows the result is null and
                // the next line throws NullReferenceException instead of failing an assertion.
                BookProduct product = session.CreateCriteria<BookProduct>().List<BookProduct>().FirstOrDefault();
                Assert.AreEqual("蜗居",product.Name);
                // Casting makes both arguments decimal, because a boxed int 20 would not equal a
                // boxed decimal 20.
                Assert.AreEqual((decimal)20,product.Price);
            }
        }
    }
}
