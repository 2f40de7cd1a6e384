using System;
using System.Collections.Generic;
using FluentNHibernate.Mapping;
using NHibernate;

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
