// Stand-in for the Boo runtime (Boo.Lang): the hash and the string addition that the scripts
// compiled from Boo and UnityScript call.
namespace Boo.Lang
{
    public class Hash : System.Collections.Hashtable { }
}

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static string op_Addition(string lhs, string rhs) { return lhs + rhs; }
    }
}
