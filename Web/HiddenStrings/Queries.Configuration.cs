namespace RalleLor.TMS.CommonLibrary.Admin.Models
{
    /// <summary>
    /// Hidden SQL entries that the Configuration files read and no string table holds, in the
    /// form of af.2.cs: declared, with no value.
    /// </summary>
    public static partial class Queries
    {
        internal sealed class plr
        {
            internal static readonly string s;
        }

        internal sealed class pnb
        {
            internal static readonly string s;
        }

        internal sealed class pls
        {
            internal static readonly string s;
        }

        internal sealed class kbn
        {
            internal static readonly string s;
        }

        internal sealed class kbm
        {
            internal static readonly string s;
        }

        internal sealed class kbh
        {
            internal static readonly string s;
        }

        internal sealed class pjk
        {
            internal static readonly string s;
        }

        internal sealed class pjh
        {
            internal static readonly string s;
        }

        internal sealed class pnx
        {
            internal static readonly string s;
        }

        internal sealed class nps
        {
            internal static readonly string s;
        }
    }
}

namespace RalleLor.TMS.CommonLibrary.Configuration.Models
{
    /// <summary>Hidden SQL entries of the Modules screen, declared with no value.</summary>
    internal static partial class SQLScript
    {
        internal sealed class goe
        {
            internal static readonly string s;
        }

        internal sealed class hat
        {
            internal static readonly string s;
        }

        internal sealed class ppd
        {
            internal static readonly string s;
        }

        internal sealed class gqp
        {
            internal static readonly string s;
        }
    }
}

namespace RalleLor.TMS.CommonLibrary.TMS
{
    /// <summary>Hidden SQL entries of the data synch screen, declared with no value.</summary>
    internal static partial class CommonMethods
    {
        internal static readonly string s;

        internal sealed class gzu
        {
            internal static readonly string s;
        }

        internal sealed class gzt
        {
            internal static readonly string s;
        }

        internal sealed class gzv
        {
            internal static readonly string s;
        }
    }
}
