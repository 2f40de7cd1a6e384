// Hidden strings of the TAMS files that af.cs / af.2.cs do not hold: declared in the same
// form, with no value.

internal sealed partial class af
{
    /// <summary>
    /// af is partial, so each nested class name here must differ from every name in the other parts
    /// of af; a second fky in another af file would not compile. Types of the same name under
    /// QueryStore or Queries do not clash with these.
    /// </summary>
    internal sealed class fky
    {
        /// <summary>
        /// The field has no initializer, and fky is neither partial nor given a static constructor,
        /// so nothing can assign s and it is always null.
        /// </summary>
        internal static readonly string s;
    }

    internal sealed class fkz
    {
        internal static readonly string s;
    }

    internal sealed class fqh
    {
        internal static readonly string s;
    }

    internal sealed class frg
    {
        internal static readonly string s;
    }

    internal sealed class frj
    {
        internal static readonly string s;
    }

    internal sealed class frk
    {
        internal static readonly string s;
    }

    internal sealed class fsb
    {
        internal static readonly string s;
    }

    internal sealed class gez
    {
        internal static readonly string s;
    }

    internal sealed class gfa
    {
        internal static readonly string s;
    }

    internal sealed class gfb
    {
        internal static readonly string s;
    }

    internal sealed class gjq
    {
        internal static readonly string s;
    }

    internal sealed class gnq
    {
        internal static readonly string s;
    }

    internal sealed class gqs
    {
        internal static readonly string s;
    }

    internal sealed class gqt
    {
        internal static readonly string s;
    }

    /// <summary>
    /// Declaration order carries no meaning here. Each entry is its own type, read as af.gri.s, and
    /// no field has an initializer whose order could matter.
    /// </summary>
    internal sealed class gri
    {
        internal static readonly string s;
    }

    internal sealed class grj
    {
        internal static readonly string s;
    }

    internal sealed class grk
    {
        internal static readonly string s;
    }

    internal sealed class grl
    {
        internal static readonly string s;
    }

    internal sealed class grw
    {
        internal static readonly string s;
    }

    internal sealed class grx
    {
        internal static readonly string s;
    }

    internal sealed class gry
    {
        internal static readonly string s;
    }

    internal sealed class gzl
    {
        internal static readonly string s;
    }

    /// <summary>
    /// jye, declared in another part of af, falls between jyd and jyg by name. The names only need
    /// to be unique across the parts, not kept together.
    /// </summary>
    internal sealed class jyd
    {
        internal static readonly string s;
    }

    internal sealed class jyg
    {
        internal static readonly string s;
    }

    internal sealed class kay
    {
        internal static readonly string s;
    }

    /// <summary>
    /// Each class holds a single static field and no instance members, so any instance of it
    /// carries no data; callers read only the static s.
    /// </summary>
    internal sealed class pia
    {
        internal static readonly string s;
    }

    internal sealed class pib
    {
        internal static readonly string s;
    }

    internal sealed class pik
    {
        internal static readonly string s;
    }

    internal sealed class pil
    {
        internal static readonly string s;
    }

    internal sealed class piq
    {
        internal static readonly string s;
    }

    internal sealed class pis
    {
        internal static readonly string s;
    }

    internal sealed class piv
    {
        internal static readonly string s;
    }

    internal sealed class piw
    {
        internal static readonly string s;
    }

    internal sealed class pkh
    {
        internal static readonly string s;
    }

    internal sealed class pki
    {
        internal static readonly string s;
    }

    internal sealed class plz
    {
        internal static readonly string s;
    }

    internal sealed class pqa
    {
        internal static readonly string s;
    }

    internal sealed class pqc
    {
        /// <summary>
        /// Like every entry above, pqc.s is null whenever it is read, so a caller gets null rather
        /// than text.
        /// </summary>
        internal static readonly string s;
    }

}
