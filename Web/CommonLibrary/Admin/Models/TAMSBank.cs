using FluentNHibernate.Mapping;

namespace RalleLor.TMS.CommonLibrary.Admin.Models
{
    /// <summary>
    /// A bank account or the plaza's cash bank (table tamsbank): BC 1 is a bank account, 2 the
    /// cash kept at the plaza; CurrentBalance follows the bank transactions.
    /// </summary>
    public class TAMSBank : BaseClass
    {
        public virtual string BankName { get; set; }
        public virtual string BankAccountNo { get; set; }
        public virtual int BC { get; set; }
        public virtual int BATypeID { get; set; }
        public virtual decimal CurrentBalance { get; set; }
    }

    public class TAMSBankMapping : ClassMap<TAMSBank>
    {
        public TAMSBankMapping()
        {
            Table("tamsbank");
            Id(x => x.ID).Column("BankID").GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.BankName);
            Map(x => x.BankAccountNo);
            Map(x => x.BC);
            Map(x => x.BATypeID);
            Map(x => x.CurrentBalance);
            this.MapBase();
        }
    }
}
