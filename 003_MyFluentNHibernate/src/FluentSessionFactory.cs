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
            // The mappings are exported as XML to the fixed folder below on every build of the
            // factory, so that folder must exist and be writable.
            return Fluently.Configure()
                .Database(
                    MsSqlConfiguration.MsSql2005
                        .ConnectionString(
                            s=>s.Server(".")
                                .Database("MyNHibernate")
                                .TrustedConnection()
                        )
                        .ShowSql() // 显示查询语句
                )
                .Mappings(
                    m=>m.FluentMappings
                        .AddFromAssembly(typeof(FluentSessionFactory).Assembly) // 配置文件的程序集
                        .ExportTo(@"D:\Documents\我的文档\Visual Studio 2008\Projects\MyNHibernate\MyNHibernate\Mappings") // 将生成的映射导出为xml文件的位置
                )
                .BuildSessionFactory();
        }

        public static ISessionFactory GetCurrentFactory()
        {
            // This check is not locked, so two threads that arrive first at the same time can each
            // build a factory.
            if (sessionFactory == null)
            {
                // The factory is built at most once per lucky run and then reused, because
                // building it scans the assembly and opens the database.
                sessionFactory = CreateSessionFactory();
            }
            return sessionFactory;
        }
    }
}
