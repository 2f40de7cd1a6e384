// Hidden-string entries the Reporting screens read and af.cs / af.2.cs do not hold: declared in
// af.2.cs's form, with no value (their text is not decoded).
internal sealed partial class af
{
    // The WIM axle detail query of CancelPaymentController.GetWimAxleDetail.
    internal sealed class plg
    {
        internal static readonly string s;
    }
}
