// Hidden strings of the TAMS files that af.cs / af.2.cs do not hold: declared in the same
// form, with no value.
internal sealed partial class al
{
    internal sealed class p
    {
        internal static readonly string x;
        internal static readonly string Ym;
    }
}
