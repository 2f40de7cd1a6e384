// Starts the FASTag bank / image store / ALPR stand-in on its own:
//   dotnet run --project stubs/FastagApi -- --urls http://127.0.0.1:5208
namespace TMS.Stubs.FastagApi
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            FastagApiStandIn.Build(args).Run();
        }
    }
}
