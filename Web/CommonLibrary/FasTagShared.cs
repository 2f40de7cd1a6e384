using System;
using System.Collections.Generic;
using FluentNHibernate.Mapping;
using NHibernate;

namespace RalleLor.TMS.CommonLibrary.FasTag
{
    /// <summary>
    /// A blacklist tag record as the tag status details list it.
    /// </summary>
    public partial class LaneTransactions
    {
        public virtual long UID { get; set; }
        public virtual string ProcessID { get; set; }
        public virtual string TagID { get; set; }
        public virtual string RegNo { get; set; }
        public virtual string TransactionTime { get; set; }
        public virtual decimal Amount { get; set; }
        public virtual string EffectiveDate { get; set; }
        public virtual string TAGSTATUS { get; set; }
        public virtual string TID { get; set; }
        public virtual string COMVEHICLE { get; set; }
        public virtual string VEHICLECLASS { get; set; }
        public virtual string RecordType { get; set; }
        public virtual string IssuerDate { get; set; }
        public virtual string Status { get; set; }
        public virtual string ExpiryDate { get; set; }
        public virtual string StatementRefNo { get; set; }
        public virtual string DebitRefNo { get; set; }
        public virtual decimal BalAmttBefore { get; set; }
        public virtual decimal BalAmttAfter { get; set; }
        public virtual string UpdatedTime { get; set; }
    }
}

namespace RalleLor.TMS.CommonLibrary
{
    /// <summary>
    /// The answers the master screens send back, as JSON arrays of one status object.
    /// </summary>
    public static partial class CommonMessage
    {
        public static readonly string SaveMessage = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
        public static readonly string UpdateMessage = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
        public static readonly string DuplicateMessage = "[{\"status\": \"duplicate\", \"Message\":\"Record already exists.\"}]";
        public static readonly string DeleteSatus = "[{\"status\": \"success\", \"Message\":\"Record deleted.\"}]";
    }

    public partial class CommonLibrary
    {
        /// <summary>
        /// The FASTag rejection reasons with their type name ({st} entity ShowReason).
        /// </summary>
        public static readonly string QRY_GET_FAS_REJ_REASON = "SELECT st.* FROM vw_fastagerrreason st ORDER BY st.ErrReasonID";

        /// <summary>
        /// Who a log line is written for.
        /// </summary>
        public enum LogUser
        {
            Web = 1,
            Service = 2
        }
    }
}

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

namespace RalleLor.TMS.CommonLibrary.Admin.Models
{
    public partial class Plaza
    {
        /// <summary>The FASTag interface version of the plaza ("2.4" or "2.5").</summary>
        public virtual string FastagConfiguration { get; set; }
    }

    public partial class GetPlazaPath
    {
        public virtual string ServerIPAddress { get; set; }
        public virtual string ProjectShortName { get; set; }
        public virtual string PlazaShortName { get; set; }

        /// <summary>Image path parts of a plaza: {0} plaza.</summary>
        public static readonly string SqlPath = RalleLor.TMS.CommonLibrary.FasTag.FastagTransaction.getPlazaPath;
    }

    /// <summary>
    /// A value of a general lookup list: TypeID 39 holds the image folder names (front, rear,
    /// side, profiler) in ShortDesc.
    /// </summary>
    public class ShowTollXperTTableType
    {
        public virtual string ShortDesc { get; set; }
        public virtual string Description { get; set; }
    }

    public partial class TollXperTTableType : ShowTollXperTTableType
    {
        public virtual int TypeID { get; set; }
        public virtual int Value { get; set; }
    }

    public class TollXperTTableTypeMapping : ClassMap<TollXperTTableType>
    {
        public TollXperTTableTypeMapping()
        {
            Table("tollxperttabletype");
            Id(x => x.ID).Column("TableTypeID");
            Map(x => x.TypeID);
            Map(x => x.Value);
            Map(x => x.ShortDesc);
            Map(x => x.Description);
        }
    }

    /// <summary>
    /// The acquirer bank of the plaza; TollZoneID starts each FASTag transaction number.
    /// </summary>
    public partial class FastagBank : BaseClass
    {
        public virtual string TollZoneID { get; set; }
    }

    public class FastagBankMapping : ClassMap<FastagBank>
    {
        public FastagBankMapping()
        {
            Table("mfastagbank");
            Id(x => x.ID).Column("FastagBankID");
            Map(x => x.PlazaID);
            Map(x => x.TollZoneID);
            this.MapBase();
        }
    }
}

namespace RalleLor.TMS.CommonLibrary.Configuration.Models
{
    /// <summary>
    /// A lane of the plaza with the address of its PC and database.
    /// </summary>
    public partial class LaneConfig
    {
        public virtual int ID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual string LaneIP { get; set; }
        public virtual string LaneDatabaseName { get; set; }
    }

    public class LaneConfigMapping : ClassMap<LaneConfig>
    {
        public LaneConfigMapping()
        {
            Table("mlaneconfig");
            Id(x => x.ID).Column("LaneID");
            Map(x => x.PlazaID);
            Map(x => x.LaneIP);
            Map(x => x.LaneDatabaseName);
        }
    }
}

namespace RalleLor.TMS.CommonLibrary.Runtime.Models
{
    /// <summary>
    /// Class and sub-class of a vehicle type named in an offline transaction file.
    /// </summary>
    public class BalajiConfigClass
    {
        public virtual int QClassID { get; set; }
        public virtual int QSubClassID { get; set; }
    }
}

namespace RalleLor.TMS.CommonLibrary.Validation
{
    /// <summary>
    /// Filter of the manual request and response list.
    /// </summary>
    public class TransactionRequestResp
    {
        public virtual string StartDate { get; set; }
        public virtual string EndDate { get; set; }
        public virtual string TAGID { get; set; }
        public virtual string REGNUMBER { get; set; }
    }

    /// <summary>
    /// A manual tag details request and the bank's answer.
    /// </summary>
    public class ShowRequestResponse
    {
        public virtual long RequestNumber { get; set; }
        public virtual string TAGID { get; set; }
        public virtual string REGNUMBER { get; set; }
        public virtual string TID { get; set; }
        public virtual string VEHICLECLASS { get; set; }
        public virtual string TAGST { get; set; }
        public virtual string EXCCODE { get; set; }
        public virtual string COMVEHICLE { get; set; }
        public virtual string REQUESTTIME { get; set; }
        public virtual string NewREQUESTTIME { get; set; }
        public virtual string LANEID { get; set; }
        public virtual int IsTfd { get; set; }
    }
}
