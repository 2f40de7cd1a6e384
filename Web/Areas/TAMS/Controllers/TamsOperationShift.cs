using System;
using FluentNHibernate.Mapping;

namespace RalleLor.TMS.Web.Areas.TAMS.Controllers
{
    /// <summary>
    /// A shift of the day as the TAMS screens read it (table moperationshift, read only): its
    /// number (ShiftID), type (ShiftsType) and start and end times (ShiftsStartTime,
    /// ShiftsEndTime), the names the TAMS SQL uses. The shift master itself is the Admin
    /// area's OperationShift; these names are its columns as the TAMS schema adds them.
    /// </summary>
    public class OperationShift
    {
        public virtual int ID { get; set; }
        public virtual string ShiftType { get; set; }
        public virtual TimeSpan ShiftStartTime { get; set; }
        public virtual TimeSpan ShiftEndTime { get; set; }
        public virtual int Active { get; set; }
        public virtual int IsApproved { get; set; }
    }

    public class TamsOperationShiftMapping : ClassMap<OperationShift>
    {
        public TamsOperationShiftMapping()
        {
            Table("moperationshift");
            ReadOnly();
            HibernateMapping.Not.AutoImport();
            Id(x => x.ID).Column("ShiftID").GeneratedBy.Assigned();
            Map(x => x.ShiftType).Column("ShiftsType");
            Map(x => x.ShiftStartTime).Column("ShiftsStartTime").CustomType("TimeAsTimeSpan");
            Map(x => x.ShiftEndTime).Column("ShiftsEndTime").CustomType("TimeAsTimeSpan");
            Map(x => x.Active);
            Map(x => x.IsApproved);
        }
    }
}
