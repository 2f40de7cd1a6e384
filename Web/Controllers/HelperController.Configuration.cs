namespace RalleLor.TMS.Web.Controllers
{
    public partial class HelperController
    {
        /// <summary>ProjectTypeID values: 1 a plaza of its own (exit), 2 a closed-toll head office (entry).</summary>
        public enum ProjectType
        {
            PROJECT_TMS_EXIT = 1,
            PROJECT_TMS_ENTRY = 2,
            Single = 1,
            Multiple = 2
        }

        public static partial class HOSql
        {
            // Receipt body lines of a plaza; the caller appends the plaza and the order.
            public static readonly string HostSQL_ShowReceiptTypeBody = "SELECT st.* FROM mlanereceiptbody st WHERE st.PlazaID = ";
        }

        public static partial class LaneReceiptSql
        {
            // The plaza of a head-office user (column 0); the caller appends the user.
            public static readonly string GetPlazaID = "SELECT PlazaID, UserInfoID FROM muserinfo WHERE UserInfoID = ";
        }
    }
}
