namespace RalleLor.TMS.CommonLibrary.FaultMonitoring { }
namespace RalleLor.TMS.CommonLibrary.FaultMonitoring.Models { }
namespace RalleLor.TMS.CommonLibrary.FaultMonitoring.ViewModels { }
namespace RalleLor.TMS.CommonLibrary.Validation { }
namespace RalleLor.TMS.CommonLibrary.Configuration.Models { }
