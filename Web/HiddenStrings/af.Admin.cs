// The af entries the Admin controllers read that af.cs and af.2.cs do not hold, in the
// form of af.2.cs (declared, no value).
internal sealed partial class af
{
    internal sealed class jye
    {
        internal static readonly string s;
    }
    internal sealed class phn
    {
        internal static readonly string s;
    }
    internal sealed class pje
    {
        internal static readonly string s;
    }
    internal sealed class pjf
    {
        internal static readonly string s;
    }
    internal sealed class pmr
    {
        internal static readonly string s;
    }
    internal sealed class pnb
    {
        internal static readonly string s;
    }
    internal sealed class pnt
    {
        internal static readonly string s;
    }
    internal sealed class pqi
    {
        internal static readonly string s;
    }
}
