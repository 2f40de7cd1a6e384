/*
 * Defines the fare records and their NHibernate mappings: a fare header per plaza, its amounts,
 * the class and payment combinations that fares are made for, and discount offers with the classes
 * they cover, followed by plain row shapes for the fare screens' lists. NewFare and
 * FareOfferConfigure are keyed by their number together with the plaza, through a PlazaRowKey
 * built from their own ID and PlazaID. NewFareDetail is keyed by a seven-part FareDetailKey. Each
 * of these mappings also maps the key columns a second time, read-only, so the plain properties
 * are filled on load while only the composite key writes them. The composite-keyed classes
 * override Equals and GetHashCode on exactly their key parts, which NHibernate needs to match
 * composite ids. Classes deriving from BaseClass call MapBase for their state, approval and audit
 * columns.
 */
using System;
using System.Collections.Generic;
using FluentNHibernate.Mapping;
using RalleLor.TMS.CommonLibrary.Configuration.Models;

namespace RalleLor.TMS.CommonLibrary.Admin.Models
{
    /// <summary>
    /// A fare (table mplazafare). Fares are numbered within their plaza (a closed toll project
    /// makes the same fare number on each plaza), so the key is FareID with the plaza.
    /// IsFareApproved/DOA: the fare's approval and the date it comes into force.
    /// </summary>
    public class NewFare : BaseClass
    {
        /// <summary>
        /// Kept out of JSON because ID and PlazaID already carry the same two values; the key
        /// exists only for the NHibernate composite id.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public virtual PlazaRowKey Key
        {
            // A new PlazaRowKey is built on every read, so changing the returned object leaves the
            // fare unchanged; to move a fare, assign Key or set ID and PlazaID.
            get { return new PlazaRowKey { ID = ID, PlazaID = PlazaID }; }
            // NHibernate assigns the key through this setter on load; the read-only mappings of ID
            // and PlazaID fill the same two properties from the same columns, so both routes
            // agree.
            set { ID = value.ID; PlazaID = value.PlazaID; }
        }

        public virtual string Description { get; set; }
        public virtual decimal TaxRate { get; set; }
        /// <summary>
        /// Separate from the inherited IsApproved: both are mapped, this one to the isFareApproved
        /// column and the inherited one to IsApproved by MapBase.
        /// </summary>
        public virtual int IsFareApproved { get; set; }
        public virtual DateTime DOA { get; set; }
        public virtual string FareVersion { get; set; }
        public virtual string UpdateDescription { get; set; }

        /// <summary>
        /// Two fares are equal when number and plaza both match, whatever their other fields hold.
        /// For example, fare 3 at plaza 12 equals another fare 3 at plaza 12 but not fare 3 at
        /// plaza 15, just as the composite key tells them apart.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is NewFare other && other.ID == ID && other.PlazaID == PlazaID;
        }

