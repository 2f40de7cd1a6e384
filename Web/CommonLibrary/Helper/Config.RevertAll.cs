using RalleLor.TMS.CommonLibrary.Validation;

namespace RalleLor.TMS.CommonLibrary.Helper
{
    public static partial class Config
    {
        // The days, lanes and counts of the revert-all run in progress; null when none runs.
        public static RevertAllData[] RevertAllData { get; set; }
    }
}
