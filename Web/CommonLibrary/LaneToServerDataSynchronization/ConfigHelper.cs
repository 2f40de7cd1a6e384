namespace LaneToServerDataSynchronization.Helper
{
    /// <summary>Settings of the lane-to-server synchronisation.</summary>
    public static class ConfigHelper
    {
        public static class Config
        {
            /// <summary>Connection text of the lane database, with {0} user and {1} password.</summary>
            public static string LocalConString { get; set; }
        }
    }
}
