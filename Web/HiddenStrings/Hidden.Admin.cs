// Hidden SQL that the Admin controllers read and no table holds, declared in the
// form of af.2.cs (no value). The jobs that read one cannot work; see README.
internal sealed partial class QueryStore
{
    /// <summary>
    /// Each nested class here is sealed and not partial, so its body is only this one field. With
    /// no initializer and no static constructor, s stays null for the life of the process. Because
    /// it is readonly, only an initializer or a static constructor of that same class could assign
    /// it.
    /// </summary>
    internal sealed class fmf
    {
        internal static readonly string s;
    }
    internal sealed class haf
    {
        internal static readonly string s;
    }
    internal sealed class hag
    {
        internal static readonly string s;
    }
    internal sealed class hah
    {
        internal static readonly string s;
    }
    internal sealed class hai
    {
        internal static readonly string s;
    }
    internal sealed class haj
    {
        internal static readonly string s;
    }
    internal sealed class hak
    {
        internal static readonly string s;
    }
    internal sealed class hal
    {
        internal static readonly string s;
    }
    internal sealed class ham
    {
        internal static readonly string s;
    }
    internal sealed class han
    {
        internal static readonly string s;
    }
    internal sealed class hao
    {
        internal static readonly string s;
    }
    internal sealed class ppb
    {
        internal static readonly string s;
    }
}

namespace RalleLor.TMS.Web.Models
{
    /// <summary>
    /// Unlike QueryStore, whose entries are each a field s inside its own nested type, these are
    /// plain fields of one static class that is not partial. This class is all there is of it, and
    /// each field reads as null.
    /// </summary>
    internal static class StoreProcedureQueryMapping
    {
        internal static readonly string frh;
        internal static readonly string frm;
        internal static readonly string gns;
        internal static readonly string gnt;
        internal static readonly string grt;
        internal static readonly string gru;
        internal static readonly string grv;
        internal static readonly string jhk;
        internal static readonly string pgl;
        internal static readonly string pha;
        internal static readonly string phi;
        internal static readonly string phj;
        internal static readonly string phk;
        internal static readonly string phx;
        internal static readonly string phy;
        internal static readonly string phz;
        internal static readonly string pju;
        internal static readonly string pkd;
        internal static readonly string pkk;
        internal static readonly string pkn;
        internal static readonly string pko;
        internal static readonly string pkp;
        internal static readonly string pkq;
        internal static readonly string pks;
        internal static readonly string pkv;
        internal static readonly string pkw;
        internal static readonly string plc;
        internal static readonly string pmj;
        internal static readonly string pmk;
        /// <summary>
        /// This pnb is a separate field from the nested pnb classes of af and Queries. Which value
        /// a caller gets depends only on the type it names, and every one of them is null.
        /// </summary>
        internal static readonly string pnb;
        internal static readonly string pne;
        internal static readonly string pnf;
        internal static readonly string pny;
        internal static readonly string pom;
    }
}

namespace RalleLor.TMS.CommonLibrary.Helper
{
    internal static class Strings
    {
        /// <summary>
        /// Strings is static and not partial, so fga.e is reached only as Strings.fga.e and reads
        /// as null, like the fields above.
        /// </summary>
        internal static class fga
        {
            internal static readonly string e;
        }
    }
}
