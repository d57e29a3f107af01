// Stand-in for the Boo runtime (Boo.Lang): the hash that the scripts compiled from UnityScript
// hand to iTweenJS.
namespace Boo.Lang
{
    public class Hash : System.Collections.Hashtable { }
}
