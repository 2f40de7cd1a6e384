// Hidden strings the Admin master screens read that af.cs and af.2.cs do not hold: declared, no value.
internal sealed partial class af
{
    internal sealed class gqv { internal static readonly string s; }
    internal sealed class grp { internal static readonly string s; }
    internal sealed class pjb { internal static readonly string s; }
    internal sealed class pjc { internal static readonly string s; }
    internal sealed class plp { internal static readonly string s; }
    internal sealed class pnu { internal static readonly string s; }
}
