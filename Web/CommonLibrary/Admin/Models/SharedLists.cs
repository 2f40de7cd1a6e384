namespace RalleLor.TMS.CommonLibrary.Admin.Models
{
    /// <summary>
    /// A vehicle sub-class, as the shared class list (HelperController.lstSubClass) holds it.
    /// </summary>
    public partial class SubClass
    {
        public virtual int ID { get; set; }
        public virtual int ClassID { get; set; }
        public virtual string SubClassName { get; set; }
        public virtual string ShortName { get; set; }
        public virtual float MaxWeight { get; set; }
        public virtual int NextOverloadClassID { get; set; }
        public virtual int AuditSubClassID { get; set; }
    }

    /// <summary>
    /// A means of payment, as the shared payment list (HelperController.lstPayment) holds it.
    /// </summary>
    public partial class PaymentMeans
    {
        public virtual int ID { get; set; }
        public virtual string Description { get; set; }
        public virtual string ShortName { get; set; }
    }

    public partial class TollXperTTableType
    {
    }

    public partial class GetPlazaPath
    {
        public virtual int PlazaID { get; set; }
    }
}
