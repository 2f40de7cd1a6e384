using System;
using System.Collections.Generic;
using FluentNHibernate.Mapping;
using NHibernate;

namespace RalleLor.TMS.CommonLibrary.Helper
{
    public static partial class Config
    {
        /// <summary>
        /// Whether the public image server (general parameter 85) answered the last ping; the
        /// image paths then use it instead of the local one.
        /// </summary>
        public static bool Pinstatus { get; set; }
    }

    /// <summary>
    /// Sessions on a lane PC's MySQL database (the lane's IP and database name), with the user
    /// and password of the lane connection setting (LaneDbAppSetting:LaneConnection, whose
    /// Server and Database are replaced).
    /// </summary>
    public partial class NHibernateHelperLane
    {
        private static readonly Dictionary<string, ISessionFactory> factories = new Dictionary<string, ISessionFactory>();
        private readonly string connectionString;

        public NHibernateHelperLane(string dataSource, string database, bool buildMaps)
        {
            var builder = new MySql.Data.MySqlClient.MySqlConnectionStringBuilder(LaneDbConfig.LaneDbConString ?? Config.ConString);
            builder.Server = dataSource;
            builder.Database = database;
            connectionString = builder.ConnectionString;
        }

        public ISession OpenSession(bool readOnly)
        {
            ISessionFactory factory;
            lock (factories)
            {
                if (!factories.TryGetValue(connectionString, out factory))
                {
                    factory = FluentNHibernate.Cfg.Fluently.Configure()
                        .Database(FluentNHibernate.Cfg.Db.MySQLConfiguration.Standard.ConnectionString(connectionString))
                        .BuildSessionFactory();
                    factories[connectionString] = factory;
                }
            }
            ISession session = factory.OpenSession();
            session.DefaultReadOnly = readOnly;
            return session;
        }
    }
}
