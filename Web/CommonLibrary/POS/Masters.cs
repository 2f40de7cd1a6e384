/*
 * Maps the POS master tables and two list views for NHibernate, and shapes how several of them
 * serialize to JSON for the list pages. The editable masters (card manufacturers, card models,
 * account groups, passes and sundries) derive from BaseClass, use caller-assigned keys and end
 * their maps with MapBase. Card stock and plaza card rows stand alone and map their own columns.
 * The views showcard and showpass are mapped ReadOnly, so they are read but changes are not
 * written back. Newtonsoft attributes drop or reorder properties so the JSON lines up with the
 * column positions the list pages hide.
 */
using System;
using FluentNHibernate.Mapping;
using Newtonsoft.Json;
using RalleLor.TMS.CommonLibrary.Admin.Models;

namespace RalleLor.TMS.CommonLibrary.POS
{
    /// <summary>
    /// A smart-card manufacturer (table mposcardmanufacturer); CardTypeID is a TollXperT type of
    /// group MTTPASID (24).
    /// </summary>
    public class CardManufacturer : BaseClass
    {
        public virtual int CardTypeID { get; set; }
        public virtual string Description { get; set; }
        public virtual int MTTPASID { get; set; }
    }

    public class CardManufacturerMapping : ClassMap<CardManufacturer>
    {
        public CardManufacturerMapping()
        {
            Table("mposcardmanufacturer");
            // MPOSCMID is the key column and is Assigned, so the caller sets ID before Save.
            // CardModels carries a property of the same name.
            Id(x => x.ID).Column("MPOSCMID").GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CardTypeID);
            Map(x => x.Description);
            Map(x => x.MTTPASID);
            this.MapBase();
        }
    }

    /// <summary>
    /// A manufacturer row as the Card manufacturer list shows it (view showcard); the page hides
    /// columns 1 to 3, showing the card type, description and status.
    /// </summary>
    public class ShowCard
    {
        public virtual int ID { get; set; }
        public virtual int CardTypeID { get; set; }
        public virtual int MTTPASID { get; set; }
        public virtual string CardType { get; set; }
        public virtual string Description { get; set; }
        public virtual int Active { get; set; }
    }

    public class ShowCardMapping : ClassMap<ShowCard>
    {
        public ShowCardMapping()
        {
            Table("showcard");
            // ReadOnly makes the entity immutable: changing a loaded ShowCard and flushing the
            // session issues no UPDATE.
            ReadOnly();
            // Id without a Column reads the view's ID column. Each row of the view needs a
            // distinct ID, or rows sharing one come back as the same object within a session.
            Id(x => x.ID);
            Map(x => x.CardTypeID);
            Map(x => x.MTTPASID);
            Map(x => x.CardType);
            Map(x => x.Description);
            Map(x => x.Active);
        }
    }

    /// <summary>
    /// A card model of a manufacturer (table mposcardmodels).
    /// </summary>
    public class CardModels : BaseClass
    {
        public override int ID { get => base.ID; set => base.ID = value; }
        public virtual int MPOSCMID { get; set; }
        public virtual string Description { get; set; }
        /// <summary>
        /// Manufacturer is a stored column of mposcardmodels, not looked up through MPOSCMID, so it
        /// keeps whatever text was saved with the model.
        /// </summary>
        public virtual string Manufacturer { get; set; }
        public override int Active { get => base.Active; set => base.Active = value; }
        // The list page hides positions 1, 2 and 6-12 only (its ID, manufacturer, approval and
        // audit columns), so the project and plaza IDs are not sent.
        [JsonIgnore] public override int ProjectID { get => base.ProjectID; set => base.ProjectID = value; }
        [JsonIgnore] public override int PlazaID { get => base.PlazaID; set => base.PlazaID = value; }
        [JsonIgnore] public override int CPlazaID { get => base.CPlazaID; set => base.CPlazaID = value; }
    }

    public class CardModelsMapping : ClassMap<CardModels>
    {
        public CardModelsMapping()
        {
            Table("mposcardmodels");
            // The key column MPOSCMoID differs from the manufacturer key MPOSCMID by one letter;
            // CardStock.MPOSCMoID uses this name.
            Id(x => x.ID).Column("MPOSCMoID").GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.MPOSCMID);
            Map(x => x.Description);
            Map(x => x.Manufacturer);
            this.MapBase();
        }
    }

    /// <summary>
    /// An initialized card in stock (table poscardstock).
    /// </summary>
    public class CardStock
    {
        public virtual int ID { get; set; }
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual int MPOSCMoID { get; set; }
        public virtual string CardID { get; set; }
        public virtual int MTTTCSID { get; set; }
        public virtual int CardStatusID { get; set; }
        public virtual int Active { get; set; }
        /// <summary>
        /// StockInDateTime must always hold a date, while ModifyDateTime is DateTime? and stays
        /// null until a change is recorded. Each user is stored both as an ID and as a name, in
        /// separate columns.
        /// </summary>
        public virtual DateTime StockInDateTime { get; set; }
        public virtual int StockInUserInfoID { get; set; }
        public virtual string StockInUser { get; set; }
        public virtual DateTime? ModifyDateTime { get; set; }
        public virtual int ModifybyUserInfoID { get; set; }
        public virtual string Modifyby { get; set; }
    }

    public class CardStockMapping : ClassMap<CardStock>
    {
        public CardStockMapping()
        {
            Table("poscardstock");
            // CardStockID is Assigned, so the caller sets ID before Save.
            Id(x => x.ID).Column("CardStockID").GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.MPOSCMoID);
            Map(x => x.CardID);
            Map(x => x.MTTTCSID);
            Map(x => x.CardStatusID);
            Map(x => x.Active);
            Map(x => x.StockInDateTime);
            Map(x => x.StockInUserInfoID);
            Map(x => x.StockInUser);
            Map(x => x.ModifyDateTime);
            Map(x => x.ModifybyUserInfoID);
            Map(x => x.Modifyby);
        }
    }

    /// <summary>
    /// A card number issued to the plaza (table plazacardlist); CardNoStatus 1 once the card is
    /// initialized or issued.
    /// </summary>
    public class PlazaCardList
    {
        public virtual int ID { get; set; }
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual string CardNo { get; set; }
        public virtual int CardNoStatus { get; set; }
    }

    public class PlazaCardListMapping : ClassMap<PlazaCardList>
    {
        public PlazaCardListMapping()
        {
            Table("plazacardlist");
            // Unlike most maps here, this Id gives no Column and no generator, so the key column
            // is ID and it is not Assigned.
            Id(x => x.ID);
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CardNo);
            Map(x => x.CardNoStatus);
        }
    }

    /// <summary>
    /// A group of POS accounts (table mposaccountgroup).
    /// </summary>
    public class POSAccountGroup : BaseClass
    {
        public override int ID { get => base.ID; set => base.ID = value; }
        public override int ProjectID { get => base.ProjectID; set => base.ProjectID = value; }
        public override int PlazaID { get => base.PlazaID; set => base.PlazaID = value; }
        public virtual string Description { get; set; }
        public virtual string ShortDesc { get; set; }
        public override int Active { get => base.Active; set => base.Active = value; }
        // The list page hides positions up to 13 (the audit columns), so CPlazaID is not sent.
        [JsonIgnore] public override int CPlazaID { get => base.CPlazaID; set => base.CPlazaID = value; }
    }

    public class POSAccountGroupMapping : ClassMap<POSAccountGroup>
    {
        public POSAccountGroupMapping()
        {
            Table("mposaccountgroup");
            // PAGroupID is the Assigned key column; SundryList.PAGroupID carries a property of the
            // same name.
            Id(x => x.ID).Column("PAGroupID").GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.Description);
            Map(x => x.ShortDesc);
            this.MapBase();
        }
    }

    /// <summary>
    /// A pass and its fee (table mpospassparameters); PassTypeID is a TollXperT type of group
    /// MTTPASID (4).
    /// </summary>
    public class PassParameters : BaseClass
    {
        public virtual int PassTypeID { get; set; }
        public virtual string Description { get; set; }
        public virtual string ShortDescription { get; set; }
        public virtual decimal FeeAmount { get; set; }
        public virtual int MTTPASID { get; set; }
    }

    public class PassParametersMapping : ClassMap<PassParameters>
    {
        public PassParametersMapping()
        {
            Table("mpospassparameters");
            // PassParamID is the Assigned key column; TransParameter.PassParamID uses the same
            // name.
            Id(x => x.ID).Column("PassParamID").GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.PassTypeID);
            Map(x => x.Description);
            Map(x => x.ShortDescription);
            Map(x => x.FeeAmount);
            Map(x => x.MTTPASID);
            this.MapBase();
        }
    }

    /// <summary>
    /// A pass row as the Pass parameters list shows it (view showpass).
    /// </summary>
    public class ShowPass
    {
        public virtual int ID { get; set; }
        public virtual string PassType { get; set; }
        public virtual string CategoryName { get; set; }
        public virtual string Description { get; set; }
        public virtual decimal FeeAmount { get; set; }
        public virtual int Active { get; set; }
    }

    public class ShowPassMapping : ClassMap<ShowPass>
    {
        public ShowPassMapping()
        {
            Table("showpass");
            // Like showcard, this view is mapped read-only, so loaded rows are never updated on
            // flush.
            ReadOnly();
            Id(x => x.ID);
            Map(x => x.PassType);
            Map(x => x.CategoryName);
            Map(x => x.Description);
            Map(x => x.FeeAmount);
            Map(x => x.Active);
        }
    }

    /// <summary>
    /// A sundry (advance deposit) of an account group (table possundrylist); passes and
    /// recharges paid from it lower BalanceAmt.
    /// </summary>
    public class SundryList : BaseClass
    {
        public override int ID { get => base.ID; set => base.ID = value; }
        public override int ProjectID { get => base.ProjectID; set => base.ProjectID = value; }
        public override int PlazaID { get => base.PlazaID; set => base.PlazaID = value; }
        public override int CPlazaID { get => base.CPlazaID; set => base.CPlazaID = value; }
        public virtual int PAGroupID { get; set; }
        public virtual int PaymentClearanceStatus { get; set; }
        public virtual int PMethodID { get; set; }
        public virtual string SNo { get; set; }
        public virtual string Descriptions { get; set; }
        public virtual string BankName { get; set; }
        public virtual string DraftNo { get; set; }
        public virtual string RTGSNumber { get; set; }
        public virtual DateTime? DraftDate { get; set; }
        public virtual DateTime? DraftCreationDate { get; set; }
        /// <summary>
        /// Amount stays the deposit as entered; BalanceAmt is the part still left to draw on.
        /// </summary>
        public virtual decimal Amount { get; set; }
        // The list page hides positions 16-24 (its states, approval and audit columns): the
        // balance and status follow them; the Status it shows is the sundry's own (SundryStatus).
        [JsonProperty(Order = 1)]
        public virtual decimal BalanceAmt { get; set; }
        public virtual int SundryStatus { get; set; }
        public virtual int IsCashup { get; set; }
        /// <summary>
        /// Active is kept out of the JSON because ShownStatus is written under the same name;
        /// Newtonsoft rejects two members named Active on one type.
        /// </summary>
        [JsonIgnore]
        public override int Active { get => base.Active; set => base.Active = value; }
        /// <summary>
        /// Properties with no Order default to -1, so the two with Order 1 are written after all
        /// the rest, BalanceAmt and then Active. For a sundry with SundryStatus 2 and Active 1, the
        /// page reads Active as 2. ShownStatus has no setter, so a posted Active sets neither
        /// Active nor SundryStatus.
        /// </summary>
        [JsonProperty("Active", Order = 1)]
        public virtual int ShownStatus => SundryStatus;
    }

    public class SundryListMapping : ClassMap<SundryList>
    {
        public SundryListMapping()
        {
            Table("possundrylist");
            Id(x => x.ID).Column("SundryID").GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.PAGroupID);
            Map(x => x.SNo);
            Map(x => x.PaymentClearanceStatus);
            Map(x => x.PMethodID);
            Map(x => x.Descriptions);
            Map(x => x.BankName);
            Map(x => x.DraftNo);
            Map(x => x.RTGSNumber);
            Map(x => x.DraftDate);
            Map(x => x.DraftCreationDate);
            Map(x => x.Amount);
            Map(x => x.BalanceAmt);
            // Only SundryStatus is stored. ShownStatus has no map, so it is computed from
            // SundryStatus and never read from or written to the table.
            Map(x => x.SundryStatus);
            Map(x => x.IsCashup);
            this.MapBase();
        }
    }
}
