using System;
using System.Collections.Generic;
using FluentNHibernate.Mapping;
using NHibernate;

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
