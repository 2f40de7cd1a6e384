using System;
using FluentNHibernate.Cfg;
using FluentNHibernate.Cfg.Db;
using MySql.Data.MySqlClient;
using NHibernate;
using RalleLor.TMS.CommonLibrary.Helper;

namespace RalleLor.TMS.CommonLibrary
{
    /// <summary>
    /// Sessions on a lane PC's database (lane = true) and on the server database (lane = false),
    /// for the lane-to-server transaction synchronisation. The lane's connection text is
    /// LaneToServerDataSynchronization.Helper.ConfigHelper.Config.LocalConString with {0} and
    /// {1} replaced by the user and password of the LaneDbAppSetting connection; one factory is
    /// kept per lane.
    /// </summary>
    public class DB
    {
        private static readonly object factoryLock = new object();
        private static readonly System.Collections.Generic.Dictionary<string, ISessionFactory> factories = new System.Collections.Generic.Dictionary<string, ISessionFactory>();
        private readonly string laneConnectionFormat;

        public DB(bool useLocalConnection)
        {
            laneConnectionFormat = useLocalConnection ? LaneToServerDataSynchronization.Helper.ConfigHelper.Config.LocalConString : null;
        }

        /// <summary>True when a connection to the lane (or the server) database opens.</summary>
        public bool VerifySession(bool lane)
        {
            try
            {
                using (ISession session = OpenSession(lane))
                {
                    session.CreateSQLQuery("SELECT 1").UniqueResult();
                }
                return true;
            }
            catch (Exception ex)
            {
                CommonLibrary.WriteLog(CommonLibrary.LogType.DataBase, "Lane database", "", ex.Message);
                return false;
            }
        }

        public ISession OpenSession(bool lane = false)
        {
            if (!lane || string.IsNullOrEmpty(laneConnectionFormat))
            {
                return Admin.Models.NHibernateHelper.OpenSession();
            }
            var laneSetting = new MySqlConnectionStringBuilder(LaneDbConfig.LaneDbConString ?? string.Empty);
            var builder = new MySqlConnectionStringBuilder(string.Format(laneConnectionFormat, laneSetting.UserID, laneSetting.Password).Replace(" ", ""));
            builder.SslMode = MySqlSslMode.Disabled;
            builder.AllowPublicKeyRetrieval = true;
            builder.ConvertZeroDateTime = true;
            string connection = builder.ConnectionString;
            ISessionFactory factory;
            lock (factoryLock)
            {
                if (!factories.TryGetValue(connection, out factory))
                {
                    // The lane's own tables are read through the lane models, so this factory
                    // carries the maps of this assembly.
                    factory = Fluently.Configure()
                        .Database(MySQLConfiguration.Standard.ConnectionString(connection))
                        .Mappings(m => m.FluentMappings.AddFromAssembly(typeof(DB).Assembly))
                        .BuildSessionFactory();
                    factories[connection] = factory;
                }
            }
            return factory.OpenSession();
        }
    }
}
