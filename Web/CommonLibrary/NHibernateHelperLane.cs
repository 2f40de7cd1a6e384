using System.Collections.Concurrent;
using FluentNHibernate.Cfg;
using FluentNHibernate.Cfg.Db;
using MySql.Data.MySqlClient;
using NHibernate;
using RalleLor.TMS.CommonLibrary.Helper;

namespace RalleLor.TMS.CommonLibrary
{
    /// <summary>
    /// Sessions on the database of one lane PC: the lane connection of the LaneDbAppSetting
    /// section (LaneDbConfig.LaneDbConString) with its server and database replaced by the lane's
    /// IP and database name. One factory is kept per lane. The lane queries are plain SQL, so the
    /// factory carries no maps.
    /// </summary>
    public class NHibernateHelperLane
    {
        private static readonly ConcurrentDictionary<string, ISessionFactory> factories = new ConcurrentDictionary<string, ISessionFactory>();
        private readonly string connectionString;

        public NHibernateHelperLane(string dataSource, string database, bool pooling)
        {
            var builder = new MySqlConnectionStringBuilder(LaneDbConfig.LaneDbConString ?? "")
            {
                Server = dataSource,
                Database = database,
                Pooling = pooling
            };
            connectionString = builder.ConnectionString;
        }

        /// <summary>
        /// Opens a session on the lane database; with checkConnection the connection is opened at
        /// once, so an unreachable lane fails here rather than at the first query.
        /// </summary>
        public ISession OpenSession(bool checkConnection)
        {
            ISessionFactory factory = factories.GetOrAdd(connectionString, cs => Fluently.Configure()
                .Database(MySQLConfiguration.Standard.ConnectionString(cs))
                .BuildSessionFactory());
            ISession session = factory.OpenSession();
            if (checkConnection)
            {
                session.Connection.GetType();
            }
            return session;
        }
    }
}
