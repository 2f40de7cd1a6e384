using FluentNHibernate.Cfg;
using FluentNHibernate.Cfg.Db;
using NHibernate;
using RalleLor.TMS.CommonLibrary.Helper;

namespace RalleLor.TMS.CommonLibrary.Admin.Models
{
    public static class NHibernateHelper
    {
        private static ISessionFactory sessionFactory;
        private static readonly object factoryLock = new object();

        /// <summary>
        /// Opens a session on the MySQL database named by Config.ConString; the factory is built
        /// once, from every Fluent map of this assembly.
        /// </summary>
        public static ISession OpenSession()
        {
            if (sessionFactory == null)
            {
                lock (factoryLock)
                {
                    if (sessionFactory == null)
                    {
                        sessionFactory = Fluently.Configure()
                            .Database(MySQLConfiguration.Standard.ConnectionString(Config.ConString))
                            .Mappings(m => m.FluentMappings.AddFromAssembly(typeof(NHibernateHelper).Assembly))
                            .BuildSessionFactory();
                    }
                }
            }
            return sessionFactory.OpenSession();
        }
    }
}
