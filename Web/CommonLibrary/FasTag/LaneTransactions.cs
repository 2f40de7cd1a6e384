/*
 * Carries one FasTag tag status row as plain properties, all virtual so NHibernate can build
 * proxies of the type. The transaction, effective, issuer, expiry and update times are strings, so
 * they pass through as text exactly as received and are never parsed or checked here.
 */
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
        /// <summary>
        /// Amount and both balances are decimal, so money keeps exact base-10 values instead of
        /// binary floating-point rounding.
        /// </summary>
        public virtual decimal BalAmttBefore { get; set; }
        public virtual decimal BalAmttAfter { get; set; }
        public virtual string UpdatedTime { get; set; }
    }
}