        public override int GetHashCode()
        {
            // HashCode.Combine is seeded per process, so these hashes differ between runs and must
            // not be stored or compared across processes.
            return HashCode.Combine(ID, PlazaID);
        }
    }

    public class NewFareMapping : ClassMap<NewFare>
    {
        public NewFareMapping()
        {
            Table("mplazafare");
            // The composite key is what writes FareID and PlazaID on insert; the names given are
            // the table's columns, so the property ID lands in FareID.
            CompositeId(x => x.Key).KeyProperty(k => k.ID, "FareID").KeyProperty(k => k.PlazaID, "PlazaID");
            // ID is mapped a second time to FareID for reading only; a column written both by the
            // key and by a plain property would make NHibernate reject the mapping as a repeated
            // column.
            Map(x => x.ID).Column("FareID").Not.Insert().Not.Update();
            Map(x => x.PlazaID).Not.Insert().Not.Update();
            // ProjectID and CPlazaID come from BaseClass, but MapBase leaves them out, so each
            // mapping that stores them lists them itself.
            Map(x => x.ProjectID);
            Map(x => x.CPlazaID);
            Map(x => x.Description);
            Map(x => x.TaxRate);
            // Named explicitly because the column is spelled isFareApproved rather than the
            // property's default name.
            Map(x => x.IsFareApproved).Column("isFareApproved");
            Map(x => x.DOA);
            Map(x => x.FareVersion);
            Map(x => x.UpdateDescription);
            // Adds Active, IsApproved and the six added, modified and approved columns; NHibernate
            // does not depend on where in the constructor this call sits.
            this.MapBase();
        }
    }

    /// <summary>
    /// An amount of a fare (table mplazafaredetail): per encoding plaza (PlazaID), destination
    /// plaza (DPlazaID), class, sub-class and payment means; TripID for the trip pass (payment
    /// means 11).
    /// </summary>
    public class NewFareDetail
    {
        /// <summary>
        /// Seven parts, rebuilt from the row's own properties on every read; ignored in JSON
        /// because each part is already sent as a plain property.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public virtual FareDetailKey Key
        {
            get { return new FareDetailKey { ProjectID = ProjectID, PlazaID = PlazaID, ID = ID, DPlazaID = DPlazaID, PaymentMeansID = PaymentMeansID, ClassID = ClassID, SUBClassID = SUBClassID }; }
            // Setting Key overwrites all seven properties at once, which is how NHibernate fills
            // them when a detail is loaded.
            set { ProjectID = value.ProjectID; PlazaID = value.PlazaID; ID = value.ID; DPlazaID = value.DPlazaID; PaymentMeansID = value.PaymentMeansID; ClassID = value.ClassID; SUBClassID = value.SUBClassID; }
        }

        /// <summary>
        /// NewFareDetail does not derive from BaseClass, so it declares its own ProjectID, PlazaID
        /// and CPlazaID and has no state or approval columns, only AddedDate.
        /// </summary>
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual int CPlazaID { get; set; }
        public virtual int DPlazaID { get; set; }
        public virtual int ID { get; set; }
        public virtual int PaymentMeansID { get; set; }
        public virtual int ClassID { get; set; }
        public virtual int SUBClassID { get; set; }
        public virtual decimal Amount { get; set; }
        public virtual decimal BaseFare { get; set; }
        public virtual int TripID { get; set; }
        public virtual DateTime AddedDate { get; set; }

        public override bool Equals(object obj)
        {
            // Compares the whole seven-part key by building both Key objects. Amount, BaseFare and
            // TripID play no part, so two details for the same fare, plazas, class, sub-class and
            // payment means are equal even when their amounts differ.
            return obj is NewFareDetail o && Key.Equals(o.Key);
        }

        public override int GetHashCode()
        {
            // Delegates to the key's hash so that details which compare equal also hash alike.
            return Key.GetHashCode();
        }
    }

    /// <summary>The key of a fare amount: fare, plazas, payment means, class and sub-class.</summary>
    [Serializable]
    public class FareDetailKey
    {
        /// <summary>
        /// NHibernate expects composite id classes to be serializable and to compare by value,
        /// which is what the attribute and the overrides below give.
        /// </summary>
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual int ID { get; set; }
        public virtual int DPlazaID { get; set; }
        public virtual int PaymentMeansID { get; set; }
        public virtual int ClassID { get; set; }
        public virtual int SUBClassID { get; set; }

        public override bool Equals(object obj)
        {
            // All seven parts must match. Fare 3 from plaza 12 to plaza 20, class 4, sub-class 0,
            // payment means 2 differs from the same detail going to plaza 21.
            return obj is FareDetailKey o && o.ProjectID == ProjectID && o.PlazaID == PlazaID && o.DPlazaID == DPlazaID
                && o.ID == ID && o.PaymentMeansID == PaymentMeansID && o.ClassID == ClassID && o.SUBClassID == SUBClassID;
        }

        public override int GetHashCode()
        {
            // Combines the same seven values that Equals compares, so equal keys always hash
            // alike; the argument order differs from the property order but is fixed.
            return HashCode.Combine(ProjectID, PlazaID, DPlazaID, ID, PaymentMeansID, ClassID, SUBClassID);
        }
    }

    public class NewFareDetailMapping : ClassMap<NewFareDetail>
    {
        public NewFareDetailMapping()
        {
            Table("mplazafaredetail");
            // Two of the key parts map to column names that differ from the property names: ID
            // goes to FareID and SUBClassID to SubClassID.
            CompositeId(x => x.Key)
                .KeyProperty(k => k.ProjectID, "ProjectID")
                .KeyProperty(k => k.PlazaID, "PlazaID")
                .KeyProperty(k => k.ID, "FareID")
                .KeyProperty(k => k.DPlazaID, "DPlazaID")
                .KeyProperty(k => k.PaymentMeansID, "PaymentMeansID")
                .KeyProperty(k => k.ClassID, "ClassID")
                .KeyProperty(k => k.SUBClassID, "SubClassID");
            // Each key part is mapped again as read-only so the plain properties are filled on
            // load; inserts and updates write these columns only through the composite key.
            Map(x => x.ProjectID).Not.Insert().Not.Update();
            Map(x => x.PlazaID).Not.Insert().Not.Update();
            Map(x => x.ID).Column("FareID").Not.Insert().Not.Update();
            Map(x => x.DPlazaID).Not.Insert().Not.Update();
            Map(x => x.PaymentMeansID).Not.Insert().Not.Update();
            Map(x => x.ClassID).Not.Insert().Not.Update();
            Map(x => x.SUBClassID).Column("SubClassID").Not.Insert().Not.Update();
            // Besides the key, these five are the only columns this mapping writes on insert and
            // update.
            Map(x => x.CPlazaID);
            Map(x => x.Amount);
            Map(x => x.BaseFare);
            Map(x => x.TripID);
            Map(x => x.AddedDate);
        }
    }

    /// <summary>A class / sub-class / payment means that fares are made for (table mplazafaremapping).</summary>
    public class FareMappingSave : BaseClass
    {
        /// <summary>
        /// Stored as plain columns, not as a key: the row is identified by MPFMID alone, and the
        /// class, sub-class and payment means combination is ordinary data.
        /// </summary>
        public virtual int ClassID { get; set; }
        public virtual int SubClassID { get; set; }
        public virtual int PaymentMeansID { get; set; }
    }

    public class FareMappingSaveMapping : ClassMap<FareMappingSave>
    {
        public FareMappingSaveMapping()
        {
            Table("mplazafaremapping");
            // With Assigned, NHibernate never generates MPFMID, so the saving code must set ID
            // before a new row is saved.
            Id(x => x.ID).Column("MPFMID").GeneratedBy.Assigned();
            Map(x => x.ClassID);
            Map(x => x.SubClassID);
            Map(x => x.PaymentMeansID);
            // MapBase is the only source of BaseClass columns here; ProjectID, PlazaID and
            // CPlazaID are not mapped, so values set on them are neither saved nor loaded.
            this.MapBase();
        }
    }

    /// <summary>
    /// A fare offer (table mplazafareconfigh): a discount (DiscountTypeID, Discount) on the
    /// journey type MTTIDFD between two dates and hours. Numbered within its plaza.
    /// </summary>
    public class FareOfferConfigure : BaseClass
    {
        /// <summary>
        /// Same pattern as NewFare: MPFCHID (held in ID) and PlazaID form the key, which is kept
        /// out of JSON and rebuilt on each read.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public virtual PlazaRowKey Key
        {
            get { return new PlazaRowKey { ID = ID, PlazaID = PlazaID }; }
            set { ID = value.ID; PlazaID = value.PlazaID; }
        }

        public virtual string SchemeName { get; set; }
        public virtual int MTTIDFD { get; set; }
        public virtual int DiscountTypeID { get; set; }
        public virtual decimal Discount { get; set; }
        public virtual DateTime FromDate { get; set; }
        public virtual DateTime ToDate { get; set; }
        /// <summary>
        /// Times of day held as TimeSpan values; for example, 06:30 is held as 6 hours 30 minutes
        /// and stored through the TimeAsTimeSpan type set in the mapping.
        /// </summary>
        public virtual TimeSpan FromHours { get; set; }
        public virtual TimeSpan ToHours { get; set; }

        public override bool Equals(object obj)
        {
            // Equal on MPFCHID and PlazaID only, like the key; scheme name, dates, hours and
            // discount are ignored.
            return obj is FareOfferConfigure other && other.ID == ID && other.PlazaID == PlazaID;
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(ID, PlazaID);
        }
    }

    public class FareOfferConfigureMapping : ClassMap<FareOfferConfigure>
    {
        public FareOfferConfigureMapping()
        {
            Table("mplazafareconfigh");
            // MPFCHID serves both as the key's ID part and, on the next line, as a read-only copy
            // on ID.
            CompositeId(x => x.Key).KeyProperty(k => k.ID, "MPFCHID").KeyProperty(k => k.PlazaID, "PlazaID");
            Map(x => x.ID).Column("MPFCHID").Not.Insert().Not.Update();
            Map(x => x.PlazaID).Not.Insert().Not.Update();
            Map(x => x.ProjectID);
            Map(x => x.CPlazaID);
            Map(x => x.SchemeName);
            Map(x => x.MTTIDFD);
            Map(x => x.DiscountTypeID);
            Map(x => x.Discount);
            Map(x => x.FromDate);
            Map(x => x.ToDate);
            // TimeAsTimeSpan stores the value in a time-of-day column; NHibernate's default
            // TimeSpan mapping would store a tick count instead.
            Map(x => x.FromHours).CustomType("TimeAsTimeSpan");
            Map(x => x.ToHours).CustomType("TimeAsTimeSpan");
            this.MapBase();
        }
    }

    /// <summary>A vehicle class and payment means an offer applies to (table mplazafareconfigd).</summary>
    public class FareOfferDetail
    {
        /// <summary>
        /// Identified by MPFCDID alone; MPFCHID together with PlazaID names the offer header, since
        /// the header's key is exactly those two values.
        /// </summary>
        public virtual int ID { get; set; }
        public virtual int MPFCHID { get; set; }
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual int ClassID { get; set; }
        public virtual int PaymentMeansID { get; set; }
        /// <summary>
        /// Declares its own Active and AddedDate because it does not derive from BaseClass.
        /// </summary>
        public virtual int Active { get; set; }
        public virtual DateTime AddedDate { get; set; }
    }

    public class FareOfferDetailMapping : ClassMap<FareOfferDetail>
    {
        public FareOfferDetailMapping()
        {
            Table("mplazafareconfigd");
            // Assigned ids mean the saving code numbers each offer detail itself.
            Id(x => x.ID).Column("MPFCDID").GeneratedBy.Assigned();
            Map(x => x.MPFCHID);
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.ClassID);
            Map(x => x.PaymentMeansID);
            Map(x => x.Active);
            Map(x => x.AddedDate);
        }
    }

    /// <summary>A payment means an offer is saved for.</summary>
    public class ModeOfPayment
    {
        public virtual int PaymentMeansID { get; set; }
    }

    // ---- rows of the fare screens' lists (their SQL is hidden: StoreProcedureQueryMapping) ----

    public class ClassesSub
    {
        /// <summary>
        /// One shape serves the class lists of ShowAllClass and ShowFareDetail and the sub-class
        /// list of ShowFareDetail.
        /// </summary>
        public virtual int ClassID { get; set; }
        public virtual int SubClassID { get; set; }
        public virtual int PaymentMeansID { get; set; }
        public virtual string Description { get; set; }
        public virtual int IsExempted { get; set; }
        public virtual string Mapname { get; set; }
        public virtual int Active { get; set; }
    }

    /// <summary>
    /// Pairs a payment means with its description, and fills both the JourneyType and the
    /// JurneyType lists.
    /// </summary>
    public class ShowJurneyType
    {
        public virtual int PaymentMeansID { get; set; }
        public virtual string Description { get; set; }
    }

    public class ShowAllClass
    {
        /// <summary>
        /// None of these lists is initialised, so a list left unfilled is null rather than empty.
        /// </summary>
        public virtual List<ClassesSub> ClassesName { get; set; }
        public virtual List<ClassesSub> BindData { get; set; }
        public virtual List<ShowJurneyType> JourneyType { get; set; }
    }

    public class ShowAllNewFare
    {
        public virtual int ID { get; set; }
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual int CPlazaID { get; set; }
        public virtual string Description { get; set; }
        /// <summary>
        /// A fare list row carries FareName beside Description, and has no approval state and no
        /// version field.
        /// </summary>
        public virtual string FareName { get; set; }
        public virtual decimal TaxRate { get; set; }
        public virtual DateTime DOA { get; set; }
        public virtual string UpdateDescription { get; set; }
        public virtual int Active { get; set; }
    }

    public class ShowNewFareDetail
    {
        public virtual int ClassID { get; set; }
        public virtual int SUBClassID { get; set; }
        public virtual int PaymentMeansID { get; set; }
        public virtual decimal Amount { get; set; }
        public virtual int Active { get; set; }
    }

    public class ShowTrip
    {
        /// <summary>
        /// ShowFareDetail holds a single ShowTrip, not a list of them.
        /// </summary>
        public virtual int TripsID { get; set; }
        public virtual int TotalTrips { get; set; }
    }

    public class FareonPopup
    {
        /// <summary>
        /// Pairs an encoding plaza and a destination plaza with their names; used both for the
        /// popup list and as ShowFareDetail's PlazaHeader.
        /// </summary>
        public virtual int PlazaID { get; set; }
        public virtual int CPlazaID { get; set; }
        public virtual int DPlazaID { get; set; }
        public virtual string SourcePlaza { get; set; }
        public virtual string DestinationPlaza { get; set; }
    }

    public class ShowAllFareonPopup
    {
        /// <summary>
        /// Lower-case property name; Newtonsoft writes it as declared unless a naming strategy is
        /// configured.
        /// </summary>
        public virtual List<FareonPopup> fareonPopup { get; set; }
    }

    public class ShowFareDetail
    {
        public virtual List<ClassesSub> BindClass { get; set; }
        public virtual List<ShowNewFareDetail> BindData { get; set; }
        public virtual List<ClassesSub> SubClassList { get; set; }
        public virtual List<ShowJurneyType> JurneyType { get; set; }
        public virtual ShowTrip Trip { get; set; }
        public virtual List<FareonPopup> PlazaHeader { get; set; }
        /// <summary>
        /// ProjectTypeID and ShowFareVersion are plain ints sent beside the lists, for the page to
        /// branch on.
        /// </summary>
        public virtual int ProjectTypeID { get; set; }
        public virtual int ShowFareVersion { get; set; }
    }

    public class FareApprovals
    {
        /// <summary>
        /// Approval list row: keyed by FareID rather than ID, with the row Count as a long and the
        /// fare's approval state.
        /// </summary>
        public virtual int FareID { get; set; }
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual string Description { get; set; }
        public virtual decimal TaxRate { get; set; }
        public virtual long Count { get; set; }
        public virtual DateTime DOA { get; set; }
        public virtual int IsFareApproved { get; set; }
    }

    public class FareCounts
    {
        /// <summary>
        /// Wraps a single count so ShowFareApproval can send it as an object.
        /// </summary>
        public virtual long Count { get; set; }
    }

    public class ShowFareApproval
    {
        public virtual List<FareApprovals> FareApproval { get; set; }
        public virtual FareCounts FareCount { get; set; }
        /// <summary>
        /// A general parameter row from the validation library, sent with the approval rows and
        /// their count.
        /// </summary>
        public virtual RalleLor.TMS.CommonLibrary.Validation.GetGeneralParameters Parameter { get; set; }
    }

    public class showOffers
    {
        /// <summary>
        /// List row for offers; only property names reach the JSON, so the lower-case class name
        /// has no effect there.
        /// </summary>
        public virtual int ID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual string SchemeName { get; set; }
        public virtual int Active { get; set; }
    }

    public class ShowFareOfferDetailPopup
    {
        public virtual int ClassID { get; set; }
        public virtual int SubClassID { get; set; }
        public virtual int PaymentMeansID { get; set; }
        public virtual string Description { get; set; }
        public virtual int Active { get; set; }
    }

    public class SourcePlaza
    {
        /// <summary>
        /// SourcePlaza and DestinationPlaza have the same two fields but are different types, so
        /// one cannot be assigned where the other is expected.
        /// </summary>
        public virtual int PlazaID { get; set; }
        public virtual string Description { get; set; }
    }

    public class DestinationPlaza
    {
        public virtual int PlazaID { get; set; }
        public virtual string Description { get; set; }
    }
}
