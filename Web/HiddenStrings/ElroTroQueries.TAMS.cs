// Hidden strings of the TAMS files that af.cs / af.2.cs do not hold: declared in the same
// form, with no value.

internal sealed partial class ElroTroQueries
{
    /// <summary>
    /// Each query sits in its own nested class as field `s`, so callers reach it as
    /// `ElroTroQueries.GetList_Roster.s`.
    /// </summary>
    internal sealed class GetList_Roster
    {
        /// <summary>
        /// A `static readonly` field can be assigned only by a field initializer or by the static
        /// constructor of its declaring class. After that, it cannot be reassigned.
        /// </summary>
        internal static readonly string s;
    }

    internal sealed class GetList_Roster_user
    {
        internal static readonly string s;
    }

    internal sealed class GetList_Roster_user_status
    {
        internal static readonly string s;
    }

    internal sealed class GetList_Roster_user_status1
    {
        internal static readonly string s;
    }

    internal sealed class GetList_UserDtl
    {
        internal static readonly string s;
    }

    internal sealed class GetList_UserPrvsDtl
    {
        internal static readonly string s;
    }

    internal sealed class GetList_roster_View
    {
        internal static readonly string s;
    }

    internal sealed class GetList_roster_View1
    {
        internal static readonly string s;
    }

    internal sealed class GetList_roster_View_Default
    {
        internal static readonly string s;
    }

    /// <summary>
    /// The insert and update queries follow the same one-field pattern as the list queries above.
    /// </summary>
    internal sealed class InsertList_Roster_other
    {
        internal static readonly string s;
    }

    internal sealed class UpdateList_Roster_other
    {
        internal static readonly string s;
    }

}
