/*
 * Two plain classes of virtual properties: TransactionRequestResp holds the date, tag and
 * registration filter of the manual request list, and ShowRequestResponse holds one listed request
 * together with the bank's answer to it.
 */
using System;
using System.Collections.Generic;
using FluentNHibernate.Mapping;
using NHibernate;

namespace RalleLor.TMS.CommonLibrary.Validation
{
    /// <summary>
    /// Filter of the manual request and response list.
    /// </summary>
    public class TransactionRequestResp
    {
        /// <summary>
        /// The dates are plain strings, not DateTime, so nothing here checks their format or their
        /// order; whoever builds the query from them must parse or quote them.
        /// </summary>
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
        /// <summary>
        /// RequestNumber is the only numeric key; every other answer field is kept as the text the
        /// list reads, including the request times.
        /// </summary>
        public virtual long RequestNumber { get; set; }
        public virtual string TAGID { get; set; }
        public virtual string REGNUMBER { get; set; }
        public virtual string TID { get; set; }
        public virtual string VEHICLECLASS { get; set; }
        public virtual string TAGSTATUS { get; set; }
        public virtual string EXCCODE { get; set; }
        public virtual string COMVEHICLE { get; set; }
        public virtual string REQUESTTIME { get; set; }
        public virtual string NewREQUESTTIME { get; set; }
        public virtual string LANEID { get; set; }
        public virtual int IsTfd { get; set; }
    }
}
