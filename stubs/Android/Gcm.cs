// Stand-in for Gcm.Client (the push service library).
namespace Gcm.Client
{
    public class Resource
    {
        public class String
        {
            public static int library_name;
        }
    }
}
