/*
 * Builds one NHibernate session factory on first request and returns that same cached instance to
 * later callers.
 */
namespace MyNHibernate
{
    public class TradSessionFactory
    {
        public static NHibernate.ISessionFactory GetCurrentFactory()
        {
            // Configuration is read only while the static property is still null.
            if (sessionFactory == null)
            {
                sessionFactory = CreateSessionFactory();
            }

            return sessionFactory;
        }

        private static NHibernate.ISessionFactory CreateSessionFactory()
        {
            // Parameterless Configure() loads NHibernate's default configuration source.
            return new NHibernate.Cfg.Configuration().Configure().BuildSessionFactory();
        }

        private static NHibernate.ISessionFactory sessionFactory { get; set; }
    }
}
