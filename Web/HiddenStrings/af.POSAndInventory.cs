// Hidden SQL of the POS and Inventory screens that af.cs and af.2.cs do not hold; declared in
// af.2.cs's form, with no value.
internal sealed partial class af
{
    internal sealed class gtr
    {
        internal static readonly string s;
    }

    internal sealed class gtu
    {
        internal static readonly string s;
    }

    internal sealed class gty
    {
        internal static readonly string s;
    }

    internal sealed class gtz
    {
        internal static readonly string s;
    }

    internal sealed class guf
    {
        internal static readonly string s;
    }

    internal sealed class gtp
    {
        internal static readonly string s;
    }

    internal sealed class gub
    {
        internal static readonly string s;
    }

    internal sealed class gtv
    {
        internal static readonly string s;
    }

    internal sealed class plo
    {
        internal static readonly string s;
    }
}
