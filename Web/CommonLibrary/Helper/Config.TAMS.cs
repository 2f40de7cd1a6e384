using System.Collections.Generic;
using RalleLor.TMS.CommonLibrary.TAMS.ViewModel;

namespace RalleLor.TMS.CommonLibrary.Helper
{
    public static partial class Config
    {
        /// <summary>The shifts a transaction revert is working on; null when none runs.</summary>
        public static List<RevertAllData> RevertAllData { get; set; }
    }
}
