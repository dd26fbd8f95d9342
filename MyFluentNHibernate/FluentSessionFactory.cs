/*
 * Builds one NHibernate session factory for a SQLite file, registering each Fluent mapping class
 * found in this assembly, and hands it to callers of GetCurrentFactory. The factory is kept in a
 * static field, so the database and mapping setup runs only while that field is still null.
 */
using System;
using NHibernate;
using FluentNHibernate.Cfg;
using FluentNHibernate.Cfg.Db;

namespace MyFluentNHibernate
{
    public class FluentSessionFactory
    {
        static ISessionFactory sessionFactory;

        static ISessionFactory CreateSessionFactory()
        {
            // The mappings are exported as XML to the program's own folder on every build of the
            // factory.
            return Fluently.Configure()
                .Database(
                    SQLiteConfiguration.Standard.UsingFile("MyNHibernate.db")
                        .ShowSql() // 显示查询语句
                )
                .Mappings(
                    m=>m.FluentMappings
                        .AddFromAssembly(typeof(FluentSessionFactory).Assembly) // 配置文件的程序集
                        .ExportTo(AppDomain.CurrentDomain.BaseDirectory) // 将生成的映射导出为xml文件的位置
                )
                .BuildSessionFactory();
        }

        public static ISessionFactory GetCurrentFactory()
        {
            // The null check puts off opening the database file and compiling the mappings until a
            // factory is first requested.
            if (sessionFactory == null)
            {
                sessionFactory = CreateSessionFactory();
            }
            return sessionFactory;
        }
    }
}
