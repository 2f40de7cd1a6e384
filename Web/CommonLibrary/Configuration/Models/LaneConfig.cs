namespace RalleLor.TMS.CommonLibrary.Configuration.Models
{
    /// <summary>A lane's configuration (mlaneconfiguration) as the transaction match reads it.</summary>
    public class LaneConfig
    {
        public virtual int IsLaneDisaster { get; set; }
    }
}
