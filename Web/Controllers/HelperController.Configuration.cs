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
            // Receipt body lines of a plaza, the type code (N, O, L, E) as the type's name, which the
            // form's edit reads; the caller appends the plaza and the order.
            public static readonly string HostSQL_ShowReceiptTypeBody = "SELECT st.ReceiptBodyID, st.PlazaID, st.ProjectID, st.CPlazaID,"
                + " ELT(FIELD(st.ReceiptBodyType, 'N', 'O', 'L', 'E'), 'Lane Receipt Normal', 'Lane Receipt Overload', 'Login Receipt', 'Logout Receipt') AS ReceiptBodyType,"
                + " st.ReceiptBodyTypeDesc, st.ReceiptBodyLabel, st.ReceiptUOM, st.SequenceNo, st.Active, st.IsApproved, st.AddedBy, st.AddedDate,"
                + " st.ModifyBy, st.ModifyDate, st.ApprovedBy, st.ApprovedDate FROM mlanereceiptbody st WHERE st.PlazaID = ";
        }

        public static partial class LaneReceiptSql
        {
            // The plaza of a head-office user (column 0); the caller appends the user.
            public static readonly string GetPlazaID = "SELECT PlazaID, UserInfoID FROM muserinfo WHERE UserInfoID = ";
        }
    }
}
