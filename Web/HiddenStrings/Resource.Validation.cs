// Hidden SQL of the SI upload screen (UploadSITrxnController), in the form of af.2.cs: declared,
// no value. The jobs that read them cannot run (see README).
internal sealed partial class Resource
{
    internal sealed class GetTrxnDetails3
    {
        internal static readonly string s;
    }

    internal sealed class GetTrxnList
    {
        internal static readonly string s;
    }

    internal sealed class GetTrxnSummary
    {
        internal static readonly string s;
    }

    internal sealed class GetTrxnSummary1
    {
        internal static readonly string s;
    }

    internal sealed class GetTrxnSummary2
    {
        internal static readonly string s;
    }

    internal sealed class lastuploadICD
    {
        internal static readonly string s;
    }

    internal sealed class lastuploadIRC
    {
        internal static readonly string s;
    }

    internal sealed class lastuploadRes
    {
        internal static readonly string s;
    }

}
