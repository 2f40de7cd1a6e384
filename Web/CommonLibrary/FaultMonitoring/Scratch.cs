namespace RalleLor.TMS.CommonLibrary.FaultMonitoring.Models
{
}
namespace RalleLor.TMS.CommonLibrary.Validation
{
    public class ShowDataforValidate { }
    public class TransactionSearchMultiSelection { }
    public class TransactionSearch { }
    public class ShowLaneTransactions { }
    public class LaneTransactionWIMAxleWt { }
    public class BlacklistedVehicleList { }
    public class UploadFastagExitTrxn { }
    public class SIManualTrxn { }
    public class ClassDetails { }
}
namespace RalleLor.TMS.CommonLibrary.Configuration.Models
{
    public class LaneWimPenlty { }
}
namespace RalleLor.TMS.CommonLibrary.FaultMonitoring
{
}
