// The af entries the Reporting controllers read that af.cs and af.2.cs do not hold, in the
// form of af.2.cs (declared, no value).
internal sealed partial class af
{
    internal sealed class pif
    {
        internal static readonly string s;
    }
}
