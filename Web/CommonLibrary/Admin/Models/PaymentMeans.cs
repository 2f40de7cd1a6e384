/*
 * Holds one row of mpaymentmeans, a means of payment of a project and plaza, and maps it with
 * Fluent NHibernate. Flag columns such as IsPOS, IsManual or IsReceiptPrint are int, not bool, so
 * callers test them against numbers. The identifier is set by the caller rather than generated,
 * and the Description column is read and written through the property paymentMeans.
 */
using System;
using FluentNHibernate.Mapping;

namespace RalleLor.TMS.CommonLibrary.Admin.Models
{
    /// <summary>
    /// The Payment Means screen's columns of mpaymentmeans.
    /// </summary>
    public partial class PaymentMeans
    {
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        /// <summary>
        /// Named paymentMeans because C# forbids a member with the name of its enclosing type; the
        /// mapping stores it in the Description column.
        /// </summary>
        public virtual string paymentMeans { get; set; }
        public virtual string PaymentMethod { get; set; }
        public virtual string ShortcutKey { get; set; }
        public virtual int MTTPID { get; set; }
        public virtual int ProjectTypeID { get; set; }
        public virtual int DefaultMeanOut { get; set; }
        public virtual int IsBarcode { get; set; }
        public virtual int IsDefaultMOPIN { get; set; }
        public virtual int IsFareReq { get; set; }
        public virtual int IsMOPIN { get; set; }
        public virtual int IsMOPOut { get; set; }
        public virtual int IsManual { get; set; }
        public virtual int IsPOS { get; set; }
        public virtual int IsReceiptPrint { get; set; }
        public virtual int IsValidation { get; set; }
        public virtual int ValidateMOPIN { get; set; }
        public virtual int ValidateMOPOut { get; set; }
        public virtual int WOVMValue { get; set; }
        public virtual int WimMOP { get; set; }
        public virtual int Active { get; set; }
        /// <summary>
        /// Approval and audit columns: who added, changed and approved the row, and when. The three
        /// DateTime fields are not nullable.
        /// </summary>
        public virtual int IsApproved { get; set; }
        public virtual int AddedBy { get; set; }
        public virtual DateTime AddedDate { get; set; }
        public virtual int ModifyBy { get; set; }
        public virtual DateTime ModifyDate { get; set; }
        public virtual int ApprovedBy { get; set; }
        public virtual DateTime ApprovedDate { get; set; }
    }

    public class PaymentMeansMapping : ClassMap<PaymentMeans>
    {
        public PaymentMeansMapping()
        {
            Table("mpaymentmeans");
            // GeneratedBy.Assigned means NHibernate never creates PaymentMeansID, so code saving a
            // new row must set ID itself before the save.
            Id(x => x.ID).Column("PaymentMeansID").GeneratedBy.Assigned();
            Map(x => x.ShortName);
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            // Description is the only column here whose name differs from its property, so it is
            // named explicitly; every other Map line relies on the property name.
            Map(x => x.paymentMeans).Column("Description");
            Map(x => x.PaymentMethod);
            Map(x => x.ShortcutKey);
            Map(x => x.MTTPID);
            Map(x => x.ProjectTypeID);
            Map(x => x.DefaultMeanOut);
            Map(x => x.IsBarcode);
            Map(x => x.IsDefaultMOPIN);
            Map(x => x.IsFareReq);
            Map(x => x.IsMOPIN);
            Map(x => x.IsMOPOut);
            Map(x => x.IsManual);
            Map(x => x.IsPOS);
            Map(x => x.IsReceiptPrint);
            Map(x => x.IsValidation);
            Map(x => x.ValidateMOPIN);
            Map(x => x.ValidateMOPOut);
            Map(x => x.WOVMValue);
            Map(x => x.WimMOP);
            Map(x => x.Active);
            Map(x => x.IsApproved);
            Map(x => x.AddedBy);
            Map(x => x.AddedDate);
            Map(x => x.ModifyBy);
            Map(x => x.ModifyDate);
            Map(x => x.ApprovedBy);
            Map(x => x.ApprovedDate);
        }
    }
}
