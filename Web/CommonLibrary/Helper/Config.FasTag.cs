using System;
using System.Collections.Generic;
using FluentNHibernate.Mapping;
using NHibernate;

namespace RalleLor.TMS.CommonLibrary.Helper
{
    public static partial class Config
    {
        /// <summary>
        /// Whether the public image server (general parameter 85) answered the last ping; the
        /// image paths then use it instead of the local one.
        /// </summary>
        public static bool Pinstatus { get; set; }
    }
}
