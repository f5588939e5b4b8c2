// Stand-in for Android: the device that runs an app.
namespace Android
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            return 0;
        }
    }
}
